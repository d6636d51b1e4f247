/*
 * Describes one bid as copied into a response: ID, cancellation flag, entry and replication times,
 * amount, rank and bidder details. Nullable numbers and dates are written only when they hold a
 * value. The amount lives in a Cost. The write-only BidValue and BidValueEuro setters both feed
 * that same Cost and choose between themselves by its currency, so Value has to be assigned before
 * either of them.
 */
using System.Xml.Serialization;
using AlneTia.Data.Exchange.Requests;

namespace AlneTia.Data.Exchange.Responses
{
    public class ReplicatedBid
    {
        private int? alneTiaID;
        private bool isCancelled;
        private System.DateTime? entryDate;
        private System.DateTime? replicationDate;
        /// <summary>
        /// The constructor doesn't create this object. It stays null until Value is set, and both
        /// amount setters below read its Currency.
        /// </summary>
        private Cost value;
        private int? rank;
        private string bidderUserID;
        private string bidderName;
        private string bidderGroupID;

        public ReplicatedBid()
        {
            isCancelled = false;
        }

        [XmlElement]
        public int? AlneTiaID
        {
            get
            {
                return alneTiaID;
            }
            set
            {
                alneTiaID = value;
            }
        }

        [XmlElement]
        public bool IsCancelled
        {
            get
            {
                return isCancelled;
            }
            set
            {
                isCancelled = value;
            }
        }

        [XmlElement]
        public System.DateTime? EntryDate
        {
            get
            {
                return entryDate;
            }
            set
            {
                entryDate = value;
            }
        }

        [XmlElement]
        public System.DateTime? ReplicationDate
        {
            get
            {
                return replicationDate;
            }
            set
            {
                replicationDate = value;
            }
        }

        [XmlElement]
        public Cost Value
        {
            get
            {
                return value;
            }
            set
            {
                this.value = value;
            }
        }

        /// <summary>
        /// While Rank is null, the element is left out.
        /// </summary>
        [XmlElement]
        public int? Rank
        {
            get
            {
                return rank;
            }
            set
            {
                rank = value;
            }
        }

        /// <summary>
        /// Applies only when the Cost's currency is anything other than "EUR", compared exactly and
        /// case-sensitively. Example: with Currency "USD", setting BidValue to 120 stores 120, and
        /// a later BidValueEuro of 110 is ignored. With Currency "EUR" the reverse holds.
        /// </summary>
        [XmlElement]
        public decimal BidValue
        {
            set
            {
                if (this.value.Currency != "EUR")
                    this.value.Value = value;
            }
        }

        /// <summary>
        /// Counterpart of BidValue: it stores the amount only when the currency is exactly "EUR".
        /// For any given Cost, exactly one of the two setters takes effect.
        /// </summary>
        [XmlElement]
        public decimal BidValueEuro
        {
            set
            {
                if (this.value.Currency == "EUR")
                    this.value.Value = value;
            }
        }

        [XmlElement]
        public string BidderUserID
        {
            get
            {
                return bidderUserID;
            }
            set
            {
                bidderUserID = value;
            }
        }

        [XmlElement]
        public string BidderName
        {
            get
            {
                return bidderName;
            }
            set
            {
                bidderName = value;
            }
        }

        [XmlElement]
        public string BidderGroupID
        {
            get
            {
                return bidderGroupID;
            }
            set
            {
                bidderGroupID = value;
            }
        }
    }
}
