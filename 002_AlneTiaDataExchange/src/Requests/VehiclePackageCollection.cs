using System;
using System.Xml;
using System.Xml.Serialization;

namespace AlneTia.Data.Exchange.Requests
{
    /// <summary>
    /// Indexes are 1-based and track list position. After Add, Insert or Remove, package i sits at
    /// position i-1.
    /// </summary>
    [Serializable]
    public class VehiclePackageCollection : System.Collections.CollectionBase
    {
        public VehiclePackageCollection()
        {

        }

        public VehiclePackage Add(VehiclePackage vehiclePackage)
        {
            // List.Add returns the 0-based position, so the first package gets Index 1.
            vehiclePackage.Index = List.Add(vehiclePackage) + 1; // Start index with 1.
            return vehiclePackage;
        }

        public VehiclePackage Add()
        {
            VehiclePackage vehiclePackage = this.Add(new VehiclePackage());
            // This only repeats what Add already set, because the new item is last and Count
            // equals its 1-based index.
            vehiclePackage.Index = this.Count;
            return vehiclePackage;
        }

        public void Insert(int index, VehiclePackage vehiclePackage)
        {
            List.Insert(index, vehiclePackage);

            vehiclePackage.Index = index + 1; // index count starts with 1 instead of 0, so add one.

            // Packages after the insert point move back by one. For example, inserting at 0 into
            // [1,2] gives indexes 1,2,3.
            this.UpdateIndexProperties(index + 1);
        }

        public void Remove(VehiclePackage vehiclePackage)
        {
            List.Remove(vehiclePackage);
            // A renumber from the start, because the removed item's position is not known here.
            this.UpdateIndexProperties(0);
        }

        public VehiclePackage this[int index]
        {
            get { return (VehiclePackage)List[index]; }
            // Assigning through the indexer does not set Index on the new item.
            set { List[index] = value; }
        }

        private void UpdateIndexProperties(int startIndex)
        {
            for (int i = startIndex; i < this.Count; i++)
            {
                this[i].Index = i + 1;
            }
        }
    }

    /// <summary>
    /// Value holds a package type code. IsFleet and IsAuction read that code without regard to
    /// case.
    /// </summary>
    [Serializable]
    [XmlType]
    public class VehiclePackageType
    {
        private decimal startBid;
        private bool startBidSpecified;
        private string startBidCurrency;
        private string value;
        private decimal? desiredBid;
        private decimal immediateBuyPrice;
        private bool immediateBuyPriceSpecified;

        public VehiclePackageType()
        {
            // The currency is always preset, so the StartBidCurrency attribute is written even
            // when no start bid is given.
            this.StartBidCurrency = "EUR";
        }

        /// <summary>
        /// Gets or sets the start bid.
        /// </summary>
        /// <value>The start bid.</value>
        [XmlAttribute]
        public decimal StartBid
        {
            get { return this.startBid; }
            set 
            {
                this.startBid = value;
                this.startBidSpecified = true;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [start bid specified].
        /// </summary>
        /// <value><c>true</c> if [start bid specified]; otherwise, <c>false</c>.</value>
        [XmlIgnore()]
        public bool StartBidSpecified
        {
            get { return this.startBidSpecified; }
            set { this.startBidSpecified = value; }
        }

        /// <summary>
        /// Gets the start bid value.
        /// </summary>
        /// <value>The start bid value.</value>
        [XmlIgnore()]
        public decimal? StartBidValue
        {
            // Null when no start bid was set or read, so it is not confused with a start bid of 0.
            get
            {
                if (!this.startBidSpecified)
                {
                    return null;
                }
                return this.startBid;
            }
        }

        /// <summary>
        /// Gets or sets the start bid currency.
        /// </summary>
        /// <value>The start bid currency.</value>
        [XmlAttribute]
        public string StartBidCurrency
        {
            get { return this.startBidCurrency; }
            set { this.startBidCurrency = value; }
        }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>The value.</value>
        [XmlText]
        public string Value
        {
            get { return this.value; }
            set { this.value = value; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is fleet.
        /// </summary>
        /// <value><c>true</c> if this instance is fleet; otherwise, <c>false</c>.</value>
        [XmlIgnore()]
        public bool IsFleet
        {
            get
            {
                if (!string.IsNullOrEmpty(this.value))
                {
                    // "OF" counts as both fleet and auction.
                    if (this.value.ToUpper() == "FL" || this.value.ToUpper() == "OF")
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is auction.
        /// </summary>
        /// <value><c>true</c> if this instance is auction; otherwise, <c>false</c>.</value>
        [XmlIgnore()]
        public bool IsAuction
        {
            get
            {
                if (!string.IsNullOrEmpty(this.value))
                {
                    if (this.value.ToUpper() == "OR" || this.value.ToUpper() == "CR" || this.value.ToUpper() == "OF")
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Gets or sets the desired bid.
        /// </summary>
        /// <value>The desired bid.</value>
        [XmlIgnore()]
        public decimal? DesiredBid
        {
            get { return this.desiredBid; }
            set { this.desiredBid = value; }
        }

        /// <summary>
        /// Gets or sets the immediate buy price.
        /// </summary>
        /// <value>The immediate buy price.</value>
        [XmlAttribute]
        public decimal ImmediateBuyPrice
        {
            get { return this.immediateBuyPrice; }
            set { 
                this.immediateBuyPrice = value;
                this.immediateBuyPriceSpecified = true;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [immediate buy price specified].
        /// </summary>
        /// <value><c>true</c> if [immediate buy price specified]; otherwise, <c>false</c>.</value>
        [XmlIgnore()]
        public bool ImmediateBuyPriceSpecified
        {
            get { return this.immediateBuyPriceSpecified; }
            set { this.immediateBuyPriceSpecified = value; }
        }

        /// <summary>
        /// Gets the immediate buy price value.
        /// </summary>
        /// <value>The immediate buy price value.</value>
        [XmlIgnore()]
        public decimal? ImmediateBuyPriceValue
        {
            // Null unless a price was assigned or read from XML.
            get
            {
                if (!this.immediateBuyPriceSpecified)
                {
                    return null;
                }
                return this.immediateBuyPrice;
            }
        }
    }
}
