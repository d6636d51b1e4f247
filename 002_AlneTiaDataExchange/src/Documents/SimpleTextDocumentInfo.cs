/*
 * Adds a plain text body to the document information used in requests.
 */
namespace AlneTia.Data.Exchange.Documents
{
	public class SimpleTextDocumentInfo : Exchange.Requests.DocumentInfo
	{		
		private string text;

		#region Public properties

		public string Text
		{
			get { return text; }
			set { text = value; }
		}
		#endregion
	}
}
