/*
 * Maps a createBidDocumentsForOwner element: boolean text with optional secure and forRank
 * attributes. XmlSerializer writes each of the three only while its Specified flag is true, and
 * the property setters raise those flags. There is no constructor default, so a new instance
 * writes neither attribute nor text.
 */
namespace AlneTia.Data.Exchange.RequestBidPage
{
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="createBidDocumentsForOwner")]
    public class createBidDocumentsForOwner {
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="secure", DataType="boolean")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __secure;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __secureSpecified;

        /// <summary>
        /// Integer rank attribute with no range check. The default 0 is not written, whereas
        /// setting forRank = 0 through the property writes forRank as 0.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="forRank", DataType="int")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __forRank;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __forRankSpecified;
        
        /// <summary>
        /// Storage for the element text; the serializer ignores it and goes through the Value
        /// property instead.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __Value;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool ValueSpecified;

        /// <summary>
        /// Starts false and unspecified, so secure is absent from the XML until it is assigned
        /// here.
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int forRank {
            get {
                return this.__forRank;
            }
            set {
                this.__forRank = value;
                this.__forRankSpecified = true;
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
