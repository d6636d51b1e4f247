/*
 * Maps a bid amount together with its currency: the decimal becomes the element's text and
 * Currency becomes an unqualified attribute. A Currency of "EUR" with a Value of 1500 gives a
 * BidValue element with that attribute and the text 1500. The empty XmlRoot lets BidValue also
 * serialize as a root element named after the class.
 */
namespace AlneTia.Data.Exchange.RequestBidPageForSalvageValueQuickInquiry {
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="BidValue")]
    [XmlRootAttribute()]
    public partial class BidValue {
        [XmlAttributeAttribute(AttributeName="Currency", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Currency;

        [XmlTextAttribute(DataType="decimal")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public decimal __Value;

        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __ValueSpecified = true;


        public BidValue() {
            // Because Currency starts as a non-null string, the attribute is written, empty, even
            // when no currency is assigned; a null Currency would be omitted.
            this.Currency = string.Empty;
        }


        [System.Xml.Serialization.XmlIgnore()]
        public string Currency {
            get {
                return this.__Currency;
            }
            set {
                this.__Currency = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public decimal Value {
            get {
                return this.__Value;
            }
            set {
                this.__Value = value;
                this.__ValueSpecified = true;
            }
        }
    }
}
