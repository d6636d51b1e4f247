namespace AlneTia.Data.Exchange.VALUEcontrol
{
    using System.Xml.Serialization;

    /// <summary>
    /// A request for a MarketOverview
    /// </summary>
    [XmlRoot(ElementName = "MarketOverviewRequest")]
    public class MarketOverviewRequest : ValuePilotVehicleRequestBase 
    {
        /// <summary>
        /// Gets or sets the options.
        /// </summary>
        /// <value>
        /// The options.
        /// </value>
        public MarketOverviewOptions Options { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="MarketOverviewRequest"/> class.
        /// </summary>
        public MarketOverviewRequest() 
        { 
        }
    }
}
