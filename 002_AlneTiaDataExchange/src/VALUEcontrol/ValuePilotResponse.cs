namespace AlneTia.Data.Exchange.VALUEcontrol
{
    using System.Xml.Serialization;
    using AlneTia.Data.Exchange.Responses;

    /// <summary>
    /// Response object for a VALUEpilot request.
    /// </summary>    
    [XmlRoot(ElementName = "ValuePilotResponse")]
    public class ValuePilotResponse : Response
    {
        /// <summary>
        /// Corridor document information
        /// </summary>
        private CorridorDocument corridorDocument;

        /// <summary>
        /// Indicates whether the vehicle is relevant (Zeitwertrelevanz)
        /// </summary>
        private bool? isRelevant;

        /// <summary>
        /// The ValueControl calcuated replacement value of the vehicle
        /// </summary>
        private Money replacementValue;

        /// <summary>
        /// The ValueControl calcuated salvage value of the vehicle
        /// </summary>
        private Money salvageValue;

        /// <summary>
        /// The ValueControl calculated new price of the vehicle
        /// </summary>
        private Money newPrice;

        /// <summary>
        /// The vehicle information as read from the request (by the ValueControl Xml)
        /// </summary>
        private VehicleInformation requestVehicleInformation;

        /// <summary>
        /// Initializes a new instance of the <see cref="ValuePilotResponse"/> class.
        /// </summary>
        public ValuePilotResponse()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ValuePilotResponse"/> class.
        /// </summary>
        /// <param name="corridorDocument">Corridor document</param>
        /// <param name="replacementValue">Replecement value</param>
        /// <param name="salvageValue">Salvage value</param>
        /// <param name="isRelevant">Shows if vehicle is relevant for replacement value</param>
        public ValuePilotResponse(CorridorDocument corridorDocument, Money replacementValue, Money salvageValue, bool? isRelevant)
        {
            // NewPrice and VehicleInformation are not set by any constructor and stay null until
            // they are assigned.
            this.corridorDocument = corridorDocument;
            this.replacementValue = replacementValue;
            this.salvageValue = salvageValue;
            // IsRelevant is nullable: null means no relevance result, which is distinct from
            // false, a result of not relevant.
            this.isRelevant = isRelevant;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ValuePilotResponse" /> class.
        /// </summary>
        /// <param name="corridorDocument">Corridor document</param>
        /// <param name="replacementValue">Replecement value</param>
        /// <param name="salvageValue">Salvage value</param>
        /// <param name="isRelevant">Shows if vehicle is relevant for replacement value</param>
        /// <param name="versionMajor">The version major.</param>
        /// <param name="versionMinor">The version minor.</param>
        /// <param name="versionRevision">The version revision.</param>
        public ValuePilotResponse(CorridorDocument corridorDocument, Money replacementValue, Money salvageValue, bool? isRelevant, int versionMajor, int versionMinor, int versionRevision)
            : base(versionMajor, versionMinor, versionRevision)
        {
            // This has the same assignments as the overload above, and it forwards the version
            // numbers to Response.
            this.corridorDocument = corridorDocument;
            this.replacementValue = replacementValue;
            this.salvageValue = salvageValue;
            this.isRelevant = isRelevant;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ValuePilotResponse"/> class.
        /// </summary>
        /// <param name="versionMajor">The version major.</param>
        /// <param name="versionMinor">The version minor.</param>
        /// <param name="versionRevision">The version revision.</param>
        /// <param name="corridorDocument">The corridor document.</param>
        /// <param name="isRelevant">The is relevant.</param>
        /// <param name="replacementValue">The replacement value.</param>
        /// <param name="salvageValue">The salvage value.</param>
        public ValuePilotResponse(int versionMajor, int versionMinor, int versionRevision, CorridorDocument corridorDocument, bool? isRelevant, Money replacementValue, Money salvageValue)
            : base(versionMajor, versionMinor, versionRevision)
        {
            // This overload takes the same values as the one above in a different parameter order,
            // with the versions first and isRelevant before the two Money values. Because
            // replacementValue and salvageValue are both Money, passing them in the wrong order
            // goes unnoticed by the compiler.
            this.corridorDocument = corridorDocument;
            this.isRelevant = isRelevant;
            this.replacementValue = replacementValue;
            this.salvageValue = salvageValue;
        }

        /// <summary>
        /// Gets or sets the replacement value.
        /// </summary>
        /// <value>
        /// The replacement value.
        /// </value>
        public Money ReplacementValue
        {
            get
            {
                return this.replacementValue;
            }

            set
            {
                this.replacementValue = value;
            }
        }

        /// <summary>
        /// Gets or sets the salvage value.
        /// </summary>
        /// <value>
        /// The salvage value.
        /// </value>
        public Money SalvageValue
        {
            get
            {
                return this.salvageValue;
            }

            set
            {
                this.salvageValue = value;
            }
        }

        /// <summary>
        /// Gets or sets the new price.
        /// </summary>
        /// <value>
        /// The new price.
        /// </value>
        public Money NewPrice
        {
            get
            {
                return this.newPrice;
            }

            set
            {
                this.newPrice = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is relevant.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is relevant; otherwise, <c>false</c>.
        /// </value>
        public bool? IsRelevant
        {
            get
            {
                return this.isRelevant;
            }

            set
            {
                this.isRelevant = value;
            }
        }

        /// <summary>
        /// Gets or sets the corridor document.
        /// </summary>
        /// <value>
        /// The corridor document.
        /// </value>
        public CorridorDocument CorridorDocument
        {
            get
            {
                return this.corridorDocument;
            }

            set
            {
                this.corridorDocument = value;
            }
        }

        /// <summary>
        /// The vehicle information of the request vehicle. This may differ from the request vehicle, since the vehicle may be an
        /// anonymous vehicle (no vehicle specified) or a ValueControl vehicle (internal vehicle number specified).
        /// </summary>
        /// <value>
        /// The vehicle information.
        /// </value>
        public VehicleInformation VehicleInformation
        {
            get
            {
                return this.requestVehicleInformation;
            }

            set
            {
                // The property name VehicleInformation differs from the backing field
                // requestVehicleInformation, and only the property name appears in the XML.
                this.requestVehicleInformation = value;
            }
        }
    }
}
