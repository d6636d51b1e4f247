/*
 * A logout request of version 1.0.0 with no body. The empty WriteRequestXml override means
 * Request.WriteXml emits only the version and header.
 */
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml;

namespace AlneTia.Data.Exchange.Requests
{
	public class LogoutRequest : Request
	{
		private const int VERSION_MAJOR = 1;
		private const int VERSION_MINOR = 0;
		private const int VERSION_REVISION = 0;

		public LogoutRequest() : base(VERSION_MAJOR, VERSION_MINOR, VERSION_REVISION)
		{
		}

		protected override void WriteRequestXml(XmlWriter writer)
		{
		}
	}
}
