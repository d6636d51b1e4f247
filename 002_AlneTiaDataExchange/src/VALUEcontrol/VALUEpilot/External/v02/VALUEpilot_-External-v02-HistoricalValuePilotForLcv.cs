/*
 * Historical LCV valuation: ValidForDate on top of ValuePilotForLcvRequest, and a response equal
 * to ValuePilotForLcvResponse except for its XML root name.
 */
using AlneTia.Data.Exchange.Requests;
using System;
using System.Xml.Serialization;

namespace AlneTia.Data.Exchange.VALUEcontrol.VALUEpilot.External.v02
{
    [XmlRoot(ElementName = "HistoricalValuePilotForLcvRequest")]
    public class HistoricalValuePilotForLcvRequest : ValuePilotForLcvRequest
    {
        public DateTime ValidForDate { get; set; }
    }

    [XmlRoot(ElementName = "HistoricalValuePilotForLcvResponse")]
    public class HistoricalValuePilotForLcvResponse : ValuePilotForLcvResponse
    {
    }
}
