namespace AlneTia.Data.Exchange.VALUEcontrol.VALUEpilot.External.v02
{
    public class MarketOverviewOptions
    {
        #region Public Properties

        /// <summary>
        ///     Limits search results to dealers
        /// </summary>
        public bool OnlyDealerVehicles
        {
            // False also admits private sellers' listings.
            get;
            set;
        }

        /// <summary>
        ///     Maximum distance in km for regional search result.
        /// </summary>
        public Measure MaximumRegionalSearchRadius
        {
            get;
            set;
        }
        #endregion
    }
}
