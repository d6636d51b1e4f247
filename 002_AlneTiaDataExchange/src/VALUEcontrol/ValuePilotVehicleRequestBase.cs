using AlneTia.Data.Exchange.Requests;

namespace AlneTia.Data.Exchange.VALUEcontrol
{
    /// <summary>
    /// Request that carries one ValuePilotVehicle next to the version data inherited from Request.
    /// </summary>
    public class ValuePilotVehicleRequestBase : Request
    {
        private ValuePilotVehicle vehicle;

        /// <summary>
        /// Initializes a new instance of the <see cref="ValuePilotVehicleRequestBase" /> class.
        /// </summary>
        public ValuePilotVehicleRequestBase()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ValuePilotVehicleRequestBase" /> class.
        /// </summary>
        /// <param name="vehicle">The vehicle.</param>
        public ValuePilotVehicleRequestBase(ValuePilotVehicle vehicle)
        {
            // The vehicle reference is stored as passed, without a copy. Changes the caller makes
            // to it afterwards show up in this request.
            this.vehicle = vehicle;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ValuePilotVehicleRequestBase"/> class.
        /// </summary>
        /// <param name="vehicle">The vehicle.</param>
        /// <param name="versionMajor">The version major.</param>
        /// <param name="versionMinor">The version minor.</param>
        /// <param name="versionRevision">The version revision.</param>
        public ValuePilotVehicleRequestBase(ValuePilotVehicle vehicle, int versionMajor, int versionMinor, int versionRevision) : base(versionMajor, versionMinor, versionRevision)
        {
            // The version numbers go to the Request base constructor. The vehicle is kept by
            // reference in the same way as above.
            this.vehicle = vehicle;
        }

        /// <summary>
        /// Gets or sets the vehicle.
        /// </summary>
        /// <value>
        /// The vehicle.
        /// </value>
        public ValuePilotVehicle Vehicle
        {
            // Null when the parameterless constructor was used and nothing was assigned.
            get
            {
                return vehicle;
            }
            set
            {
                vehicle = value;
            }
        }
    }
}
