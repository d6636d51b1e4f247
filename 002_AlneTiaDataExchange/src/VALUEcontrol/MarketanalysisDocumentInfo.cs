namespace AlneTia.Data.Exchange.VALUEcontrol
{
    using System;
    using AlneTia.Data.Exchange.Requests;

    /// <summary>
    /// Marketanalysis request document info
    /// </summary>
    [Serializable]
    public class MarketanalysisDocumentInfo : DocumentInfo
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MarketanalysisDocumentInfo" /> class.
        /// </summary>
        public MarketanalysisDocumentInfo()
        {
            // The parameterless constructor creates an empty MarketVehicle and
            // MarketanalysisParameter so neither is null by default. SortCriteria and
            // SortDirection stay null, meaning no sort was requested.
            this.MarketVehicle = new MarketVehicle();
            this.MarketanalysisParameter = new MarketanalysisParameter();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MarketanalysisDocumentInfo" /> class.
        /// </summary>
        /// <param name="fileName">Filename</param>
        /// <param name="returnAsUrl">Returns as url</param>
        /// <param name="maximumRegionalSearchRadius">Maximum regional search radius</param>
        /// <param name="onlyDealerCars">Only dealer cars</param>
        /// <param name="minimumVehicles">Minimum vehicles</param>
        /// <param name="maximumVehicles">Maximum vehicles</param>
        /// <param name="parseRentadorCalculation">Parse rentador calculation</param>
        /// <param name="parseAldavelCalculation">Parse aldavel calculation</param>
        /// <param name="marketVehicle">Market vehicle</param>
        /// <param name="marketanalysisParameter">Marketanalysis parameters</param>
        public MarketanalysisDocumentInfo(
            string fileName,
            bool returnAsUrl,
            int maximumRegionalSearchRadius,
            bool onlyDealerCars,
            int minimumVehicles,
            int maximumVehicles,
            bool parseRentadorCalculation,
            bool parseAldavelCalculation,
            MarketVehicle marketVehicle,
            MarketanalysisParameter marketanalysisParameter)
        {
            // Values are stored unchecked: MinimumVehicles may exceed MaximumVehicles, and the
            // radius may be zero or negative.
            this.FileName = fileName;
            this.ReturnAsUrl = returnAsUrl;
            this.MaximumRegionalSearchRadius = maximumRegionalSearchRadius;
            this.OnlyDealerCars = onlyDealerCars;
            this.MinimumVehicles = minimumVehicles;
            this.MaximumVehicles = maximumVehicles;
            this.ParseRentadorCalculation = parseRentadorCalculation;
            this.ParseAldavelCalculation = parseAldavelCalculation;
            // The objects passed in are stored by reference and may be null.
            this.MarketVehicle = marketVehicle;
            this.MarketanalysisParameter = marketanalysisParameter;
        }

        /// <summary>
        /// Gets or sets maximum regional search radius
        /// </summary>
        public int MaximumRegionalSearchRadius { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether only dealer cars 
        /// </summary>
        public bool OnlyDealerCars { get; set; }

        /// <summary>
        /// Gets or sets minimum number of vehicles
        /// </summary>
        public int MinimumVehicles { get; set; }

        /// <summary>
        /// Gets or sets maximum number of vehicles
        /// </summary>
        public int MaximumVehicles { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether parse rentador calculation
        /// </summary>
        public bool ParseRentadorCalculation { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether parse aldavel calculation
        /// </summary>
        public bool ParseAldavelCalculation { get; set; }

        /// <summary>
        /// Gets or sets market vehicle
        /// </summary>
        public MarketVehicle MarketVehicle { get; set; }

        /// <summary>
        /// Gets or sets marketanalysis parameters
        /// </summary>
        public MarketanalysisParameter MarketanalysisParameter { get; set; }

        /// <summary>
        /// Gets or sets sort criteria.
        /// </summary>
        public SortCriteria? SortCriteria { get; set; }

        /// <summary>
        /// Gets or sets sort direction.
        /// </summary>
        public SortDirection? SortDirection { get; set; }
    }
}
