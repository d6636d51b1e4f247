/*
 * Maps a VehiclePackageType element whose text content is the type value, with a StartBid amount
 * and its currency as attributes. StartBid uses XmlSerializer's Specified convention, but
 * __StartBidSpecified starts true and no constructor changes it, so a new instance writes
 * StartBid="0" unless the flag is cleared.
 */
namespace AlneTia.Data.Exchange.ResponseVehiclePackageData {
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="VehiclePackageType")]
    public partial class VehiclePackageType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="StartBid", DataType="int")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __StartBid;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="StartBidCurrency", DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __StartBidCurrency;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute(DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Value;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __StartBidSpecified = true;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public int StartBid {
            // Whole numbers only, since the attribute is declared as int.
            get {
                return this.__StartBid;
            }
            // Each assignment marks StartBid as present again, undoing any earlier manual clear of
            // the flag.
            set {
                this.__StartBid = value;
                this.__StartBidSpecified = true;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public string StartBidCurrency {
            // The currency is a free string not tied to StartBid: it can be set, or left null and
            // omitted, independently of the bid.
            get {
                return this.__StartBidCurrency;
            }
            set {
                this.__StartBidCurrency = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public string Value {
            get {
                return this.__Value;
            }
            set {
                this.__Value = value;
            }
        }
    }
}
