namespace AlneTia.Data.Exchange.VALUEcontrol
{
    using System.Xml.Serialization;
    using AlneTia.Data.Exchange.Responses;

    /// <summary>
    /// Forecast response
    /// </summary>
    [XmlRoot(ElementName = "ForecastResponse")]
    public class ForecastResponse : Response
    {
        /// <summary>
        /// Forecast
        /// </summary>
        private Forecast forecast;

        /// <summary>
        /// Initializes a new instance of the <see cref="ForecastResponse" /> class.
        /// </summary>
        public ForecastResponse()
        {
            // The parameterless constructor creates an empty Forecast, so Forecast is not null by
            // default.
            this.forecast = new Forecast();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ForecastResponse" /> class.
        /// </summary>
        /// <param name="forecast">Forecast</param>
        public ForecastResponse(Forecast forecast)
        {
            // The forecast passed in is stored by reference, and null is accepted.
            this.forecast = forecast;
        }

        /// <summary>
        /// Gets or sets forecast
        /// </summary>
        public Forecast Forecast
        {
            get
            {
                return this.forecast;
            }

            set
            {
                this.forecast = value;
            }
        }
    }
}
