/*
 * Requests information on active objects changed since a given time, with version 1.0.0.
 * WriteRequestXml adds a LastChange element after the header.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml;

namespace AlneTia.Data.Exchange.Requests
{
	public class GetActiveObjectsInfoRequest : Request
	{
		public const int VersionMajor = 1;
		public const int VersionMinor = 0;
		public const int VersionRevision = 0;

		private DateTime lastChange;
		private bool lastChangeSpecified;

		public GetActiveObjectsInfoRequest()
			: base(VersionMajor, VersionMinor, VersionRevision)
		{
		}

		[XmlElement]
		public DateTime LastChange
		{
			get { return lastChange; }
			set { lastChange = value; }
		}

		[XmlIgnore]
		public bool LastChangeSpecified
		{
			get { return lastChangeSpecified; }
			set { lastChangeSpecified = value; }
		}

		protected override void WriteRequestXml(XmlWriter writer)
		{
			// XmlConvert writes the date in XML Schema form, which does not depend on the current
			// culture.
			writer.WriteElementString("LastChange", XmlConvert.ToString(this.LastChange));
		}
	}
}
