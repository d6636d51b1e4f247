namespace AlneTia.Data.Exchange.VALUEcontrol
{
    using System.Xml;
    using System.Xml.Serialization;
    using AlneTia.Data.Exchange.Requests;

    /// <summary>
    /// Forecast request
    /// </summary>
    [XmlRoot(ElementName = "ForecastRequest")]
    public class ForecastRequest : Request
    {
        /// <summary>
        /// Vehicle
        /// </summary>
        private Vehicle vehicle;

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
        /// Initializes a new instance of the <see cref="ForecastRequest" /> class.
        /// </summary>
        public ForecastRequest()
        {
            // The parameterless constructor creates an empty Vehicle, so Vehicle is not null after
            // default construction or deserialization.
            this.vehicle = new Vehicle();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ForecastRequest" /> class.
        /// </summary>
        /// <param name="vehicle">Vehicle for request</param>
        public ForecastRequest(Vehicle vehicle)
        {
            // The vehicle passed in is stored by reference, and a null argument leaves Vehicle
            // null.
            this.vehicle = vehicle;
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
