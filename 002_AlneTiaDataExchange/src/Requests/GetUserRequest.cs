/*
 * Requests user data. It has no parameters, so only version 1.0.0 and the header reach the XML.
 */
using System.Xml;

namespace AlneTia.Data.Exchange.Requests
{
	public class GetUserRequest : Request
	{
		private const int MajorVersion = 1;
		private const int MinorVersion = 0;
		private const int Revision = 0;

		public GetUserRequest()
			: base(MajorVersion, MinorVersion, Revision)
		{ 
		}

		protected override void WriteRequestXml(XmlWriter writer)
		{
		}
	}
}
