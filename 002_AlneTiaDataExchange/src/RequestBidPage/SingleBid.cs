/*
 * Maps a SingleBid element holding two string child elements, BidderID and BidID, for
 * XmlSerializer. The serializer reads and writes the double-underscore fields. The public
 * properties are excluded from XML and only forward to those fields, so code can use either with
 * the same effect.
 */
namespace AlneTia.Data.Exchange.RequestBidPage
{
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="SingleBid")]
    public class SingleBid {
        
        /// <summary>
        /// Because IsNullable is false, a null value leaves the BidderID element out instead of
        /// writing an xsi:nil element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="BidderID", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __BidderID;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="BidID", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __BidID;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string BidderID
        {
            get
            {
                return this.__BidderID;
            }
            set
            {
                this.__BidderID = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string BidID
        {
            get
            {
                return this.__BidID;
            }
            set
            {
                this.__BidID = value;
            }
        }
    }
}
