/*
 * Wraps the documents returned for a vehicle into a versioned response; the constructor fixes the
 * version at 2.0.0 and starts with an empty list that callers fill with Document objects or any
 * listed subclass.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using AlneTia.Data.Exchange.Responses;

namespace AlneTia.Data.Exchange.Documents
{
	/// <summary>
	/// Response to the request <tt>GetDocumentsRequest</tt>.
	/// </summary>
	/// <remarks>
	/// Returns all known documents for a specified vehicle.
	/// </remarks>
	public class GetDocumentsResponse : Response
	{
		#region Constant area of the class

		/// <summary>
		/// These hide the base class constants with the same names and are passed to the base
		/// constructor.
		/// </summary>
		private new const int VersionMajor = 2;
		private new const int VersionMinor = 0;
		private new const int VersionRevision = 0;

		#endregion

		#region Private variables

		private List<Document> documents;
		#endregion

        #region Constructors

        public GetDocumentsResponse()
            : base(VersionMajor, VersionMinor, VersionRevision)
		{
			documents = new List<Document>();
		}
		#endregion

		#region Public Properties
		/// <summary>
		/// XmlSerializer only handles the Document subclasses named here; adding a new subclass
		/// without its own XmlArrayItem makes serializing a list containing it fail.
		/// </summary>
		[XmlArray]
		[XmlArrayItem(Type = typeof(Document))]
		[XmlArrayItem(Type = typeof(SingleBidDocument))]
		[XmlArrayItem(Type = typeof(RegionalSingleBidDocument))]
		[XmlArrayItem(Type = typeof(BidsDocument))]
		[XmlArrayItem(Type = typeof(RegionalBidsDocument))]
		[XmlArrayItem(Type = typeof(OwnerBidDocument))]
		[XmlArrayItem(Type = typeof(MergedBidsDocument))]
		[XmlArrayItem(Type = typeof(SimpleTextDocument))]
		[XmlArrayItem(Type = typeof(VehicleDetailsDocument))]
		[XmlArrayItem(Type = typeof(ForecastBidDocument))]
		[XmlArrayItem(Type = typeof(ReplacementCarOfferDocument))]
		[XmlArrayItem(Type = typeof(SalesContractDocument))]
		[XmlArrayItem(Type = typeof(ExpertiseReportDocument))]
		public List<Document> Documents
		{
			get { return documents; }
			set { documents = value; }
		}
        #endregion
	}
}
