/*
 * Historical market overview: the request adds ValidForDate to MarketOverviewRequest, and the
 * response reuses MarketOverviewResponse under its own root name.
 */
using AlneTia.Data.Exchange.Requests;
using AlneTia.Data.Exchange.Responses;
using System;
using System.Xml.Serialization;

namespace AlneTia.Data.Exchange.VALUEcontrol.VALUEpilot.External.v02
{
    [XmlRoot(ElementName = "HistoricalMarketOverviewRequest")]
    public class HistoricalMarketOverviewRequest : MarketOverviewRequest
    {
        /// <summary>
        /// XmlSerializer writes this as an xs:dateTime string.
        /// </summary>
        public DateTime ValidForDate { get; set; }
    }

    [XmlRoot(ElementName = "HistoricalMarketOverviewResponse")]
    public class HistoricalMarketOverviewResponse : MarketOverviewResponse
    {
    }
}
