// Stands in for WSE 3.0's Microsoft.Web.Services3.SoapEnvelope: a SOAP 1.1 envelope held as an
// XmlDocument, with readers and writers on the content of its Body.
using System.Xml;

namespace Microsoft.Web.Services3
{
	public class SoapEnvelope : XmlDocument
	{
		public const string Soap11Namespace = "http://schemas.xmlsoap.org/soap/envelope/";

		public SoapEnvelope()
		{
			this.LoadXml("<soap:Envelope xmlns:soap=\"" + Soap11Namespace + "\"><soap:Body /></soap:Envelope>");
		}

		public XmlElement Body
		{
			get { return this.DocumentElement == null ? null : this.DocumentElement["Body", Soap11Namespace]; }
		}

		/// <summary>
		/// The reader stands on the Body element, so its next Read moves to the first element inside the body.
		/// </summary>
		public XmlReader GetBodyReader()
		{
			XmlReader reader = new XmlNodeReader(this.Body);
			reader.Read();
			return reader;
		}

		/// <summary>
		/// Appends to the Body; what is written is committed when the writer is closed.
		/// </summary>
		public XmlWriter GetBodyWriter()
		{
			return this.Body.CreateNavigator().AppendChild();
		}
	}
}
