/*
 * Models the root RequestBidPage XML document for XmlSerializer. Public double-underscore fields
 * carry the element mappings, and same-named XmlIgnore properties wrap them for code. The
 * constructor stamps version 1.2.5 and an explicit Debug value, so a fresh request already
 * serializes a Version element and a Debug element. Header and VehiclePackages stay null until
 * they are first read through their properties, and a null field marked IsNullable false is left
 * out of the output.
 */
namespace AlneTia.Data.Exchange.RequestBidPage {
    using System.ComponentModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [System.Serializable()]
    [XmlRootAttribute("RequestBidPage")]
    public partial class DocumentRequest {
        [XmlElementAttribute(Type=typeof(Version), ElementName="Version", IsNullable=false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Version __Version;

        [XmlElementAttribute(Type=typeof(Header), ElementName="Header", IsNullable=false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Header __Header;

        [XmlElementAttribute(Type=typeof(VehiclePackages), ElementName="VehiclePackages", IsNullable=false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public VehiclePackages __VehiclePackages;

        [XmlElementAttribute(ElementName="Debug", IsNullable=false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __Debug;

        /// <summary>
        /// XmlSerializer pairs this with __Debug by its Specified naming rule, and while it is
        /// false the Debug element is not written. Only the Debug setter turns it on.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __DebugSpecified;


        [System.Xml.Serialization.XmlIgnore()]
        public Version Version {
            get {
                // Lazy creation means the property never returns null, but the field the
                // serializer sees is filled only once the property is read.
                if ((this.__Version == null)) {
                    this.__Version = new Version();
                }
                return this.__Version;
            }
            set {
                this.__Version = value;
            }
        }

        public DocumentRequest() {
            // Each assignment goes through the lazily created Version, whose constructor and
            // setters mark all three attributes as specified.
            this.Version.VersionMajor = 1;
            this.Version.VersionMinor = 2;
            this.Version.VersionRevision = 5;
            // Assigning false still matters: the setter sets __DebugSpecified, so the output
            // carries an explicit false instead of having no Debug element.
            this.Debug = false;
        }

        [System.Xml.Serialization.XmlIgnore()]
        public Header Header {
            get {
                if ((this.__Header == null)) {
                    this.__Header = new Header();
                }
                return this.__Header;
            }
            set {
                this.__Header = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public VehiclePackages VehiclePackages {
            get {
                if ((this.__VehiclePackages == null)) {
                    this.__VehiclePackages = new VehiclePackages();
                }
                return this.__VehiclePackages;
            }
            set {
                this.__VehiclePackages = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool Debug {
            get {
                return this.__Debug;
            }
            set {
                this.__Debug = value;
                this.__DebugSpecified = true;
            }
        }
    }
}
