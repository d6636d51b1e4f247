/*
 * Maps a requestCoverLetter element carrying boolean text, an insurance string attribute and an
 * optional secure attribute. The insurance attribute has no Specified flag and is written whenever
 * it is non-null. Secure and the text are written only after their setters have raised the
 * matching flags.
 */
namespace AlneTia.Data.Exchange.RequestBidPage
{
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="requestCoverLetter")]
    public class requestCoverLetter {
        
        /// <summary>
        /// A reference type, so null already means absent; the property below passes values
        /// straight through with no check.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="insurance", DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __insurance;

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="secure", DataType="boolean")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __secure;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __secureSpecified;

        /// <summary>
        /// Field kept out of the XML; Value carries the text and its flag.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __Value;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool ValueSpecified;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string insurance
        {
            get
            {
                return this.__insurance;
            }
            set
            {
                this.__insurance = value;
            }
        }

        /// <summary>
        /// No constructor sets secure here, so a new instance omits it. A cover letter with only
        /// insurance set writes just that attribute.
        /// </summary>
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
    }
}
