/*
 * Status entry for a vehicle package in XML: a VehiclePackageCode int attribute, a
 * VehiclePackageText attribute, an optional VehiclePackageErrors child and free text.
 * XmlSerializer works on the double-underscore fields; the properties, excluded from XML, wrap
 * them. The code starts marked present because the constructor assigns 0 through the property, and
 * the errors child is created the first time it is read.
 */
namespace AlneTia.Data.Exchange.ResponseBidPage.BELLETRO {
    using System.Xml.Serialization;
    
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="VehiclePackageStatus")]
    public class VehiclePackageStatus {
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="VehiclePackageCode", DataType="int")]
        public int __VehiclePackageCode;
        
        /// <summary>
        /// Paired with __VehiclePackageCode by name; the attribute is written only while it is
        /// true, which the constructor ensures from the start.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __VehiclePackageCodeSpecified;
        
        /// <summary>
        /// No Specified flag: a null text omits the attribute, an empty string writes it empty.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="VehiclePackageText", DataType="string")]
        public string __VehiclePackageText;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(VehiclePackageErrors), ElementName="VehiclePackageErrors", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public VehiclePackageErrors __VehiclePackageErrors;
        
        /// <summary>
        /// Text content mixed with the VehiclePackageErrors child element; a null value writes no
        /// text.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlTextAttribute(DataType="string")]
        public string __Value;
        
        [System.Xml.Serialization.XmlIgnore()]
        public int VehiclePackageCode {
            get {
                return this.__VehiclePackageCode;
            }
            set {
                this.__VehiclePackageCode = value;
                this.__VehiclePackageCodeSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public string VehiclePackageText {
            get {
                return this.__VehiclePackageText;
            }
            set {
                this.__VehiclePackageText = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public VehiclePackageErrors VehiclePackageErrors {
            // Reading creates an empty VehiclePackageErrors and keeps it in the field, so the
            // child element appears in later output even if no error is added.
            get {
                if (this.__VehiclePackageErrors == null) {
                    this.__VehiclePackageErrors = new VehiclePackageErrors();
                }
                return this.__VehiclePackageErrors;
            }
            set {
                this.__VehiclePackageErrors = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public string Value {
            get {
                return this.__Value;
            }
            set {
                this.__Value = value;
            }
        }
        
        public VehiclePackageStatus() {
            // Goes through the property so __VehiclePackageCodeSpecified is set and a code of 0 is
            // written rather than dropped.
            this.VehiclePackageCode = 0;
        }
    }
}
