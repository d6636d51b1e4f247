namespace AlneTia.Data.Exchange.VALUEcontrol
{
    using System.Xml.Serialization;

    /// <summary>
    /// A VALUEpilotResponse for light commercial vehicles.
    /// </summary>
    [XmlRoot(ElementName = "ValuePilotForLcvResponse")]
    public class ValuePilotForLcvResponse : ValuePilotResponse
    {        
        /// <summary>
        /// Initializes a new instance of the <see cref="ValuePilotForLcvResponse"/> class.
        /// </summary>
        public ValuePilotForLcvResponse() 
        { 
        }
    }
}
