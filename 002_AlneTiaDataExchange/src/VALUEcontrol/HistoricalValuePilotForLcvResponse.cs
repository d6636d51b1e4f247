namespace AlneTia.Data.Exchange.VALUEcontrol
{
    using System.Xml.Serialization;

    /// <summary>
    /// A HistoricalValuePilotForLcvResponse
    /// </summary>
    [XmlRoot(ElementName = "HistoricalValuePilotForLcvResponse")]
    public class HistoricalValuePilotForLcvResponse : ValuePilotForLcvResponse  
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="HistoricalValuePilotForLcvResponse"/> class.
        /// </summary>
        public HistoricalValuePilotForLcvResponse()
        {
        }
    }
}
