namespace AlneTia.Data.Exchange.VALUEcontrol
{
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;

    /// <summary>
    /// Based on the VALUEpilotRequest, this class specifies a VALUEboard request for light
    /// commercial vehicles: one for a specific date in the past.
    /// </summary>
    [XmlRoot(ElementName = "HistoricalValuePilotForLcvRequest")]
    public class HistoricalValuePilotForLcvRequest : ValuePilotForLcvRequest
    {
        /// <summary>
        /// Gets or sets the date for which this request is valid.
        /// </summary>
        /// <value>
        /// The valid for date.
        /// </value>
        public DateTime ValidForDate { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="HistoricalValuePilotForLcvRequest"/> class.
        /// </summary>
        public HistoricalValuePilotForLcvRequest()
        {
            // This default constructor sets ValidForDate to today's local date at midnight, so a
            // request created without a date asks for the current day.
            // HistoricalMarketOverviewRequest and HistoricalValuePilotRequest do not do this, and
            // there the value stays DateTime.MinValue.
            this.ValidForDate = DateTime.Today;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="HistoricalValuePilotForLcvRequest" /> class.
        /// </summary>
        /// <param name="vehicle">
        /// The vehicle.
        /// </param>
        /// <param name="bodys">
        /// The bodys.
        /// </param>
        /// <param name="validForDate">
        /// The valid for date.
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
        /// <param name="versionMajor">
        /// The version major.
        /// </param>
        /// <param name="versionMinor">
        /// The version minor.
        /// </param>
        /// <param name="versionRevision">
        /// The version revision.
        /// </param>
        public HistoricalValuePilotForLcvRequest(ValuePilotVehicle vehicle, List<string> bodys, DateTime validForDate, bool calculateReplacementValueCorridor, bool calculateReplacementValue, bool calculateSalvageValue, bool calculateRelevance, int versionMajor, int versionMinor, int versionRevision)
            : base(vehicle, bodys, calculateReplacementValueCorridor, calculateReplacementValue, calculateSalvageValue, calculateRelevance, versionMajor, versionMinor, versionRevision)
        {
            // ValidForDate is assigned after the base constructor has run, and it is not checked
            // against today's date; a date in the future is accepted.
            this.ValidForDate = validForDate;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="HistoricalValuePilotForLcvRequest"/> class.
        /// </summary>
        /// <param name="vehicle">The vehicle.</param>
        /// <param name="bodys">The bodys.</param>
        /// <param name="validForDate">The valid for date.</param>
        /// <param name="calculateReplacementValueCorridor">if set to <c>true</c> [calculate replacement value corridor].</param>
        /// <param name="calculateReplacementValue">if set to <c>true</c> [calculate replacement value].</param>
        /// <param name="calculateSalvageValue">if set to <c>true</c> [calculate salvage value].</param>
        /// <param name="calculateRelevance">if set to <c>true</c> [calculate relevance].</param>
        public HistoricalValuePilotForLcvRequest(ValuePilotVehicle vehicle, List<string> bodys, DateTime validForDate, bool calculateReplacementValueCorridor, bool calculateReplacementValue, bool calculateSalvageValue, bool calculateRelevance)
            : base(vehicle, bodys, calculateReplacementValueCorridor, calculateReplacementValue, calculateSalvageValue, calculateRelevance)
        {
            // This overload passes no version numbers to the base, so the base request keeps its
            // own version defaults.
            this.ValidForDate = validForDate;
        }
    }
}
