namespace AlneTia.Data.Exchange.VALUEcontrol
{
    using System.Collections.Generic;
    using System.Xml.Serialization;

    /// <summary>
    /// CorridorResponse
    /// </summary>

    [XmlRoot(ElementName = "CorridorResponse")]
    public class CorridorResponse : Responses.Response
    {
        /// <summary>
        /// List of corridor documents
        /// </summary>
        private List<CorridorDocument> documents;

        /// <summary>
        /// Initializes a new instance of the <see cref="CorridorResponse"/> class.
        /// </summary>
        public CorridorResponse()
        {
            // The parameterless constructor starts with an empty list, so callers and the XML
            // deserializer can add documents without checking for null first.
            this.documents = new List<CorridorDocument>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CorridorResponse"/> class.
        /// </summary>
        /// <param name="documents">List of documents</param>
        public CorridorResponse(List<CorridorDocument> documents)
        {
            // The list passed in is stored as given, not copied, and a null argument leaves
            // Documents null.
            this.documents = documents;
        }

        /// <summary>
        /// Gets or sets list of documents 
        /// </summary>

        public List<CorridorDocument> Documents
        {
            get
            {
                return this.documents;
            }

            set
            {
                // The setter accepts null, so readers of Documents cannot assume a list is always
                // present.
                this.documents = value;
            }
        }
    }
}
