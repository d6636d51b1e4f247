namespace AlneTia.Data.Exchange.Requests
{
	/// <summary>
	/// Summary description for OwnerBidDocumentRequest.
	/// </summary>
	public class OwnerBidDocumentInfo : DocumentInfo
    {                
		/// <summary>
		/// Adds no members. The type alone selects the owner bid document.
		/// </summary>
		public OwnerBidDocumentInfo()
		{
        }		
	}
}
