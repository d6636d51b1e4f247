/*
 * Carries the settings of a regulation request for one object, with version 1.0.0: which values to
 * show, whether to create a PDF, and whether VAT is included. Its WriteRequestXml override is
 * empty, so Request.WriteXml writes only the version and header.
 */
using System.Xml.Serialization;
using System.Xml;

namespace AlneTia.Data.Exchange.Requests
{
	public class GetRegulationRequest : Request
	{
		private const int VERSION_MAJOR = 1;
		private const int VERSION_MINOR = 0;
		private const int VERSION_REVISION = 0;
		
		private string objectID;
		/// <summary>
		/// By default no PDF is requested and both Show flags are false. IncludeVAT starts as true
		/// and must be cleared to exclude VAT.
		/// </summary>
		private bool createPDF = false;
		private bool showEstimatedReplacementValue;
		private bool showMarketValue;
		private bool includeVAT = true;

		public GetRegulationRequest() : base(VERSION_MAJOR, VERSION_MINOR, VERSION_REVISION)
		{
		}

		[XmlElement]
		public bool ShowEstimatedReplacementValue
		{
			get { return showEstimatedReplacementValue; }
			set { showEstimatedReplacementValue = value; }
		}

		[XmlElement]
		public bool ShowMarketValue
		{
			get { return showMarketValue; }
			set { showMarketValue = value; }
		}

		[XmlElement]
		public string ObjectID
		{
			get { return objectID; }
			set { objectID = value; }
		}

		[XmlElement]
		public bool CreatePDF
		{
			get { return createPDF; }
			set { createPDF = value; }
		}

		[XmlElement]
		public bool IncludeVAT
		{
			get { return includeVAT; }
			set { includeVAT = value; }
		}

		protected override void WriteRequestXml(XmlWriter writer)
		{
		}
	}
}
