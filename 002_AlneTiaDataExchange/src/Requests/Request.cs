/*
 * Base class of the versioned requests. WriteXml writes an element named after the runtime class,
 * then the version, the header and the subclass body, in that order.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace AlneTia.Data.Exchange.Requests
{
	public abstract class Request
	{
		private Version version;
		private RequestHeader header;

		/// <summary>
		/// Leaves Version null, so WriteXml throws unless Version is set first.
		/// </summary>
		protected Request()
		{ 
			header = new RequestHeader();
		}

		protected Request(int versionMajor, int versionMinor, int versionRevision)
		{
			this.version = new Version(versionMajor, versionMinor, versionRevision);
			header = new RequestHeader();
		}

		[XmlElement]
		public Version Version
		{
			get { return version; }
			set { version = value; }
		}

		[XmlElement]
		public RequestHeader Header
		{
			get { return header; }
			set { header = value; }
		}
		
		public void WriteXml(XmlWriter writer)
		{
			// Example: a SendBidsRequest writes <SendBidsRequest> as its outer element.
			writer.WriteStartElement(GetType().Name);

			this.Version.WriteXml(writer);

			Header.WriteXml(writer);

			WriteRequestXml(writer);

			writer.WriteEndElement();
		}

		/// <summary>
		/// Subclasses that do not override this get an XML comment in place of a body.
		/// </summary>
		protected virtual void WriteRequestXml(XmlWriter writer)
		{
			writer.WriteComment("Request class didn't implement the class specific XML serialization method WriteRequestXml()");
		}
	}
}
