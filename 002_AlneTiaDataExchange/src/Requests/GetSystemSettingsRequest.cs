/*
 * Requests system settings. It takes no parameters, so its empty WriteRequestXml leaves only
 * version 1.0.0 and the header in the XML.
 */
using System.Xml;

namespace AlneTia.Data.Exchange.Requests
{
	public class GetSystemSettingsRequest : Request
	{
		private const int MajorVersion = 1;
		private const int MinorVersion = 0;
		private const int Revision = 0;

		public GetSystemSettingsRequest()
			: base(MajorVersion, MinorVersion, Revision)
		{
		}

		protected override void WriteRequestXml(XmlWriter writer)
		{
		}
	}
}
