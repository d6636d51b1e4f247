/*
 * Abstract base for v01 requests: a file number, four Calculate flags and the corridor options.
 */
using System.Xml.Serialization;

using AlneTia.Data.Exchange.Requests;

namespace AlneTia.Data.Exchange.VALUEcontrol.VALUEpilot.External.v01
{
    public abstract class ValuePilotRequestBase : Request
    {
        protected ValuePilotRequestBase()
        {
            // Created here so the options are never null on a new instance; XmlSerializer keeps
            // this object when the element is absent.
            ReplacementValueCorridorOptions = new ReplacementValueCorridorOptions();
        }

        public string FileNumber { get; set; }

        public bool CalculateRelevance { get; set; }

        public bool CalculateReplacementValue { get; set; }

        public bool CalculateReplacementValueCorridor { get; set; }

        public bool CalculateSalvageValue { get; set; }

        public ReplacementValueCorridorOptions ReplacementValueCorridorOptions { get; set; }
    }
}
