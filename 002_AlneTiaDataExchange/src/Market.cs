/*
 * Market holds a market's id, currency, business segment, country and recycling flag as mutable
 * properties filled by the constructors.
 */
namespace AlneTia.Data.Exchange
{
    public class Market
    {
        private bool? isRecycling;

        public Market(int id, string currency, BusinessSegment segment, bool? isRecycling, string country)
        {
            this.ID = id;
            this.Currency = currency;
            this.BusinessSegment = segment;
            this.isRecycling = isRecycling;
            this.Country = country;
        }

        /// <summary>
        /// Chains to the five-argument constructor with Country set to null.
        /// </summary>
        public Market(int id, string currency, BusinessSegment segment, bool? isRecycling)
            : this(id, currency, segment, isRecycling, null)
        { }

        public int ID { get; set; }
        public string Currency { get; set; }

        public BusinessSegment BusinessSegment { get; set; }

        public bool IsRecycling
        {
            get
            {
                // A null flag, reachable only through the constructors, reads as false. The setter
                // always stores a value, so null cannot be restored through the property.
                if (!isRecycling.HasValue) return false;
                return isRecycling.Value;
            }
            set
            {
                isRecycling = value;
            }
        }

        public string Country { get; set; }
    }
}
