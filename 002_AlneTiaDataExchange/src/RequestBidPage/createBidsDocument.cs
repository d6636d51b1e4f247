/*
 * Describes a createBidsDocument element for XmlSerializer, with a boolean body and an optional
 * secure attribute. The public properties are excluded from XML and feed the __secure field and
 * the Value text member, raising each value's Specified flag. The serializer skips any value whose
 * flag is false, and the constructor turns secure on by default.
 */
namespace AlneTia.Data.Exchange.RequestBidPage
{
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="createBidsDocument")]
    public class createBidsDocument {
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="secure", DataType="boolean")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __secure;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __secureSpecified;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __Value;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool ValueSpecified;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool secure {
            get {
                return this.__secure;
            }
            set {
                this.__secure = value;
                this.__secureSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlTextAttribute(DataType="boolean")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool Value {
            get {
                return this.__Value;
            }
            set {
                this.__Value = value;
                this.ValueSpecified = true;
            }
        }

        /// <summary>
        /// Defaulting through the property rather than the field marks secure as specified too, so
        /// even an otherwise untouched instance writes secure true. A read that lacks the attribute
        /// keeps that default.
        /// </summary>
        public createBidsDocument() {
            this.secure = true;
        }
    }
}
