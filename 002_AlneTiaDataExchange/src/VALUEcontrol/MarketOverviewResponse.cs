namespace AlneTia.Data.Exchange.VALUEcontrol
{
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using AlneTia.Data.Exchange.Responses;   

    /// <summary>
    /// Response for a MarketOverviewRequest
    /// </summary>
    [XmlRoot(ElementName = "MarketOverviewResponse")]
    public class MarketOverviewResponse : Response
    {
        /// <summary>
        /// Count of vehicles found for each body type
        /// </summary>
        public List<BodyStatistic> BodyStatistics;

        /// <summary>
        /// Initializes a new instance of the <see cref="MarketOverviewResponse" /> class.
        /// </summary>
        public MarketOverviewResponse() 
        {
            // BodyStatistics starts empty so it is never null by default. Because it is a public
            // field, however, callers can still set it to null.
            this.BodyStatistics = new List<BodyStatistic>();
        }
    }
}
