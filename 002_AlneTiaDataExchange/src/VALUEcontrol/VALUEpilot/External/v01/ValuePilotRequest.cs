using System.Xml.Serialization;

namespace AlneTia.Data.Exchange.VALUEcontrol.VALUEpilot.External.v01
{
    /// <summary>
    /// Root element name fixed independently of the class name.
    /// </summary>
    [XmlRoot(ElementName="ValuePilotRequest")]
    public class ValuePilotRequest : ValuePilotRequestBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ValuePilotRequest"/> class.
        /// </summary>
        public ValuePilotRequest() : base()
        {
            // Gives a new request a vehicle the caller can fill in right away. Deserialization
            // replaces it when a Vehicle element is present.
            this.Vehicle = new Vehicle();
        }

        /// <summary>
        /// Gets or sets the vehicle.
        /// </summary>
        /// <value>
        /// The vehicle.
        /// </value>
        public Vehicle Vehicle { get; set; }
    }
}
