namespace AlneTia.Data.Exchange.VALUEcontrol
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// A ValuePilotRequest for a certain date in the past.
    /// </summary>
    [XmlRoot(ElementName = "HistoricalValuePilotRequest")]
    public class HistoricalValuePilotRequest : ValuePilotRequest
    {    
        /// <summary>
        /// Gets or sets the date for which this request is valid.
        /// </summary>
        /// <value>
        /// The valid for date.
        /// </value>
        public DateTime ValidForDate { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="HistoricalValuePilotRequest"/> class.
        /// </summary>
        public HistoricalValuePilotRequest() 
        { 
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="HistoricalValuePilotRequest" /> class.
        /// </summary>
        /// <param name="vehicle">
        /// The vehicle.
        /// </param>
        /// <param name="calculateReplacementValueCorridor">
        /// if set to <c>true</c> [calculate replacement value corridor].
        /// </param>
        /// <param name="calculateReplacementValue">
        /// if set to <c>true</c> [calculate replacement value].
        /// </param>
        /// <param name="calculateSalvageValue">
        /// if set to <c>true</c> [calculate salvage value].
        /// </param>
        /// <param name="calculateRelevance">
        /// if set to <c>true</c> [calculate relevance].
        /// </param>
        /// <param name="validForDate">
        /// The valid for date.
        /// </param>
        public HistoricalValuePilotRequest(ValuePilotVehicle vehicle, bool calculateReplacementValueCorridor, bool calculateReplacementValue, bool calculateSalvageValue, bool calculateRelevance, DateTime validForDate)
            : base(vehicle, calculateReplacementValueCorridor, calculateReplacementValue, calculateSalvageValue, calculateRelevance)
        {
            // The date is stored unchecked. The parameterless constructor leaves ValidForDate at
            // DateTime.MinValue, whereas the LCV variant defaults it to today.
            this.ValidForDate = validForDate;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="HistoricalValuePilotRequest" /> class.
        /// </summary>
        /// <param name="vehicle">
        /// The vehicle.
        /// </param>
        /// <param name="calculateReplacementValueCorridor">
        /// if set to <c>true</c> [calculate replacement value corridor].
        /// </param>
        /// <param name="calculateReplacementValue">
        /// if set to <c>true</c> [calculate replacement value].
        /// </param>
        /// <param name="calculateSalvageValue">
        /// if set to <c>true</c> [calculate salvage value].
        /// </param>
        /// <param name="calculateRelevance">
        /// if set to <c>true</c> [calculate relevance].
        /// </param>
        /// <param name="validForDate">
        /// The valid for date.
        /// </param>
        /// <param name="versionMajor">
        /// The version major.
        /// </param>
        /// <param name="versionMinor">
        /// The version minor.
        /// </param>
        /// <param name="versionRevision">
        /// The version revision.
        /// </param>
        public HistoricalValuePilotRequest(ValuePilotVehicle vehicle, bool calculateReplacementValueCorridor, bool calculateReplacementValue, bool calculateSalvageValue, bool calculateRelevance, DateTime validForDate, int versionMajor, int versionMinor, int versionRevision)
            : base(vehicle, calculateReplacementValueCorridor, calculateReplacementValue, calculateSalvageValue, calculateRelevance, versionMajor, versionMinor, versionRevision)
        {
            // Only this overload passes the version numbers through to
            // ValuePilotVehicleRequestBase. Apart from that, it behaves the same as the overload
            // above.
            this.ValidForDate = validForDate;
        }
    }
}
