namespace AlneTia.Data.Exchange.VALUEcontrol
{
    using AlneTia.Data.Exchange.Requests;

    /// <summary>
    /// Options for a MarketOverviewRequest
    /// </summary>
    public class MarketOverviewOptions
    {
        /// <summary>
        /// Gets or sets a value indicating whether only dealer vehicles should be taken into account.
        /// </summary>
        /// <value>
        ///   <c>true</c> if [only dealer vehicles]; otherwise, <c>false</c>.
        /// </value>
        public bool OnlyDealerVehicles { get; set; }

        /// <summary>
        /// Gets or sets the maximum regional search radius.
        /// </summary>
        /// <value>
        /// The maximum regional search radius.
        /// </value>
        public Measure MaximumRegionalSearchRadius { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="MarketOverviewOptions" /> class.
        /// </summary>
        public MarketOverviewOptions()
        {
        }
    }
}
