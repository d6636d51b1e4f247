/*
 * Text value with an optional integer Pos attribute, mapped by XmlSerializer onto a Name element.
 * The serializer works on the double-underscore fields; the properties are excluded from XML and
 * wrap them.
 */
namespace AlneTia.Data.Exchange.ResponseBidPage.BELLETRO {
    using System.Xml.Serialization;
    
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Name")]
    public class Name {
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Pos", DataType="int")]
        public int __Pos;
        
        /// <summary>
        /// Paired with __Pos by name; while false the Pos attribute is omitted, so 0 and no
        /// position stay distinct.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __PosSpecified;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlTextAttribute(DataType="string")]
        public string __Value;
        
        [System.Xml.Serialization.XmlIgnore()]
        public int Pos {
            get {
                return this.__Pos;
            }
            set {
                // Any assignment, including 0, marks Pos as present.
                this.__Pos = value;
                this.__PosSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public string Value {
            get {
                return this.__Value;
            }
            set {
                // Stored as given; a null value writes no text.
                this.__Value = value;
            }
        }
        
        public Name() {
            // Pos stays unspecified until it is assigned or read, so an absent Pos is not written
            // as 0.
            this.__PosSpecified = false;
        }
    }
}
