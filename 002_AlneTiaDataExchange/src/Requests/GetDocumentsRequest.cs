/*
 * Is the version 2.0.0 request for a list of documents. It carries a polymorphic list of
 * DocumentInfo entries that XmlSerializer writes with one element name per concrete subtype.
 */
namespace AlneTia.Data.Exchange.Requests
{
    using System.Collections.Generic;
    using System.Xml.Serialization;

    using AlneTia.Data.Exchange.Documents;

    [XmlRoot]
    [System.Serializable]
    public class GetDocumentsRequest : Request
    {
        #region Constants

        /// <summary>
        /// These constants are passed to the Request base constructor as the version of this
        /// request format.
        /// </summary>
        private const int VersionMajor = 2;
        private const int VersionMinor = 0;
        private const int VersionRevision = 0;

        #endregion

        #region Fields

        private List<DocumentInfo> documentInfos;

        #endregion

        #region Constructors

        public GetDocumentsRequest()
            : base(VersionMajor, VersionMinor, VersionRevision)
        {
            // Starts empty, so callers can add document infos without creating the list.
            this.documentInfos = new List<DocumentInfo>();
        }

        #endregion

        #region Properties

        /// <summary>
        /// XmlSerializer can only handle DocumentInfo subclasses that appear in these XmlArrayItem
        /// attributes. Adding a new document type means adding it here, otherwise serializing the
        /// list throws InvalidOperationException.
        /// </summary>
        [XmlArray, XmlArrayItem(Type = typeof(DocumentInfo))]
        [XmlArrayItem(Type = typeof(SingleBidDocumentInfo))]
        [XmlArrayItem(Type = typeof(RegionalSingleBidDocumentInfo))]
        [XmlArrayItem(Type = typeof(BidsDocumentInfo))]
        [XmlArrayItem(Type = typeof(RegionalBidsDocumentInfo))]
        [XmlArrayItem(Type = typeof(BillDocumentInfo))]
        [XmlArrayItem(Type = typeof(OwnerBidDocumentInfo))]
        [XmlArrayItem(Type = typeof(MergedBidsDocumentInfo))]
        [XmlArrayItem(Type = typeof(SimpleTextDocumentInfo))]
        [XmlArrayItem(Type = typeof(VehicleDetailsDocumentInfo))]
        [XmlArrayItem(Type = typeof(ForecastBidDocumentInfo))]
        [XmlArrayItem(Type = typeof(ReplacementCarOfferDocumentInfo))]
        [XmlArrayItem(Type = typeof(EntryInformationDocumentInfo))]
        [XmlArrayItem(Type = typeof(SalesContractDocumentInfo))]
        [XmlArrayItem(Type = typeof(ExpertiseReportDocumentInfo))]
        public List<DocumentInfo> DocumentInfos
        {
            get { return documentInfos; }
            set { documentInfos = value; }
        }

        #endregion
    }
}
