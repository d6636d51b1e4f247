/*
 * Holds a country and a postal code, written as the qualified LocationCountry and LocationPostCode
 * child elements, and Vehicle embeds it as its Location element. Both are plain strings with no
 * defaults or checks, so either one left null is simply omitted from the XML. The empty XmlRoot
 * lets Location also serialize as a root element named after the class.
 */
namespace AlneTia.Data.Exchange.RequestBidPageForSalvageValueQuickInquiry {
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Location")]
    [XmlRootAttribute()]
    public partial class Location {
        [XmlElementAttribute(ElementName="LocationCountry", IsNullable=false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __LocationCountry;

        [XmlElementAttribute(ElementName="LocationPostCode", IsNullable=false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __LocationPostCode;


        [System.Xml.Serialization.XmlIgnore()]
        public string LocationCountry {
            get {
                return this.__LocationCountry;
            }
            set {
                this.__LocationCountry = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string LocationPostCode {
            get {
                return this.__LocationPostCode;
            }
            set {
                this.__LocationPostCode = value;
            }
        }
    }
}
