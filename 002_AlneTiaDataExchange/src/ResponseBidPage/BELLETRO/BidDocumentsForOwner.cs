/*
 * Maps a BidDocumentsForOwner element: URI text plus a CreationDate attribute. XmlSerializer reads
 * and writes the public double-underscore fields; the properties are the code-facing wrappers and
 * are excluded from XML.
 */
namespace AlneTia.Data.Exchange.ResponseBidPage.BELLETRO {
    using System.Xml.Serialization;
    
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="BidDocumentsForOwner")]
    public class BidDocumentsForOwner {
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="CreationDate", DataType="dateTime")]
        public System.DateTime __CreationDate;
        
        /// <summary>
        /// Paired with __CreationDate by name; both date setters set it, so the attribute stays
        /// written unless this field is cleared directly.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __CreationDateSpecified;
        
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
                // Reads the stored date as UTC; in UTC-5, a stored 07:00 local returns 12:00 UTC.
                return this.__CreationDate.ToUniversalTime();
            }
            set {
                // Stores in local time, so CreationDate and CreationDateUtc stay two views of one
                // field.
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
        
        public BidDocumentsForOwner() {
            // Because the constructor assigns the current time, a deserialized object that lacks
            // the attribute keeps its creation time, not DateTime.MinValue.
            this.CreationDate = System.DateTime.Now;
        }
    }
}
