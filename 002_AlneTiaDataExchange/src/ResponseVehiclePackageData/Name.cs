/*
 * Maps a Name element whose text content is the name itself and whose Pos attribute is written
 * only when set. XmlSerializer's Specified convention pairs __Pos with __PosSpecified; the flag
 * starts false, so a new Name writes no Pos attribute until the Pos setter turns it on.
 */
namespace AlneTia.Data.Exchange.ResponseVehiclePackageData {
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Name")]
    public partial class Name {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("Pos")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Pos __Pos;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute(DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Value;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __PosSpecified = false;

        /// <remarks/>
        public Name() {
            // The constructor sets the flag to false again, even though its field initializer
            // already does so.
            this.__PosSpecified = false;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public Pos Pos {
            get {
                return this.__Pos;
            }
            // Setting Pos, even to its default value, marks it present; hiding it again means
            // setting __PosSpecified back to false directly.
            set {
                this.__Pos = value;
                this.__PosSpecified = true;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public string Value {
            // Carried as the element's character content through XmlText, not as a child element.
            get {
                return this.__Value;
            }
            set {
                this.__Value = value;
            }
        }
    }
}
