namespace AlneTia.Data.Exchange.Requests
{
	/// <summary>
	/// Summary description for BillDocumentRequest.
	/// </summary>
	public class BillDocumentInfo : DocumentInfo
	{
		/// <summary>
		/// The only difference from DocumentInfo is the type, which selects the kind of document
		/// requested.
		/// </summary>
		public BillDocumentInfo()
		{
			
		}
	}
}
