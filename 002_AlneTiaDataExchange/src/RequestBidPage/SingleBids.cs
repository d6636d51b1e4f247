/*
 * Maps a SingleBids element for XmlSerializer: an optional tillRank integer plus SingleBid
 * children held in a SingleBidCollection. The fields carry the XML mapping. The properties are
 * hidden from XML: the tillRank setter records that the value was set, and the collection getter
 * creates the collection on first read so callers can add to it without a null check.
 */
namespace AlneTia.Data.Exchange.RequestBidPage
{
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="SingleBids")]
    public class SingleBids {
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="tillRank", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __tillRank;

        /// <summary>
        /// The serializer pairs this flag with __tillRank by its name, and tillRank is not written
        /// while the flag is false. A value of 0 is therefore emitted only after the tillRank
        /// setter has run, not from the field default.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __tillRankSpecified;

        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(SingleBid), ElementName="SingleBid", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public SingleBidCollection __SingleBidCollection;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int tillRank {
            get {
                return this.__tillRank;
            }
            set {
                this.__tillRank = value;
                this.__tillRankSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public SingleBidCollection SingleBidCollection
        {
            get
            {
                // Reading the property stores a new empty collection, so the field stays non-null
                // until a caller assigns null.
                if (this.__SingleBidCollection == null)
                {
                    this.__SingleBidCollection = new SingleBidCollection();
                }
                return this.__SingleBidCollection;
            }
            set
            {
                this.__SingleBidCollection = value;
            }
        }
    }
}
