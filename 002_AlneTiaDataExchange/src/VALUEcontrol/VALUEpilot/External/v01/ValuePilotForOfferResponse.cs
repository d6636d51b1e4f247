/*
 * Offer response: the same fields as ValuePilotResponse, under its own XML root element.
 */
using System.Xml.Serialization;

namespace AlneTia.Data.Exchange.VALUEcontrol.VALUEpilot.External.v01
{
    [XmlRoot(ElementName = "ValuePilotForOfferResponse")]
    public class ValuePilotForOfferResponse : ValuePilotResponse
    {
    }
}
