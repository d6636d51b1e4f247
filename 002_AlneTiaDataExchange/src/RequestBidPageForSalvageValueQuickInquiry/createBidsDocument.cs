/*
 * Models an element whose text is a boolean and which carries a boolean secure attribute; the
 * empty XmlRoot lets it also serve as a root element named createBidsDocument. The constructor
 * sets secure to true while Value keeps its default of false, so a fresh object serializes as
 * secure="true" with the text false.
 */
namespace AlneTia.Data.Exchange.RequestBidPageForSalvageValueQuickInquiry {
    using System.Xml.Serialization;

    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="createBidsDocument")]
    [XmlRootAttribute()]
    public partial class createBidsDocument {

        [XmlAttributeAttribute(AttributeName="secure", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="boolean")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __secure;

        [XmlTextAttribute(DataType="boolean")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __Value;

        /// <summary>
        /// XmlSerializer omits the secure attribute only if this flag is cleared directly. It
        /// starts true, and the secure setter only ever sets it to true, so by default the
        /// attribute is always written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __secureSpecified = true;

        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __ValueSpecified = true;


        public createBidsDocument() {
            this.secure = true;
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool secure {
            get {
                return this.__secure;
            }
            set {
                this.__secure = value;
                this.__secureSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool Value {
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
