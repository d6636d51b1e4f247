/*
 * Describes a document's file by URL and path attributes and optional inline bytes, which
 * XmlSerializer writes as base64 text inside the element.
 */
using System.Xml.Serialization;

namespace AlneTia.Data.Exchange.Documents
{
	[XmlType]
	public class DocumentFile
	{
		private string url;
		private string path;
		private byte[] content;

		#region Public Fields

		[XmlAttribute]
		public string Url
		{
			get { return url; }
			set { url = value; }
		}

		[XmlAttribute]
		public string Path
		{
			get { return path; }
			set { path = value; }
		}

		[XmlText]
		public byte[] Content
		{
			get { return content; }
			set { content = value; }
		}
		#endregion
	}
}
