/*
 * Returns the body-type breakdown of a market overview together with any errors and warnings.
 */
using System.Collections.Generic;

namespace AlneTia.VALUEpilot.Pro.Model
{
    public class MarketOverviewResponseInfo
    {
        public List<string> ErrorList { get; set; }

        public List<string> WarningList { get; set; }

        public List<BodyStatisticsInfo> BodyStatisticsInfos { get; set; }

        /// <summary>
        /// False when the list is null or empty, so callers need no null check.
        /// </summary>
        public bool HasErrors
        {
            get { return this.ErrorList != null && this.ErrorList.Count > 0; }
        }

        public bool HasWarnings
        {
            get { return this.WarningList != null && this.WarningList.Count > 0; }
        }
    }
}
