namespace AlneTia.Data.Exchange.VALUEcontrol
{
    using System.Xml.Serialization;

    /// <summary>
    /// A HistoricalMarketOverviewResponse
    /// </summary>
    [XmlRoot(ElementName = "HistoricalMarketOverviewResponse")]
    public class HistoricalMarketOverviewResponse : MarketOverviewResponse
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="HistoricalMarketOverviewResponse"/> class.
        /// </summary>
        public HistoricalMarketOverviewResponse()
        {
        }
    }
}
