using System.Collections.Generic;
using System.Xml;

namespace AlneTia.Data.Exchange.Requests
{
	public class GetBidInfoRequest : Request
	{
		private const int VERSION_MAJOR = 1;
		private const int VERSION_MINOR = 0;
		private const int VERSION_REVISION = 0;

		private List<string> alneTiaPackageIDs;

		public GetBidInfoRequest()
			: base(VERSION_MAJOR, VERSION_MINOR, VERSION_REVISION)
		{
			alneTiaPackageIDs = new List<string>();
		}

		[System.Xml.Serialization.XmlArray]
		[System.Xml.Serialization.XmlArrayItem(ElementName = "AlneTiaPackageID")]
		public List<string> AlneTiaPackageIDs
		{
			get { return alneTiaPackageIDs; }
			set { alneTiaPackageIDs = value; }
		}

		/// <summary>
		/// The wrapper element is always written, so an empty list gives an empty
		/// AlneTiaPackageIDs element. A null list throws here.
		/// </summary>
		protected override void WriteRequestXml(XmlWriter writer)
		{
			writer.WriteStartElement("AlneTiaPackageIDs");
			foreach (string alnetiaPackageID in alneTiaPackageIDs)
			{
				writer.WriteElementString("AlneTiaPackageID", alnetiaPackageID);
			}
			writer.WriteEndElement();
		}
	}
}
