/*
 * Maps a requestAnonymousBidsDocumentPage element with boolean text and three optional boolean
 * attributes: secure, Owner and Buyer. XmlSerializer writes each value only while its Specified
 * flag is true, and the property setters raise the flag for any value assigned. There is no
 * constructor default, so nothing beyond the bare element is written until a property is set.
 */
namespace AlneTia.Data.Exchange.RequestBidPage
{
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="requestAnonymousBidsDocumentPage")]
    public class requestAnonymousBidsDocumentPage {
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="secure", DataType="boolean")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __secure;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __secureSpecified;
        
        /// <summary>
        /// Owner and Buyer are separate flags with no rule linking them; either, both or neither
        /// may be written.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Owner", DataType="boolean")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __Owner;
        
        /// <summary>
        /// For example, after only Owner = true the element carries an Owner attribute of true, no
        /// Buyer or secure attribute, and no text.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __OwnerSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Buyer", DataType="boolean")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __Buyer;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __BuyerSpecified;

        /// <summary>
        /// Hidden from the serializer; the text is written and read through the Value property so
        /// that ValueSpecified is honoured.
        /// </summary>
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
        /// Like the other setters, assigning false still writes Owner as false rather than omitting
        /// it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Owner {
            get {
                return this.__Owner;
            }
            set {
                this.__Owner = value;
                this.__OwnerSpecified = true;
            }
        }

        /// <summary>
        /// Setting Buyer raises only __BuyerSpecified; Owner keeps whatever state it had.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Buyer {
            get {
                return this.__Buyer;
            }
            set {
                this.__Buyer = value;
                this.__BuyerSpecified = true;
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
