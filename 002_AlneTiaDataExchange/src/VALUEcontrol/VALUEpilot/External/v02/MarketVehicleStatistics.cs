/*
 * Summarizes found vehicles by seller kind, as counts and percentages, and gives the lowest,
 * highest and average price.
 */
namespace AlneTia.Data.Exchange.VALUEcontrol.VALUEpilot.External.v02
{
    public class MarketVehicleStatistics
    {
        #region Public Properties

        public int NumberOfDealerVehicles
        {
            get;
            set;
        }

        /// <summary>
        /// Percentages are stored as given; nothing here computes them from the counts or checks
        /// that dealer and private shares add up.
        /// </summary>
        public decimal PercentOfDealerVehicles
        {
            get;
            set;
        }

        public int NumberOfPrivateVehicles
        {
            get;
            set;
        }

        public decimal PercentOfPrivateVehicles
        {
            get;
            set;
        }

        public Money MinimumPrice
        {
            get;
            set;
        }

        public Money MaximumPrice
        {
            get;
            set;
        }

        public Money AveragePrice
        {
            get;
            set;
        }

        #endregion
    }
}
