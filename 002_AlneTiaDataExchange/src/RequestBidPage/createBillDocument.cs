/*
 * Represents a createBillDocument element: boolean text plus an optional secure attribute, each
 * written by XmlSerializer only while its Specified flag is true. The setters raise those flags.
 * The text is serialized through Value with __Value hidden, and construction switches secure on.
 */
namespace AlneTia.Data.Exchange.RequestBidPage
{
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="createBillDocument")]
    public class createBillDocument {
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="secure", DataType="boolean")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __secure;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __secureSpecified;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __Value;

        /// <summary>
        /// XmlSerializer finds this flag from the name Value; while it is false, a freshly built
        /// instance emits no text, only the secure attribute.
        /// </summary>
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
        /// Setting through the property raises __secureSpecified; setting __secure alone would
        /// leave the attribute out of the XML.
        /// </summary>
        public createBillDocument() {
            this.secure = true;
        }
    }
}
