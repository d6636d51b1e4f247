/*
 * Carries a forecast result as a Response subclass. Replacement and salvage values each come with
 * Knn and Reg variants, alongside an economic value, two double ratios and diagnostic strings. The
 * constructor only copies its arguments into properties; it does not combine the Knn and Reg
 * values into ReplacementValue or SalvageValue, which are passed in separately. Several names
 * match ForecastDebugInfo except in case, such as KNNReplacementVersion here against
 * KnnReplacementVersion there.
 */
using System;
using AlneTia.Data.Exchange.Responses;

namespace AlneTia.Data.Exchange.VALUEcontrol
{
    public class JatoForecastResponse : Response
    {
        /// <summary>
        /// Leaves every Money and string null and both ratios at 0.
        /// </summary>
        public JatoForecastResponse()
        {
        }

        /// <summary>
        /// The eight trailing string parameters come in a different order from the property list,
        /// with debugInfo first and knnReplacementVersion before knnSalvageVersion. A positional
        /// call with two of them swapped compiles but stores values in the wrong properties.
        /// </summary>
        public JatoForecastResponse(Money replacementValue,
                                  Money replacementValueKnn,
                                  Money replacementValueReg,
                                  Money salvageValue,
                                  Money salvageValueKnn,
                                  Money salvageValueReg,
                                  Money economicValue,
                                  double efficiencyRatio,
                                  double relevanceRatio,
                                  string debugInfo,
                                  string clusterReplacementParameter,
                                  string clusterReplacementAllocationParameter,
                                  string clusterSalvageParameter,
                                  string clusterSalvageAllocationParameter,
                                  string dataProviderVersion,
                                  string knnReplacementVersion,
                                  string knnSalvageVersion)
        {
            ReplacementValue = replacementValue;
            ReplacementValueKnn = replacementValueKnn;
            ReplacementValueReg = replacementValueReg;
            SalvageValue = salvageValue;
            SalvageValueKnn = salvageValueKnn;
            SalvageValueReg = salvageValueReg;
            EconomicValue = economicValue;
            EfficiencyRatio = efficiencyRatio;
            RelevanceRatio = relevanceRatio;
            ClusterReplacementParameter = clusterReplacementParameter;
            ClusterReplacementAllocationParameter = clusterReplacementAllocationParameter;
            ClusterSalvageParameter = clusterSalvageParameter;
            ClusterSalvageAllocationParameter = clusterSalvageAllocationParameter;
            DebugInfo = debugInfo;
            DataProviderVersion = dataProviderVersion;
            KNNReplacementVersion = knnReplacementVersion;
            KNNSalvageVersion = knnSalvageVersion;
        }

        public Money ReplacementValue { get; set; }

        public Money ReplacementValueKnn { get; set; }

        public Money ReplacementValueReg { get; set; }

        public Money SalvageValue { get; set; }

        public Money SalvageValueKnn { get; set; }

        public Money SalvageValueReg { get; set; }

        public Money EconomicValue { get; set; }

        /// <summary>
        /// Both ratios are double rather than Money, and no range is enforced on them.
        /// </summary>
        public double EfficiencyRatio { get; set; }

        public double RelevanceRatio { get; set; }

        public String DebugInfo { get; set; }

        public String ClusterReplacementParameter { get; set; } 

        public String ClusterReplacementAllocationParameter { get; set; }

        public String ClusterSalvageParameter { get; set; }

        public String ClusterSalvageAllocationParameter { get; set; }

        public String DataProviderVersion { get; set; }

        public String KNNReplacementVersion { get; set; }

        public String KNNSalvageVersion { get; set; }

    }
}
