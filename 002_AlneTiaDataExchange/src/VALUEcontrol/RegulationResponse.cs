namespace AlneTia.Data.Exchange.VALUEcontrol
{
    using System.Xml.Serialization;
    using AlneTia.Data.Exchange.Responses;

    /// <summary>
    /// Regulation response
    /// </summary>
    [XmlRoot(ElementName = "RegulationResponse")]
    public class RegulationResponse : Response
    {
        /// <summary>
        /// Document
        /// </summary>
        private RegulationDocument document;

        /// <summary>
        /// Initializes a new instance of the <see cref="RegulationResponse" /> class.
        /// </summary>
        public RegulationResponse()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RegulationResponse" /> class.
        /// </summary>
        /// <param name="document">Document</param>
        public RegulationResponse(RegulationDocument document)
        {
            // The parameterless constructor leaves Document null, so readers must handle a
            // response that has no document.
            this.document = document;
        }

        /// <summary>
        /// Gets or sets document
        /// </summary>
        public RegulationDocument Document
        {
            get
            {
                return this.document;
            }

            set
            {
                this.document = value;
            }
        }
    }
}
