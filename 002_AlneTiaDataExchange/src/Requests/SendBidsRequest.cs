/*
 * Sends a list of bids, with version 1.0.0. The constructor starts with an empty list.
 */
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Xml.Schema;
using System.Xml;

namespace AlneTia.Data.Exchange.Requests
{
	public class SendBidsRequest : Request
	{
		public const int VersionMajor = 1;
		public const int VersionMinor = 0;
		public const int VersionRevision = 0;

		private List<Bid> bids;

		public SendBidsRequest()
			: base(VersionMajor, VersionMinor, VersionRevision)
		{
			bids = new List<Bid>();
		}

		[XmlArray]
		[XmlArrayItem(ElementName = "Bid")]
		public List<Bid> Bids
		{
			get { return bids; }
			set { bids = value; }
		}

		protected override void WriteRequestXml(XmlWriter writer)
		{
			writer.WriteStartElement("Bids");
			// Each Bid writes its own element inside the Bids wrapper, in list order. An empty
			// list yields an empty Bids element, and a null list throws.
			foreach (Bid bid in this.bids)
			{
				bid.WriteXml(writer);
			}
			writer.WriteEndElement();
		}
	}
}
