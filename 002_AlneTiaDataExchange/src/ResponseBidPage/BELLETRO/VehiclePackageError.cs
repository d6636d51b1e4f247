/*
 * Carries one error message in a Text attribute for XmlSerializer, through the __Text field; the
 * Text property wraps that field for code.
 */
namespace AlneTia.Data.Exchange.ResponseBidPage.BELLETRO {
    using System.Xml.Serialization;
    
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="VehiclePackageError")]
    public class VehiclePackageError {
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Text", DataType="string")]
        public string __Text;
        
        [System.Xml.Serialization.XmlIgnore()]
        public string Text {
            get {
                return this.__Text;
            }
            set {
                this.__Text = value;
            }
        }
        
        public VehiclePackageError() {
            // Empty rather than null, so a new error still writes an empty Text attribute; a null
            // Text drops the attribute.
            this.Text = string.Empty;
        }
    }
}
