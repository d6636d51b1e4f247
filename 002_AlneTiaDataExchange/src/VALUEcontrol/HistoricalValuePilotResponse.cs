namespace AlneTia.Data.Exchange.VALUEcontrol
{
    using System.Xml.Serialization;

    /// <summary>
    /// A HistoricalValuePilotResponse
    /// </summary>    
    [XmlRoot(ElementName = "HistoricalValuePilotResponse")]
    public class HistoricalValuePilotResponse: ValuePilotResponse  
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="HistoricalValuePilotResponse"/> class.
        /// </summary>
        public HistoricalValuePilotResponse() 
        { 
        }
    }
}
