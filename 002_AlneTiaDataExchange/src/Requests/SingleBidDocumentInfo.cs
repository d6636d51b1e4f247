/*
 * Adds optional rank, bidder id and bid id elements to a document request for a single bid.
 */
namespace AlneTia.Data.Exchange.Requests
{
    using System.Xml.Serialization;

    public class SingleBidDocumentInfo : DocumentInfo
    {
        #region Fields

        private int? rank;
        private string bidderID;
        private int? bidID;
        #endregion

        #region Properties

        /// <summary>
        /// Rank and BidID are nullable, so "not given" is told apart from 0 without needing a
        /// Specified flag.
        /// </summary>
        [XmlElement]
        public int? Rank
        {
            get { return rank; }
            set { rank = value; }
        }

        [XmlElement]
        public string BidderID
        {
            get { return bidderID; }
            set { bidderID = value; }
        }

        [XmlElement]
        public int? BidID
        {
            get { return bidID; }
            set { bidID = value; }
        }

        #endregion
        
    }
}
