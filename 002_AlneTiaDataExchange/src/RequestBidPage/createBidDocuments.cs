/*
 * Maps a createBidDocuments element whose text is a boolean and which carries an optional secure
 * attribute. Each value has a Specified flag that the setters raise and that XmlSerializer checks
 * by name before writing. A new instance therefore writes secure true from the constructor, but no
 * text until Value is assigned.
 */
namespace AlneTia.Data.Exchange.RequestBidPage
{
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="createBidDocuments")]
    public class createBidDocuments {
        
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
        /// Uses the property so __secureSpecified is raised along with the value. When
        /// deserializing, this runs first, so an element without a secure attribute still reads
        /// back with secure true.
        /// </summary>
        public createBidDocuments() {
            this.secure = true;
        }
    }
}
