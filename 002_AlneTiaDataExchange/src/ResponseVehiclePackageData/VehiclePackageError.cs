/*
 * Maps a VehiclePackageError element that carries its message only in a Text attribute.
 */
namespace AlneTia.Data.Exchange.ResponseVehiclePackageData {
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="VehiclePackageError")]
    public partial class VehiclePackageError {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Text", DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Text;

        /// <remarks/>
        public VehiclePackageError() {
            // Starting from an empty string rather than null means a new error writes a Text
            // attribute, empty if never set, because XmlSerializer omits null string attributes.
            this.Text = string.Empty;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public string Text {
            get {
                return this.__Text;
            }
            set {
                this.__Text = value;
            }
        }
    }
}
