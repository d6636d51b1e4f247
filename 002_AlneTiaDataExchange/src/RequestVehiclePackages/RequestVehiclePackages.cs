/*
 * Root of the RequestVehiclePackages XML document, marked obsolete in favour of
 * VehiclePackageDataRequest. Each child is held in a public double-underscore field that
 * XmlSerializer reads and writes, while the same-named properties, excluded from XML, are the API
 * for code. The object getters create an empty child on first read, so reading a property makes
 * that element appear in output. Debug pairs with a Specified flag.
 */
namespace AlneTia.Data.Exchange.RequestVehiclePackages {
    using System.Xml.Serialization;
    
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="RequestVehiclePackages", IsNullable=false)]
    [System.Obsolete("Use VehiclePackageDataRequest")]
    public class RequestVehiclePackages {
        
        /// <summary>
        /// Fields serialize in declaration order, so Version, Header, VehiclePackages, Debug is the
        /// element order in output; null object fields are omitted because IsNullable is false.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Version), ElementName="Version", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Version __Version;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Header), ElementName="Header", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Header __Header;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(VehiclePackages), ElementName="VehiclePackages", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public VehiclePackages __VehiclePackages;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Debug", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean")]
        public bool __Debug;
        
        /// <summary>
        /// XmlSerializer pairs this flag with __Debug by name and writes the Debug element only
        /// while it is true.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __DebugSpecified;
        
        [System.Xml.Serialization.XmlIgnore()]
        public Version Version {
            get {
                // A null field, including one set to null through the setter, is replaced by a new
                // empty Version on the next read.
                if (this.__Version == null) {
                    this.__Version = new Version();
                }
                return this.__Version;
            }
            set {
                this.__Version = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public Header Header {
            get {
                if (this.__Header == null) {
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
                if (this.__VehiclePackages == null) {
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
            // Any assignment, even false, marks Debug as present for serialization.
            set {
                this.__Debug = value;
                this.__DebugSpecified = true;
            }
        }
        
        public RequestVehiclePackages() {
            // Going through the property sets __DebugSpecified, so a new request writes a Debug
            // element with false unless the flag is cleared.
            this.Debug = false;
        }
    }
}
