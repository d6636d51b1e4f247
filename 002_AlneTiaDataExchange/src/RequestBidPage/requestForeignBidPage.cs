/*
 * Maps a requestForeignBidPage element for XmlSerializer, with boolean text and an optional secure
 * attribute. Both are written only while their Specified flags are true, which the property
 * setters raise. A new instance has neither set, so it serializes as an empty element.
 */
namespace AlneTia.Data.Exchange.RequestBidPage
{
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="requestForeignBidPage")]
    public class requestForeignBidPage {
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="secure", DataType="boolean")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __secure;

        /// <summary>
        /// Paired with __secure by name; on read, XmlSerializer sets it when the secure attribute
        /// is present.
        /// </summary>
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

        /// <summary>
        /// Serialized as the element's text; assigning either true or false here makes the text
        /// appear.
        /// </summary>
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
    }
}
