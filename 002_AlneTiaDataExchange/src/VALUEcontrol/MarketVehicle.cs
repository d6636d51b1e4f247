namespace AlneTia.Data.Exchange.VALUEcontrol
{
    using System.Collections.Generic;
    using AlneTia.Data.Exchange.Requests;

    /// <summary>
    /// Vehicle destined for a market list.
    /// </summary>
    public class MarketVehicle : Vehicle
    {
        /// <summary>
        /// Dealer type, e.g. dealer
        /// </summary>
        private DealerType dealerType;

        /// <summary>
        /// Market type, e.g. car market
        /// </summary>
        private string marketType;

        /// <summary>
        /// List of markets with additional market data that duplicates the given market.
        /// </summary>
        private List<MarketInformation> duplicateMarketsWithUrl;

        /// <summary>
        /// Advertisement url
        /// </summary>
        private StringWithUrl advertisementUrl;

        /// <summary>
        /// Price
        /// </summary>
        private Money price;

        /// <summary>
        /// Vehicle has metallic color
        /// </summary>
        private bool hasMetallicColor;

        /// <summary>
        /// Document position
        /// </summary>
        private int documentPosition;

        /// <summary>
        /// Vehicle rating 
        /// </summary>
        private int rating;

        /// <summary>
        /// Distance
        /// </summary>
        private int distance;

        /// <summary>
        /// Distance from google search radius
        /// </summary>
        private Measure distanceFromSearchRadius;

        /// <summary>
        /// Initializes a new instance of the <see cref="MarketVehicle" /> class.
        /// </summary>
        public MarketVehicle()
        {
            // The parameterless constructor creates AdvertisementUrl and Price, but
            // DuplicateMarketsWithUrl and DistanceFromSearchRadius stay null.
            this.advertisementUrl = new StringWithUrl();
            this.price = new Money();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MarketVehicle" /> class.
        /// </summary>
        /// <param name="dealerType">Dealer type</param>
        /// <param name="marketType">Market type</param>
        /// <param name="advertisementUrl">Advertisement url</param>
        /// <param name="price">Price</param>
        /// <param name="hasMetallicColor">Vehicle has metallic color</param>
        /// <param name="documentPosition">Document position</param>
        /// <param name="rating">Rating</param>
        /// <param name="distance">Distance</param>
        public MarketVehicle(DealerType dealerType, string marketType, StringWithUrl advertisementUrl, Money price, bool hasMetallicColor, int documentPosition, int rating, Measure distance)
        {
            // The distance argument goes into DistanceFromSearchRadius, not into Distance; the
            // integer Distance stays zero after this constructor.
            this.dealerType = dealerType;
            this.marketType = marketType;
            this.advertisementUrl = advertisementUrl;
            this.price = price;
            this.hasMetallicColor = hasMetallicColor;
            // Position and rating are copied without a range check.
            this.documentPosition = documentPosition;
            this.rating = rating;
            this.distanceFromSearchRadius = distance;
        }

        /// <summary>
        /// Gets or sets dealer type
        /// </summary>        
        public DealerType DealerType
            {
            get
            {
                return this.dealerType;
            }

            set
            {
                this.dealerType = value;
            }
        }

        /// <summary>
        /// Gets or sets market type
        /// </summary>
        public string MarketType
        {
            get
            {
                return this.marketType;
            }

            set
            {
                this.marketType = value;
            }
        }

        /// <summary>
        /// Gets or sets advertisement url.
        /// </summary>
        public StringWithUrl AdvertisementUrl
        {
            get
            {
                return this.advertisementUrl;
            }

            set
            {
                this.advertisementUrl = value;
            }
        }

        /// <summary>
        /// Gets or sets price
        /// </summary>
        public Money Price
        {
            get
            {
                return this.price;
            }

            set
            {
                this.price = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether vehicle has metallic color
        /// </summary>
        public bool HasMetallicColor
        {
            get
            {
                return this.hasMetallicColor;
            }

            set
            {
                this.hasMetallicColor = value;
            }
        }

        /// <summary>
        /// Gets or sets document position
        /// </summary>
        public int DocumentPosition
        {
            get
            {
                return this.documentPosition;
            }

            set
            {
                this.documentPosition = value;
            }
        }

        /// <summary>
        /// Gets or sets vehicle rating 
        /// </summary>
        public int Rating
        {
            get
            {
                return this.rating;
            }

            set
            {
                this.rating = value;
            }
        }

        /// <summary>
        /// Gets or sets list of duplicate markets.
        /// </summary>
        public List<MarketInformation> DuplicateMarketsWithUrl
        {
            get
            {
                return this.duplicateMarketsWithUrl;
            }

            set
            {
                // Null is accepted here and is also the default state.
                this.duplicateMarketsWithUrl = value;
            }
        }

        /// <summary>
        /// Gets or sets distance to search place
        /// </summary>
        public int Distance
        {
            // Distance and DistanceFromSearchRadius are separate values, and neither is derived
            // from the other.
            get
            {
                return this.distance;
            }

            set
            {
                this.distance = value;
            }
        }

        /// <summary>
        /// Gets or sets distance from google search radius
        /// </summary>
        public Measure DistanceFromSearchRadius
        {
            get
            {
                return this.distanceFromSearchRadius;
            }

            set
            {
                this.distanceFromSearchRadius = value;
            }
        }
    }
}
