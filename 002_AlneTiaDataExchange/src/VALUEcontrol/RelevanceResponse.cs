namespace AlneTia.Data.Exchange.VALUEcontrol
{
    using System.Xml.Serialization;
    using AlneTia.Data.Exchange.Responses;

    /// <summary>
    /// RelevanceResponse
    /// </summary>
    [XmlRoot(ElementName = "RelevanceResponse")]
    public class RelevanceResponse : Response
    {
        /// <summary>
        /// Relevance status
        /// </summary>
        private RelevanceStatus relevanceStatus;

        /// <summary>
        /// Initializes a new instance of the <see cref="RelevanceResponse" /> class.
        /// </summary>
        public RelevanceResponse()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RelevanceResponse" /> class.
        /// </summary>
        /// <param name="relevanceStatus">Relevance status</param>
        public RelevanceResponse(RelevanceStatus relevanceStatus)
        {
            // The parameterless constructor leaves relevanceStatus at the enum or struct default,
            // not at any chosen value.
            this.relevanceStatus = relevanceStatus;
        }

        /// <summary>
        /// Gets or sets RelevanceStatus
        /// </summary>
        public RelevanceStatus RelevanceStatus
        {
            get
            {
                return this.relevanceStatus;
            }

            set
            {
                this.relevanceStatus = value;
            }
        }
    }
}
