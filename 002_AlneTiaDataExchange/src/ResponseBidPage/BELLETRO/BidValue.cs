/*
 * Money amount for XML: a Currency attribute and a decimal written as the element text. Unlike the
 * dated types, the text is serialized through the Value property. Its paired ValueSpecified field
 * starts false, so a new BidValue writes only an empty Currency attribute until Value is assigned.
 */
namespace AlneTia.Data.Exchange.ResponseBidPage.BELLETRO {
    using System.Xml.Serialization;
    
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="BidValue")]
    public class BidValue {
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Currency", DataType="string")]
        public string __Currency;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal __Value;
        
        /// <summary>
        /// Matched to the Value property by name; assigning Value, including 0, sets it, and
        /// clearing it drops the text from output.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValueSpecified;
        
        [System.Xml.Serialization.XmlIgnore()]
        public string Currency {
            get {
                return this.__Currency;
            }
            set {
                this.__Currency = value;
            }
        }
        
        [System.Xml.Serialization.XmlText(DataType="decimal")]
        public decimal Value {
            get {
                return this.__Value;
            }
            set {
                this.__Value = value;
                this.ValueSpecified = true;
            }
        }
        
        public BidValue() {
            // Empty rather than null, so the Currency attribute is always written, as an empty
            // value, until a code is set.
            this.Currency = string.Empty;
        }
    }
}
