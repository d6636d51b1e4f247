namespace AlneTia.Data.Exchange.VALUEcontrol
{
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using AlneTia.Data.Exchange.Documents;    

    /// <summary>
    /// Vehicle statistics
    /// </summary>
    [Serializable]
    public class VehicleStatistics
    {
        /// <summary>
        /// Number of vehicles dealer cars
        /// </summary>
        private int numberOfDealerCars;

        /// <summary>
        /// Percent of dealer cars
        /// </summary>
        private decimal percentOfDealerCars;

        /// <summary>
        /// Number of private cars
        /// </summary>
        private int numberOfPrivateCars;

        /// <summary>
        /// Percent of private cars
        /// </summary>
        private decimal percentOfPrivateCars;

        /// <summary>
        /// Min price
        /// </summary>
        private Money minimumPrice;

        /// <summary>
        /// Maximum price
        /// </summary>
        private Money maximumPrice;

        /// <summary>
        /// Average price
        /// </summary>
        private Money averagePrice;

        /// <summary>
        /// Initializes a new instance of the <see cref="VehicleStatistics" /> class.
        /// </summary>
        public VehicleStatistics()
        {
            // The three prices start as empty Money objects so they are not null by default, while
            // the counts and percentages stay at zero.
            this.minimumPrice = new Money();
            this.maximumPrice = new Money();
            this.averagePrice = new Money();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="VehicleStatistics" /> class.
        /// </summary>
        /// <param name="numberOfDealerCars">Number of dealer cars</param>
        /// <param name="percentOfDealerCars">Percent of dealer cars</param>
        /// <param name="numberOfPrivateCars">Number of private cars</param>
        /// <param name="percentOfPrivateCars">Percent of private cars</param>
        /// <param name="minimumPrice">Min price</param>
        /// <param name="maximumPrice">Maximum price</param>
        /// <param name="averagePrice">Average price</param>
        public VehicleStatistics(int numberOfDealerCars, decimal percentOfDealerCars, int numberOfPrivateCars, decimal percentOfPrivateCars, Money minimumPrice, Money maximumPrice, Money averagePrice)
        {
            // Nothing checks that the percentages match the counts, or that the minimum is at most
            // the average and the average at most the maximum; the values are stored exactly as
            // supplied.
            this.numberOfDealerCars = numberOfDealerCars;
            this.percentOfDealerCars = percentOfDealerCars;
            this.numberOfPrivateCars = numberOfPrivateCars;
            this.percentOfPrivateCars = percentOfPrivateCars;
            // The Money arguments are stored by reference, so a later change to a passed instance
            // shows up here.
            this.minimumPrice = minimumPrice;
            this.maximumPrice = maximumPrice;
            this.averagePrice = averagePrice;
        }

        /// <summary>
        /// Gets or sets number of dealer cars in search
        /// </summary>
        public int NumberOfDealerCars
        {
            get
            {
                return this.numberOfDealerCars;
            }

            set
            {
                this.numberOfDealerCars = value;
            }
        }

        /// <summary>
        /// Gets or sets percent of dealer cars in search 
        /// </summary>
        public decimal PercentOfDealerCars
        {
            get
            {
                return this.percentOfDealerCars;
            }

            set
            {
                this.percentOfDealerCars = value;
            }
        }

        /// <summary>
        /// Gets or sets number of private cars
        /// </summary>
        public int NumberOfPrivateCars
        {
            get
            {
                return this.numberOfPrivateCars;
            }

            set
            {
                this.numberOfPrivateCars = value;
            }
        }

        /// <summary>
        /// Gets or sets percent of number of private cars in search
        /// </summary>
        public decimal PercentOfPrivateCars
        {
            get
            {
                return this.percentOfPrivateCars;
            }

            set
            {
                this.percentOfPrivateCars = value;
            }
        }

        /// <summary>
        /// Gets or sets min price
        /// </summary>
        public Money MinimumPrice
        {
            get
            {
                return this.minimumPrice;
            }

            set
            {
                this.minimumPrice = value;
            }
        }

        /// <summary>
        /// Gets or sets maximum price
        /// </summary>
        public Money MaximumPrice
        {
            get
            {
                return this.maximumPrice;
            }

            set
            {
                this.maximumPrice = value;
            }
        }

        /// <summary>
        /// Gets or sets average price
        /// </summary>
        public Money AveragePrice
        {
            get
            {
                return this.averagePrice;
            }

            set
            {
                this.averagePrice = value;
            }
        }
    }

    /// <summary>
    /// Market document
    /// </summary>
    [Serializable]
    public class MarketanalysisDocument : Document
    {
        /// <summary>
        /// Search parameters
        /// </summary>
        private string searchParameters;

        /// <summary>
        /// List of market vehicles
        /// </summary>
        private List<MarketVehicle> marketVehicles;

        /// <summary>
        /// Vehicle VAT summary
        /// </summary>
        private VehicleVatSummary vehicleVatSummary;

        /// <summary>
        /// Vehicle statistics
        /// </summary>
        private VehicleStatistics vehicleStatistics;

        /// <summary>
        /// Search parameters
        /// </summary>
        private VehicleSearchParameters vehicleSearchParameters;

        /// <summary>
        /// Debug information
        /// </summary>
        private string debugInfo;

        /// <summary>
        /// Additional market vehicles
        /// </summary>
        private List<MarketVehicle> additionalMarketVehicles;

        /// <summary>
        /// Corridor vehicles that do not have an overlap to a desired market
        /// </summary>
        private List<MarketVehicle> noCorridorMarketVehicles; 

        /// <summary>
        /// Initializes a new instance of the <see cref="MarketanalysisDocument" /> class.
        /// </summary>
        public MarketanalysisDocument()
        {
            // The default constructor fills every reference member except searchParameters and
            // noCorridorMarketVehicles, which stay null; code reading those two must handle null.
            this.marketVehicles = new List<MarketVehicle>();
            this.additionalMarketVehicles = new List<MarketVehicle>();
            this.vehicleVatSummary = new VehicleVatSummary();
            this.vehicleStatistics = new VehicleStatistics();
            this.vehicleSearchParameters = new VehicleSearchParameters();
            // debugInfo starts as an empty string rather than null, but it is marked XmlIgnore, so
            // it is never written to or read from XML.
            this.debugInfo = string.Empty;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MarketanalysisDocument" /> class.
        /// </summary>
        /// <param name="searchParameters">Search parameters</param>
        /// <param name="marketVehicles">List of market vehicles</param>
        /// <param name="vehicleVatSummary">Vehicle VAT summary</param>
        public MarketanalysisDocument(string searchParameters, List<MarketVehicle> marketVehicles, VehicleVatSummary vehicleVatSummary)
        {
            // This constructor sets only three members. VehicleStatistics,
            // VehicleSearchParameters, AdditionalMarketVehicles, NoCorridorMarketVehicles and
            // DebugInfo are all left null, unlike after the parameterless constructor.
            this.searchParameters = searchParameters;
            this.marketVehicles = marketVehicles;
            this.vehicleVatSummary = vehicleVatSummary;
        }

        /// <summary>
        /// Gets or sets search parameters
        /// </summary>
        public string SearchParameters
        {
            get
            {
                return this.searchParameters;
            }

            set
            {
                this.searchParameters = value;
            }
        }

        /// <summary>
        /// Gets or sets list of market vehicles
        /// </summary>
        public List<MarketVehicle> MarketVehicles
        {
            get
            {
                return this.marketVehicles;
            }

            set
            {
                // A null assignment is accepted, so consumers of MarketVehicles should not assume
                // a list is present.
                this.marketVehicles = value;
            }
        }

        /// <summary>
        /// Gets or sets vehicle VAT summary
        /// </summary>
        public VehicleVatSummary VehicleVatSummary
        {
            get
            {
                return this.vehicleVatSummary;
            }

            set
            {
                this.vehicleVatSummary = value;
            }
        }

        /// <summary>
        /// Gets or sets vehicle statistics.
        /// </summary>
        public VehicleStatistics VehicleStatistics
        {
            get
            {
                return this.vehicleStatistics;
            }

            set
            {
                // Replacing the statistics does not recompute or validate them against
                // MarketVehicles; the two can fall out of step.
                this.vehicleStatistics = value;
            }
        }

        /// <summary>
        /// Gets or sets debug information.
        /// </summary>
        /// <value>
        /// The debug info.
        /// </value>
        [XmlIgnore]
        public string DebugInfo
        {
            // Because of XmlIgnore, this value is lost on any serialization round trip and is only
            // visible in memory.
            get
            {
                return this.debugInfo;
            }

            set
            {
                this.debugInfo = value;
            }
        }

        /// <summary>
        /// Gets or sets vehicle search parameters.
        /// </summary>
        /// <value>
        /// The vehicle search parameters.
        /// </value>
        public VehicleSearchParameters VehicleSearchParameters
        {
            get
            {
                return this.vehicleSearchParameters;
            }

            set
            {
                this.vehicleSearchParameters = value;
            }
        }

        /// <summary>
        /// Gets or sets additional market vehicles.
        /// </summary>
        public List<MarketVehicle> AdditionalMarketVehicles
        {
            get
            {
                return this.additionalMarketVehicles;
            }

            set
            {
                this.additionalMarketVehicles = value;
            }
        }

        /// <summary>
        /// Gets or sets corridor vehicles that do not have an overlap from ValueControl to a desired market.
        /// </summary>
        public List<MarketVehicle> NoCorridorMarketVehicles
        {
            get
            {
                // This can be null even after the parameterless constructor, because nothing
                // initialises it there.
                return this.noCorridorMarketVehicles;
            }

            set
            {
                this.noCorridorMarketVehicles = value;
            }
        }
    }
}
