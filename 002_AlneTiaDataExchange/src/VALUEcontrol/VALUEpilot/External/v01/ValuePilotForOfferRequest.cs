/*
 * Requests values for an offer given by its identifier, using the base's calculation flags and
 * corridor options.
 */
using AlneTia.Data.Exchange.Requests;
using AlneTia.Data.Exchange.Responses;
using System.Xml.Serialization;

namespace AlneTia.Data.Exchange.VALUEcontrol.VALUEpilot.External.v01
{
    [XmlRoot(ElementName="ValuePilotForOfferRequest")]
    public class ValuePilotForOfferRequest : ValuePilotRequestBase
    {
        public string OfferId { get; set; }
    }
}
