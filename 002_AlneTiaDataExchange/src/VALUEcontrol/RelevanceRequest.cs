namespace AlneTia.Data.Exchange.VALUEcontrol
{
    using System.Xml;
    using System.Xml.Serialization;
    using AlneTia.Data.Exchange.Requests;

    /// <summary>
    /// Relevance request
    /// </summary>
    [XmlRoot(ElementName = "RelevanceRequest")]
    public class RelevanceRequest : Request
    {
        /// <summary>
        /// Vehicle
        /// </summary>
        private Vehicle vehicle;

        /// <summary>
        /// Initializes a new instance of the <see cref="RelevanceRequest" /> class.
        /// </summary>
        public RelevanceRequest()
        {
            // The parameterless constructor creates an empty Vehicle so Vehicle is not null by
            // default.
            this.vehicle = new Vehicle();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RelevanceRequest" /> class.
        /// </summary>
        /// <param name="vehicle">Vehicle for request</param>
        public RelevanceRequest(Vehicle vehicle)
        {
            // The vehicle is stored by reference, and a null argument is accepted.
            this.vehicle = vehicle;
        }

        /// <summary>
        /// Gets or sets vehicle
        /// </summary>
        public Vehicle Vehicle
        {
            get
            {
                return this.vehicle;
            }

            set
            {
                this.vehicle = value;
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
