/*
 * Declares the specific document kinds exchanged alongside the base Document; several add no
 * members and only give a distinct XML element name, while the bid and forecast kinds add values
 * such as rank, distance or a forecast amount.
 */
using System.Xml.Serialization;

namespace AlneTia.Data.Exchange.Documents
{
    public class ExpertiseReportDocument : Document
    {
    }

    public class SalesContractDocument : Document
    {
    }

    public class VehicleDetailsDocument : Document
    {
    }

    public class ForecastBidDocument : Document
    {
        private Money bidForecast;

        /// <summary>
        /// Has no XmlElement attribute, but as a public read-write property it is still serialized
        /// as an element named BidForecast.
        /// </summary>
        public Money BidForecast
        {
            get { return bidForecast; }
            set { bidForecast = value; }
        }
    }

    public class RegionalSingleBidDocument : SingleBidDocument
    {
        private int distance;

        [XmlElement]
        public int Distance
        {
            get { return distance; }
            set { distance = value; }
        }
    }

    public class RegionalBidsDocument : BidsDocument
    {
        private int distance;

        [XmlElement]
        public int Distance
        {
            get { return distance; }
            set { distance = value; }
        }
    }

    public class ReplacementCarOfferDocument : Document
    {
    }

    public class SimpleTextDocument : Document
    {
    }

    public class SingleBidDocument : Document
    {
        /// <summary>
        /// Rank is stored as given; no check on range or uniqueness happens here.
        /// </summary>
        private int rank;
        private Common.EffectiveBid bid;

        [XmlElement]
        public int Rank
        {
            get { return rank; }
            set { rank = value; }
        }

        [XmlElement]
        public Common.EffectiveBid Bid
        {
            get { return bid; }
            set { bid = value; }
        }
    }
}
