namespace AlneTia.Data.Exchange.VALUEcontrol
{
    using System.Collections.Generic;
    using System.Xml.Serialization;

    /// <summary>
    /// Based on the VALUEpilotRequest, this class specifies a VALUEboard request for light
    /// commercial vehicles.
    /// </summary>
    [XmlRoot(ElementName = "ValuePilotForLcvRequest")]
    public class ValuePilotForLcvRequest : ValuePilotRequest
    {
        /// <summary>
        /// The bodys
        /// </summary>
        public List<string> Bodys;

        /// <summary>
        /// Initializes a new instance of the <see cref="ValuePilotForLcvRequest"/> class.
        /// </summary>
        public ValuePilotForLcvRequest() 
        {
            // Bodys starts as an empty list by default.
            this.Bodys = new List<string>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ValuePilotForLcvRequest" /> class.
        /// </summary>
        /// <param name="vehicle">The vehicle.</param>
        /// <param name="bodys">The bodys.</param>
        /// <param name="calculateReplacementValueCorridor">if set to <c>true</c> [calculate replacement value corridor].</param>
        /// <param name="calculateReplacementValue">if set to <c>true</c> [calculate replacement value].</param>
        /// <param name="calculateSalvageValue">if set to <c>true</c> [calculate salvage value].</param>
        /// <param name="calculateRelevance">if set to <c>true</c> [calculate relevance].</param>
        /// <param name="versionMajor">The version major.</param>
        /// <param name="versionMinor">The version minor.</param>
        /// <param name="versionRevision">The version revision.</param>
        public ValuePilotForLcvRequest(ValuePilotVehicle vehicle, List<string> bodys, bool calculateReplacementValueCorridor, bool calculateReplacementValue, bool calculateSalvageValue, bool calculateRelevance, int versionMajor, int versionMinor, int versionRevision)
            : base(vehicle, calculateReplacementValueCorridor, calculateReplacementValue, calculateSalvageValue, calculateRelevance, versionMajor, versionMinor, versionRevision)
        {
            // A null bodys argument is replaced with an empty list, so Bodys is not null after
            // construction. The public field can still be set to null later.
            this.Bodys = bodys ?? new List<string>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ValuePilotForLcvRequest" /> class.
        /// </summary>
        /// <param name="vehicle">The vehicle.</param>
        /// <param name="bodys">The bodys.</param>
        /// <param name="calculateReplacementValueCorridor">if set to <c>true</c> [calculate replacement value corridor].</param>
        /// <param name="calculateReplacementValue">if set to <c>true</c> [calculate replacement value].</param>
        /// <param name="calculateSalvageValue">if set to <c>true</c> [calculate salvage value].</param>
        /// <param name="calculateRelevance">if set to <c>true</c> [calculate relevance].</param>
        public ValuePilotForLcvRequest(ValuePilotVehicle vehicle, List<string> bodys, bool calculateReplacementValueCorridor, bool calculateReplacementValue, bool calculateSalvageValue, bool calculateRelevance)
            : base(vehicle, calculateReplacementValueCorridor, calculateReplacementValue, calculateSalvageValue, calculateRelevance)
        {
            // This has the same null handling as the overload with version numbers, but passes no
            // versions to the base.
            this.Bodys = bodys ?? new List<string>();
        }
    }
}
