/*
 * Holds the bid state of one vehicle. The ID, the maximum bid as a Cost and the list of replicated
 * bids are marked as XML elements. Package type, validity and server times, cancellation, group
 * and the disclosure delays are operational values kept out of the XML. The get-only
 * MaxBidDiscloseDelay and RankDiscloseDelay pick between the fleet and salvage delay pairs using
 * PackageType. PackageType is never read from XML, so a freshly deserialized instance resolves
 * both delays to the salvage values until a caller sets it.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using AlneTia.Data.Exchange.Requests;

namespace AlneTia.Data.Exchange.Responses
{
    public class VehicleBidInfo
    {
        private string alneTiaVehicleID;
        private string packageType;
        /// <summary>
        /// The constructor doesn't create this object. MaxBid must be assigned before MaxBidValue
        /// or MaxBidValueEuro, since both setters read its Currency.
        /// </summary>
        private Cost maxBid;
        private List<ReplicatedBid> bids;
        /// <summary>
        /// Both times are plain DateTime, so an unset value reads as DateTime.MinValue, not null.
        /// </summary>
        private System.DateTime offerValidUntil;
        private System.DateTime serverTime;
        private bool isCancelled;
        private string groupID;
        private bool maxBidAndRankNotDisclosed;
        private int? salvageMaxBidDiscloseDelay;
        private int? salvageRankDiscloseDelay;
        private int? fleetMaxBidDiscloseDelay;
        private int? fleetRankDiscloseDelay;

        public VehicleBidInfo()
        {
            bids = new List<ReplicatedBid>();
        }

        [XmlElement]
        public string AlneTiaVehicleID
        {
            get
            {
                return alneTiaVehicleID;
            }
            set
            {
                alneTiaVehicleID = value;
            }
        }

        /// <summary>
        /// Operational Property - Not Serialized
        /// </summary>
        [XmlIgnore]
        public string PackageType
        {
            get
            {
                return packageType;
            }
            set
            {
                packageType = value;
            }
        }

        [XmlElement]
        public Cost MaxBid
        {
            get
            {
                return maxBid;
            }
            set
            {
                maxBid = value;
            }
        }

        /// <summary>
        /// Stores the amount only for a currency other than "EUR", compared exactly and
        /// case-sensitively. Example: with MaxBid.Currency "CHF", a MaxBidValue of 500 sets
        /// MaxBid.Value to 500, and a MaxBidValueEuro of 470 changes nothing.
        /// </summary>
        public decimal MaxBidValue
        {
            set
            {
                if (maxBid.Currency != "EUR")
                    maxBid.Value = value;
            }
        }

        /// <summary>
        /// Mirror of MaxBidValue: it takes effect only when the currency is exactly "EUR".
        /// </summary>
        public decimal MaxBidValueEuro
        {
            set
            {
                if (maxBid.Currency == "EUR")
                    maxBid.Value = value;
            }
        }

        /// <summary>
        /// Each replicated bid is written as a Bid element inside a Bids wrapper. The constructor
        /// starts this list empty.
        /// </summary>
        [XmlArray]
        [XmlArrayItem(ElementName = "Bid")]
        public List<ReplicatedBid> Bids
        {
            get
            {
                return bids;
            }
            set
            {
                bids = value;
            }
        }

        /// <summary>
        /// Operational Property - Not Serialized
        /// </summary>
        [XmlIgnore]
        public System.DateTime OfferValidUntil
        {
            get
            {
                return offerValidUntil;
            }
            set
            {
                offerValidUntil = value;
            }
        }

        /// <summary>
        /// Operational Property - Not Serialized
        /// </summary>
        [XmlIgnore]
        public System.DateTime ServerTime
        {
            get
            {
                return serverTime;
            }
            set
            {
                serverTime = value;
            }
        }

        /// <summary>
        /// Operational Property - Not Serialized
        /// </summary>
        [XmlIgnore()]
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

        /// <summary>
        /// Operational Property - Not Serialized
        /// </summary>
        [XmlIgnore()]
        public string GroupID
        {
            get
            {
                return groupID;
            }
            set
            {
                groupID = value;
            }
        }

        /// <summary>
        /// Operational Property - Not Serialized
        /// </summary>
        [XmlIgnore]
        public bool MaxBidAndRankNotDisclosed
        {
            get
            {
                return maxBidAndRankNotDisclosed;
            }
            set
            {
                maxBidAndRankNotDisclosed = value;
            }
        }

        /// <summary>
        /// Returns the fleet delay only when PackageType equals "FL" exactly. Any other value, null
        /// included, falls through to the salvage delay. Example: with FleetMaxBidDiscloseDelay 30
        /// and SalvageMaxBidDiscloseDelay 60, PackageType "FL" gives 30 and a null PackageType
        /// gives 60. The result is null when the chosen delay is unset, even if the other one has a
        /// value.
        /// </summary>
        public int? MaxBidDiscloseDelay
        {
            get
            {
                if (PackageType == "FL")
                    return FleetMaxBidDiscloseDelay;
                else
                    return SalvageMaxBidDiscloseDelay;
            }
        }

        /// <summary>
        /// Makes the same choice as MaxBidDiscloseDelay for the two rank delays, so both getters
        /// always read the same pair.
        /// </summary>
        public int? RankDiscloseDelay
        {
            get
            {
                if (PackageType == "FL")
                    return FleetRankDiscloseDelay;
                else
                    return SalvageRankDiscloseDelay;
            }
        }

        /// <summary>
        /// Operational Property - Not Serialized
        /// </summary>
        [XmlIgnore]
        public int? SalvageMaxBidDiscloseDelay
        {
            get
            {
                return salvageMaxBidDiscloseDelay;
            }
            set
            {
                salvageMaxBidDiscloseDelay = value;
            }
        }

        /// <summary>
        /// Operational Property - Not Serialized
        /// </summary>
        [XmlIgnore]
        public int? SalvageRankDiscloseDelay
        {
            get
            {
                return salvageRankDiscloseDelay;
            }
            set
            {
                salvageRankDiscloseDelay = value;
            }
        }

        /// <summary>
        /// Operational Property - Not Serialized
        /// </summary>
        [XmlIgnore]
        public int? FleetMaxBidDiscloseDelay
        {
            get
            {
                return fleetMaxBidDiscloseDelay;
            }
            set
            {
                fleetMaxBidDiscloseDelay = value;
            }
        }

        /// <summary>
        /// Operational Property - Not Serialized
        /// </summary>
        [XmlIgnore]
        public int? FleetRankDiscloseDelay
        {
            get
            {
                return fleetRankDiscloseDelay;
            }
            set
            {
                fleetRankDiscloseDelay = value;
            }
        }
    }
}
