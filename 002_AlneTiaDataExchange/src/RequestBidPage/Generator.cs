/*
 * Holds the GeneratorProgram and GeneratorVersion strings, which are written as qualified child
 * elements of a Generator element. The properties pass straight through to the mapped fields.
 * Neither field has a default, so a value left null is omitted from the XML rather than written
 * empty.
 */
namespace AlneTia.Data.Exchange.RequestBidPage {
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Generator")]
    public partial class Generator {
        /// <summary>
        /// The field is public so XmlSerializer can map it, while code uses the GeneratorProgram
        /// property, which reads and writes this same field.
        /// </summary>
        [XmlElementAttribute(ElementName="GeneratorProgram", IsNullable=false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __GeneratorProgram;

        [XmlElementAttribute(ElementName="GeneratorVersion", IsNullable=false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __GeneratorVersion;


        [System.Xml.Serialization.XmlIgnore()]
        public string GeneratorProgram {
            get {
                return this.__GeneratorProgram;
            }
            set {
                this.__GeneratorProgram = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string GeneratorVersion {
            get {
                return this.__GeneratorVersion;
            }
            set {
                this.__GeneratorVersion = value;
            }
        }
    }
}
