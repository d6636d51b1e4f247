/*
 * Maps the XML type UserData to a memberless class, so instances serialize with no content.
 */
namespace AlneTia.Data.Exchange.ResponseBidPage.BELLETRO {
    using System.Xml.Serialization;
    using System.Xml;
    
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="UserData")]
    public class UserData {
        
        public UserData() {
        }
    }
}
