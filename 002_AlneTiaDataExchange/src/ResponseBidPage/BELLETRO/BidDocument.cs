/*
 * Maps a BidDocument element: a URI string as its text and a CreationDate attribute. The public
 * double-underscore fields are what XmlSerializer uses; the properties, excluded from XML, let
 * code read and set the date either as stored or as UTC.
 */
namespace AlneTia.Data.Exchange.ResponseBidPage.BELLETRO {
    using System.Xml.Serialization;
    
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="BidDocument")]
    public class BidDocument {
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="CreationDate", DataType="dateTime")]
        public System.DateTime __CreationDate;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __CreationDateSpecified;
        
        /// <summary>
        /// Written as the element text; a null value writes no text.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlTextAttribute(DataType="anyURI")]
        public string __Value;
        
        [System.Xml.Serialization.XmlIgnore()]
        public System.DateTime CreationDate {
            get {
                return this.__CreationDate;
            }
            set {
                this.__CreationDate = value;
                this.__CreationDateSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public System.DateTime CreationDateUtc {
            get {
                // ToUniversalTime treats a Local or Unspecified date as local time; in UTC+2, a
                // stored 14:00 reads back as 12:00.
                return this.__CreationDate.ToUniversalTime();
            }
            set {
                this.__CreationDate = value.ToLocalTime();
                this.__CreationDateSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public string Value {
            get {
                return this.__Value;
            }
            set {
                this.__Value = value;
            }
        }
        
        public BidDocument() {
            // Assigning through the property also sets __CreationDateSpecified; when XML without
            // the attribute is read, this construction time stays in place.
            this.CreationDate = System.DateTime.Now;
        }
    }
}
