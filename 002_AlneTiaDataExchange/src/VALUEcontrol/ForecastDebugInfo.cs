/*
 * Collects diagnostic values from a forecast: Money amounts, version strings and parameter
 * strings. Clone builds a new instance in which each non-null Money is copied through Money.Clone.
 * Strings are shared by reference, since .NET strings cannot be changed in place.
 */
using System;

namespace AlneTia.Data.Exchange.VALUEcontrol
{
    public class ForecastDebugInfo : ICloneable
    {
        public Money KnnReplacementValue { get; set; }

        public Money KnnSalvageValue { get; set; }

        public String KnnSalvageVersion { get; set; }

        public String KnnReplacementVersion { get; set; }
        
        public Money RegReplacementValue { get; set; }

        public Money RegSalvageValue { get; set; }

        public String ClusterReplacementParameter { get; set; }

        public String ClusterReplacementAllocationParameter { get; set; }

        public String ClusterSalvageParameter { get; set; }

        public String ClusterSalvageAllocationParameter { get; set; }

        public String DataProviderVersion { get; set; }
        
        public String DebugInfo { get; set; }

        #region ICloneable Members

        /// <summary>
        /// Each Money is null-checked before Clone, so a missing value stays null in the copy
        /// instead of throwing. The result is typed Object, so callers cast it back. A property
        /// added to this class stays at its default in copies unless it is also added to this
        /// initializer.
        /// </summary>
        public Object Clone()
        {
            return new ForecastDebugInfo
            {
                KnnReplacementValue = KnnReplacementValue != null ? (Money)KnnReplacementValue.Clone() : null,
                KnnSalvageValue = KnnSalvageValue != null ? (Money)KnnSalvageValue.Clone() : null,
                KnnSalvageVersion = KnnSalvageVersion,
                KnnReplacementVersion = KnnReplacementVersion,
                RegReplacementValue = RegReplacementValue != null ? (Money)RegReplacementValue.Clone() : null,
                RegSalvageValue = RegSalvageValue != null ? (Money)RegSalvageValue.Clone() : null,
                ClusterReplacementParameter = ClusterReplacementParameter,
                ClusterReplacementAllocationParameter = ClusterReplacementAllocationParameter,
                ClusterSalvageParameter = ClusterSalvageParameter,
                ClusterSalvageAllocationParameter = ClusterSalvageAllocationParameter,
                DataProviderVersion = DataProviderVersion,
                DebugInfo = DebugInfo
            };
        }

        #endregion
    }
}
