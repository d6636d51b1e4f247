/*
 * Base class for versioned replies: each subclass passes its version numbers and gets a fresh
 * header. WriteXml writes the version and then the header. It needs Version to be set, and the
 * parameterless constructor leaves Version null.
 */
using System.Xml;
using System.Xml.Serialization;

namespace AlneTia.Data.Exchange.Responses
{
	public abstract class Response
	{
		private Version version;
		private ResponseHeader header;

		protected Response()
		{
			this.header = new ResponseHeader();
		}
		protected Response(int versionMajor, int versionMinor, int versionRevision)
		{
			this.version = new Version(versionMajor, versionMinor, versionRevision);
			this.header = new ResponseHeader();
		}

		[XmlElement]
		public Version Version
		{
			get { return this.version; }
			set { this.version = value; }
		}

		[XmlElement]
		public ResponseHeader Header
		{
			get { return this.header; }
			set { this.header = value; }
		}

		protected void WriteXml(XmlWriter writer)
		{
			this.Version.WriteXml(writer);
			this.Header.WriteXml(writer);
		}
	}
}
