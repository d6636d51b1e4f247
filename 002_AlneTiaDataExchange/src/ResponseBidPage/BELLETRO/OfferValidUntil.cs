/*
 * Date-time written as the element text, plus an EndDateReached boolean attribute. The text goes
 * through the Value property, paired with ValueSpecified, while the attribute goes through the
 * __EndDateReached field, paired with __EndDateReachedSpecified. A new instance therefore writes
 * EndDateReached as false and no date until Value or ValueUtc is set.
 */
namespace AlneTia.Data.Exchange.ResponseBidPage.BELLETRO {
    using System.Xml.Serialization;
    
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="OfferValidUntil")]
    public class OfferValidUntil {
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="EndDateReached", DataType="boolean")]
        public bool __EndDateReached;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __EndDateReachedSpecified;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime __Value;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValueSpecified;
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool EndDateReached {
            get {
                return this.__EndDateReached;
            }
            set {
                this.__EndDateReached = value;
                this.__EndDateReachedSpecified = true;
            }
        }
        
        /// <summary>
        /// Serialized directly as the text; XmlSerializer emits it only while ValueSpecified is
        /// true.
        /// </summary>
        [System.Xml.Serialization.XmlText(DataType="dateTime")]
        public System.DateTime Value {
            get {
                return this.__Value;
            }
            set {
                this.__Value = value;
                this.ValueSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public System.DateTime ValueUtc {
            get {
                return this.__Value.ToUniversalTime();
            }
            set {
                // ToLocalTime converts a UTC or Unspecified value to local time and leaves a Local
                // one as is; in UTC+1, 23:30 UTC is stored as 00:30 the next day.
                this.__Value = value.ToLocalTime();
                this.ValueSpecified = true;
            }
        }
        
        public OfferValidUntil() {
            // Sets only the flag, so the attribute is emitted with the field's default false.
            this.__EndDateReachedSpecified = true;
        }
    }
}
