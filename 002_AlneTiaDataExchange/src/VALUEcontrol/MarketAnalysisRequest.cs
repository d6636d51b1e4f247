namespace AlneTia.Data.Exchange.VALUEcontrol
{
    using System.Collections.Generic;
    using System.Xml;
    using System.Xml.Serialization;
    using AlneTia.Data.Exchange.Requests;

    /// <summary>
    /// Marketanalysis request
    /// </summary>
    [XmlRoot(ElementName = "MarketanalysisRequest")]
    public class MarketanalysisRequest : Request
    {
        /// <summary>
        /// List of request document infos
        /// </summary>
        private List<MarketanalysisDocumentInfo> documentInfos;

        /// <summary>
        /// Initializes a new instance of the <see cref="MarketanalysisRequest" /> class.
        /// </summary>
        public MarketanalysisRequest()
        {
            // The parameterless constructor starts with an empty list so document infos can be
            // added straight away.
            this.documentInfos = new List<MarketanalysisDocumentInfo>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MarketanalysisRequest" /> class.
        /// </summary>
        /// <param name="documentInfos">List of request document infos</param>
        public MarketanalysisRequest(List<MarketanalysisDocumentInfo> documentInfos)
        {
            // The list is stored as passed, not copied, and null is accepted.
            this.documentInfos = documentInfos;
        }

        /// <summary>
        /// Gets or sets document infos
        /// </summary>
        public List<MarketanalysisDocumentInfo> DocumentInfos
        {
            get
            {
                return this.documentInfos;
            }

            set
            {
                this.documentInfos = value;
            }
        }

        /// <summary>
        /// Method needed for Xml serialization
        /// </summary>
        /// <param name="writer">Xml writer</param>
        protected override void WriteRequestXml(XmlWriter writer)
        {
                    }
    }
}
