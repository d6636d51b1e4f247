namespace AlneTia.Data.Exchange.VALUEcontrol
{
    using System.Xml.Serialization;
    using AlneTia.Data.Exchange.Requests;

    /// <summary>
    /// Fips request
    /// </summary>
    [XmlRoot(ElementName = "RegulationRequest")]
    public class RegulationRequest : Request
    {
        /// <summary>
        /// Document info
        /// </summary>
        private RegulationDocumentInfo documentInfo;

        /// <summary>
        /// Initializes a new instance of the <see cref="RegulationRequest" /> class.
        /// </summary>
        public RegulationRequest()
        {
            // The parameterless constructor creates a default document info, which therefore has
            // IncludeVat set to true.
            this.documentInfo = new RegulationDocumentInfo();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RegulationRequest" /> class.
        /// </summary>
        /// <param name="documentInfo">Document info</param>
        public RegulationRequest(RegulationDocumentInfo documentInfo)
        {
            // The document info is stored by reference, and null is accepted.
            this.documentInfo = documentInfo;
        }

        /// <summary>
        /// Gets or sets document info
        /// </summary>
        public RegulationDocumentInfo DocumentInfo
        {
            get
            {
                return this.documentInfo;
            }

            set
            {
                this.documentInfo = value;
            }
        }
    }
}
