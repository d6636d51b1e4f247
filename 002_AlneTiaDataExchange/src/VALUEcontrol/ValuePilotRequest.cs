namespace AlneTia.Data.Exchange.VALUEcontrol
{
    using System.Xml.Serialization;

    /// <summary>
    /// Request object for a VALUEpilot response
    /// </summary>
    [XmlRoot(ElementName = "ValuePilotRequest")]
    public class ValuePilotRequest : ValuePilotVehicleRequestBase
    {
        /// <summary>
        /// The calculate relevance
        /// </summary>
        private bool calculateRelevance;

        /// <summary>
        /// The calculate replacement value
        /// </summary>
        private bool calculateReplacementValue;

        /// <summary>
        /// The calculate replacement value corridor
        /// </summary>
        private bool calculateReplacementValueCorridor;

        /// <summary>
        /// The calculate salvage value
        /// </summary>
        private bool calculateSalvageValue;

        /// <summary>
        /// Document info for the corridor calculation
        /// </summary>
        private CorridorDocumentInfo corridorDocumentInfo;

        /// <summary>
        /// Initializes a new instance of the <see cref="ValuePilotRequest" /> class.
        /// </summary>
        public ValuePilotRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ValuePilotRequest" /> class.
        /// </summary>
        /// <param name="vehicle">Vehicle to be priced</param>
        /// <param name="calculateReplacementValueCorridor">Calculate replacement value corridor if true</param>
        /// <param name="calculateReplacementValue">Calculate replacement value if true</param>
        /// <param name="calculateSalvageValue">Calculate salvage value if true</param>
        /// <param name="calculateRelevance">Calculate relevance if true</param>
        public ValuePilotRequest(ValuePilotVehicle vehicle, bool calculateReplacementValueCorridor, bool calculateReplacementValue, bool calculateSalvageValue, bool calculateRelevance)
            : base(vehicle)
        {
            // corridorDocumentInfo is not set by any constructor and stays null unless it is
            // assigned through the property.
            this.calculateReplacementValueCorridor = calculateReplacementValueCorridor;
            this.calculateReplacementValue = calculateReplacementValue;
            this.calculateSalvageValue = calculateSalvageValue;
            this.calculateRelevance = calculateRelevance;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ValuePilotRequest" /> class.
        /// </summary>
        /// <param name="vehicle">Vehicle to be priced</param>
        /// <param name="calculateReplacementValueCorridor">Calculate replacement value corridor if true</param>
        /// <param name="calculateReplacementValue">Calculate replacement value if true</param>
        /// <param name="calculateSalvageValue">Calculate salvage value if true</param>
        /// <param name="calculateRelevance">Calculate relevance if true</param>
        /// <param name="versionMajor">The version major.</param>
        /// <param name="versionMinor">The version minor.</param>
        /// <param name="versionRevision">The version revision.</param>
        public ValuePilotRequest(ValuePilotVehicle vehicle, bool calculateReplacementValueCorridor, bool calculateReplacementValue, bool calculateSalvageValue, bool calculateRelevance, int versionMajor, int versionMinor, int versionRevision)
            : base(vehicle, versionMajor, versionMinor, versionRevision)
        {
            // This is the same as the overload above, except that the version numbers are passed
            // on to the base request.
            this.calculateReplacementValueCorridor = calculateReplacementValueCorridor;
            this.calculateReplacementValue = calculateReplacementValue;
            this.calculateSalvageValue = calculateSalvageValue;
            this.calculateRelevance = calculateRelevance;
        }

        /// <summary>
        /// Gets or sets a value indicating whether [calculate relevance].
        /// </summary>
        /// <value>
        /// <c>true</c> if [calculate relevance]; otherwise, <c>false</c>.
        /// </value>
        public bool CalculateRelevance
        {
            get
            {
                return this.calculateRelevance;
            }

            set
            {
                this.calculateRelevance = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [calculate replacement value].
        /// </summary>
        /// <value>
        /// <c>true</c> if [calculate replacement value]; otherwise, <c>false</c>.
        /// </value>
        public bool CalculateReplacementValue
        {
            get
            {
                return this.calculateReplacementValue;
            }

            set
            {
                this.calculateReplacementValue = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [calculate replacement value corridor].
        /// </summary>
        /// <value>
        /// <c>true</c> if [calculate replacement value corridor]; otherwise, <c>false</c>.
        /// </value>
        public bool CalculateReplacementValueCorridor
        {
            get
            {
                return this.calculateReplacementValueCorridor;
            }

            set
            {
                this.calculateReplacementValueCorridor = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [calculate salvage value].
        /// </summary>
        /// <value>
        /// <c>true</c> if [calculate salvage value]; otherwise, <c>false</c>.
        /// </value>
        public bool CalculateSalvageValue
        {
            get
            {
                return this.calculateSalvageValue;
            }

            set
            {
                this.calculateSalvageValue = value;
            }
        }

        /// <summary>
        /// Gets or sets the document info.
        /// </summary>
        /// <value>
        /// The document info.
        /// </value>
        public CorridorDocumentInfo CorridorDocumentInfo
        {
            get
            {
                return this.corridorDocumentInfo;
            }

            set
            {
                // The corridor document info is independent of CalculateReplacementValueCorridor,
                // and nothing here links the two.
                this.corridorDocumentInfo = value;
            }
        }
    }
}
