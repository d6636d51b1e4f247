/*
 * Maps a VehiclePackageStatus element that holds a numeric code and a text as attributes, a
 * VehiclePackageErrors child and free text content. The code follows XmlSerializer's Specified
 * convention through __VehiclePackageCodeSpecified. That flag starts true and each write through
 * the property sets it true again, so the code attribute is written unless the flag is cleared by
 * hand. The errors child is created on the first read of its property.
 */
namespace AlneTia.Data.Exchange.ResponseVehiclePackageData {
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="VehiclePackageStatus")]
    public partial class VehiclePackageStatus {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="VehiclePackageCode", DataType="int")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __VehiclePackageCode;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="VehiclePackageText", DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __VehiclePackageText;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("VehiclePackageErrors", typeof(VehiclePackageErrors), IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public VehiclePackageErrors __VehiclePackageErrors;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute(DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Value;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __VehiclePackageCodeSpecified = true;

        /// <remarks/>
        public VehiclePackageStatus() {
            // Going through the property rather than the field also sets the Specified flag, so a
            // new status writes VehiclePackageCode="0" by default.
            this.VehiclePackageCode = ((int)(0));
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public int VehiclePackageCode {
            get {
                return this.__VehiclePackageCode;
            }
            // Any assignment, including 0, marks the code present; no setter path hides it.
            set {
                this.__VehiclePackageCode = value;
                this.__VehiclePackageCodeSpecified = true;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public string VehiclePackageText {
            get {
                return this.__VehiclePackageText;
            }
            set {
                this.__VehiclePackageText = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public VehiclePackageErrors VehiclePackageErrors {
            // Reading this property, even only to check Count, stores an empty
            // VehiclePackageErrors in the field, and the serializer then writes a
            // VehiclePackageErrors element even with no errors in it; leave it unread to keep the
            // element out.
            get {
                if ((this.__VehiclePackageErrors == null)) {
                    this.__VehiclePackageErrors = new VehiclePackageErrors();
                }
                return this.__VehiclePackageErrors;
            }
            set {
                this.__VehiclePackageErrors = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public string Value {
            get {
                return this.__Value;
            }
            set {
                this.__Value = value;
            }
        }
    }
}
