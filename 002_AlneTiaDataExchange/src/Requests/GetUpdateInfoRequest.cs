/*
 * Requests update information, with version 1.0.0, optionally including an IncludeHistory choice.
 */
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml;

namespace AlneTia.Data.Exchange.Requests
{
	public class GetUpdateInfoRequest : Request
	{
		public const int VersionMajor = 1;
		public const int VersionMinor = 0;
		public const int VersionRevision = 0;

		private IncludeHistory? includeHistory;

		public GetUpdateInfoRequest()
			: base(VersionMajor, VersionMinor, VersionRevision)
		{
		}

		[XmlElement]
		public IncludeHistory? IncludeHistory
		{
			get { return includeHistory; }
			set { includeHistory = value; }
		}

		protected override void WriteRequestXml(XmlWriter writer)
		{
			// The element is left out when no choice is set. Otherwise the enum is written by its
			// member name via ToString.
			if (includeHistory.HasValue)
				writer.WriteElementString("IncludeHistory", includeHistory.Value.ToString());
		}
	}
}
