/*
 * Carries counts and percentages of market vehicles relative to a corridor, split into within,
 * below and above, and into dealer and private vehicles. It holds values only, with no logic;
 * callers fill it through the full constructor or the setters.
 */
using System;

namespace AlneTia.Data.Exchange
{
    /// <summary>
    /// Marks the type for runtime serialization, which copies the backing values of all eleven
    /// auto-properties.
    /// </summary>
    [Serializable]
    public class CorridorMarketVehicleStatistics
    {

        /// <summary>
        /// Sets the six non-nullable values to zero. The five nullable ones stay null, so an unset
        /// value can be told apart from a real zero.
        /// </summary>
        public CorridorMarketVehicleStatistics()
        {
            TotalVehicles = 0;
            NumberOfVehiclesWithinCorridor = 0;
            NumberOfDealerVehicles = 0;
            NumberOfPrivateVehicles = 0;
            PercentageOfDealerVehicles = 0.0m;
            PercentageOfPrivateVehicles = 0.0m;
        }

        /// <summary>
        /// The below and above counts and the three corridor percentages are nullable and passed
        /// through unchanged. No check ties the counts to TotalVehicles or the percentages to each
        /// other.
        /// </summary>
        public CorridorMarketVehicleStatistics(int totalVehicles,
            int numberOfVehiclesWithinCorridor,
            int? numberOfVehiclesBelowCorridor,
            int? numberOfVehiclesAboveCorridor,
            int numberOfDealerVehicles,
            int numberOfPrivateVehicles,
            decimal? percentageOfVehiclesWithinCorridor,
            decimal? percentageOfVehiclesBelowCorridor,
            decimal? percentageOfVehiclesAboveCorridor,
            decimal percentageOfDealerVehicles,
            decimal percentageOfPrivateVehicles)
        {
            TotalVehicles = totalVehicles;
            NumberOfVehiclesWithinCorridor = numberOfVehiclesWithinCorridor;
            NumberOfVehiclesBelowCorridor = numberOfVehiclesBelowCorridor;
            NumberOfVehiclesAboveCorridor = numberOfVehiclesAboveCorridor;
            NumberOfDealerVehicles = numberOfDealerVehicles;
            NumberOfPrivateVehicles = numberOfPrivateVehicles;
            PercentageOfVehiclesWithinCorridor = percentageOfVehiclesWithinCorridor;
            PercentageOfVehiclesBelowCorridor = percentageOfVehiclesBelowCorridor;
            PercentageOfVehiclesAboveCorridor = percentageOfVehiclesAboveCorridor;
            PercentageOfDealerVehicles = percentageOfDealerVehicles;
            PercentageOfPrivateVehicles = percentageOfPrivateVehicles;
        }

        public int TotalVehicles { get; set; }
        public int NumberOfVehiclesWithinCorridor { get; set; }
        public int? NumberOfVehiclesBelowCorridor { get; set; }
        public int? NumberOfVehiclesAboveCorridor { get; set; }
        public int NumberOfDealerVehicles { get; set; }
        public int NumberOfPrivateVehicles { get; set; }
        public decimal? PercentageOfVehiclesWithinCorridor { get; set; }
        public decimal? PercentageOfVehiclesBelowCorridor { get; set; }
        public decimal? PercentageOfVehiclesAboveCorridor { get; set; }
        public decimal PercentageOfDealerVehicles { get; set; }
        public decimal PercentageOfPrivateVehicles { get; set; }
    }
}
