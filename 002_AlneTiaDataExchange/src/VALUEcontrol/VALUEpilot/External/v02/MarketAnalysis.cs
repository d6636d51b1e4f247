/*
 * Groups the result of a market search: the search criteria used, the vehicles found split into
 * the main list and those below or above the corridor, plus statistics, VAT summary and search
 * parameters.
 */
using System.Collections.Generic;

namespace AlneTia.Data.Exchange.VALUEcontrol.VALUEpilot.External.v02
{
    public class MarketAnalysis
    {
        #region Public Properties
        public string SearchCriteria
        {
            get;
            set;
        }

        /// <summary>
        /// No constructor sets the lists, so each stays null until assigned.
        /// </summary>
        public List<MarketVehicle> MarketVehicles
        {
            get;
            set;
        }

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

        public MarketVehicleStatistics MarketVehicleStatistics
        {
            get;
            set;
        }

        public MarketVehicleVatSummary MarketVehicleVatSummary
        {
            get;
            set;
        }

        public MarketVehicleSearchParameters MarketVehicleSearchParameters
        {
            get;
            set;
        }

        public List<MarketVehicle> AdditionalMarketVehicles
        {
            get;
            set;
        }
        #endregion
    }
}
