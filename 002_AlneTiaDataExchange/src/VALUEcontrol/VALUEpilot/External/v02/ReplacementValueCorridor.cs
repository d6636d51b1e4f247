using System.Collections.Generic;

namespace AlneTia.Data.Exchange.VALUEcontrol.VALUEpilot.External.v02
{
    public class ReplacementValueCorridor
    {
        #region Public Properties

        /// <summary>
        ///     Minimum value of the corridor
        /// </summary>
        public Money Minimum
        {
            get;
            set;
        }

        /// <summary>
        ///     Maximum value of the corridor
        /// </summary>
        public Money Maximum
        {
            get;
            set;
        }

        /// <summary>
        /// <para>PDF document (Language: DE)</para>
        /// </summary>
        public Document Document
        {
            get;
            set;
        }

        /// <summary>
        /// <para>In case of there are more than one receiver, the email addresses are separated with ;</para>
        /// </summary>
        public EmailInfo EmailInfo
        {
            get;
            set;
        }

        public MarketAnalysis MarketAnalysis
        {
            get;
            set;
        }

        /// <summary>
        /// Vehicles whose prices fall outside the Minimum to Maximum range, split by side.
        /// </summary>
        public List<MarketVehicle> MarketVehiclesBelowCorridor
        {
            get;
            set;
        }

        public List<MarketVehicle> MarketVehiclesAboveCorridor
        {
            get;
            set;
        }

        public CorridorStatistics CorridorStatistics
        {
            get;
            set;
        }

        /// <summary>
        /// Vehicles that were not classified against the corridor.
        /// </summary>
        public List<MarketVehicle> NoCorridorMarketVehicles
        {
            get;
            set;
        }
        #endregion
    }
}
