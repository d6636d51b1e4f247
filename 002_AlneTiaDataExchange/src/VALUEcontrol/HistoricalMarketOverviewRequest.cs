namespace AlneTia.Data.Exchange.VALUEcontrol
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// A HistoricalMarketOverviewRequest
    /// </summary>  
    [XmlRoot(ElementName = "HistoricalMarketOverviewRequest")]
    public class HistoricalMarketOverviewRequest : MarketOverviewRequest
    {
        /// <summary>
        /// Gets or sets the date for which this request is valid.
        /// </summary>
        /// <value>
        /// The valid for date.
        /// </value>
        public DateTime ValidForDate { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="HistoricalMarketOverviewRequest"/> class.
        /// </summary>
        public HistoricalMarketOverviewRequest() 
        { 
        }
    }
}
