/*
 * Maps an ObjectCancel element for XmlSerializer: a Reason string attribute, with a boolean as the
 * element's text. The serializer reads and writes the __Reason field and the Value property.
 * __Value is excluded from XML, and the Reason property only passes values through to its field.
 */
namespace AlneTia.Data.Exchange.RequestBidPage
{
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ObjectCancel")]
    public class ObjectCancel {
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Reason")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Reason;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __Value;

        /// <summary>
        /// XmlSerializer matches this flag to Value by its name, and while it is false the text is
        /// left out. A default instance therefore writes no text, and false appears only once Value
        /// has been assigned or this flag has been set.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool ValueSpecified;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Reason
        {
            get
            {
                return this.__Reason;
            }
            set
            {
                this.__Reason = value;
            }
        }

        [System.Xml.Serialization.XmlTextAttribute()]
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
