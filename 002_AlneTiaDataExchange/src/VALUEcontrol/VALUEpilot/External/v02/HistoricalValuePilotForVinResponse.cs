using System.Xml.Serialization;

namespace AlneTia.Data.Exchange.VALUEcontrol.VALUEpilot.External.v02
{
    // ReSharper disable once InconsistentNaming
    [XmlRoot(ElementName = nameof(HistoricalValuePilotForVinResponse))]
    public class HistoricalValuePilotForVinResponse : ValuePilotForVinResponse
    {   
    }
}
