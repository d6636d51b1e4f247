/*
 * Carries a bid ID and an email flag for selling a vehicle, with version 1.0.0. Its empty
 * WriteRequestXml means Request.WriteXml emits only the version and header.
 */
using System.Xml.Serialization;
using System.Xml;

namespace AlneTia.Data.Exchange.Requests
{
	public class SellVehicleRequest : Request
	{
		private const int VERSION_MAJOR = 1;
		private const int VERSION_MINOR = 0;
		private const int VERSION_REVISION = 0;

		private string bidID;
		private bool sendEmail;

		public SellVehicleRequest() : base(VERSION_MAJOR, VERSION_MINOR, VERSION_REVISION)
		{
		}

		[XmlElement]
		public string BidID
		{
			get { return bidID; }
			set { bidID = value; }
		}

		[XmlElement]
		public bool SendEmail
		{
			get { return sendEmail; }
			set { sendEmail = value; }
		}

		protected override void WriteRequestXml(XmlWriter writer)
		{
		}
	}
}
