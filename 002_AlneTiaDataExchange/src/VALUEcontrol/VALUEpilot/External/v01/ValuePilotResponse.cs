/*
 * Results of a v01 call: relevance, replacement value, corridor and salvage value, under the
 * ValuePilotResponse root.
 */
using AlneTia.Data.Exchange.Responses;
using System.Xml.Serialization;

namespace AlneTia.Data.Exchange.VALUEcontrol.VALUEpilot.External.v01
{
    [XmlRoot(ElementName = "ValuePilotResponse")]
    public class ValuePilotResponse : Response
    {
        /// <summary>
        /// Nullable, so relevance can stay unset instead of reading as false.
        /// </summary>
        public bool? IsRelevant { get; set; }

        public Money ReplacementValue { get; set; }

        public ReplacementValueCorridor ReplacementValueCorridor { get; set; }

        public Money SalvageValue { get; set; }
    }
}
