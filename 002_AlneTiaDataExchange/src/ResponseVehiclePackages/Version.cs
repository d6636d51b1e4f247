/*
 * Maps a Version element with three integer attributes, major, minor and revision, each written
 * only while its matching __...Specified flag is true.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace AlneTia.Data.Exchange.ResponseVehiclePackages{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Version")]
    [System.Xml.Serialization.XmlRootAttribute()]
    public class Version
    {

        /// <summary>
        /// An int attribute cannot be null, so the paired Specified flag, found by its name, alone
        /// decides whether the attribute appears.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="VersionMajor", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="int")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __VersionMajor;

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="VersionMinor", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="int")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __VersionMinor;

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="VersionRevision", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="int")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __VersionRevision;

        /// <summary>
        /// Any set marks the part as specified again, so a cleared attribute returns to the output
        /// once a value is assigned.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int VersionMajor { 
            get {
                return this.__VersionMajor;
            }
            set {
                this.__VersionMajor = value;
                this.__VersionMajorSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int VersionMinor {
            get {
                return this.__VersionMinor;
            }
            set
            {
                this.__VersionMinor = value;
                this.__VersionMinorSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int VersionRevision {
            get {
                return this.__VersionRevision;
            }
            set {
                this.__VersionRevision = value;
                this.__VersionRevisionSpecified = true;
            }
        }

        /// <summary>
        /// All three flags start true, so a new Version writes 0 for every part until values are
        /// set. Clearing one flag, such as __VersionRevisionSpecified, drops just that attribute.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __VersionMajorSpecified = true;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __VersionMinorSpecified = true;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __VersionRevisionSpecified = true;

        /// <summary>
        /// Sets each flag to true, the same value its initializer already gives, so every part
        /// starts out marked for output.
        /// </summary>
        public Version() {
            this.__VersionMajorSpecified = true;
            this.__VersionMinorSpecified = true;
            this.__VersionRevisionSpecified = true;
        }
    }
    #pragma warning restore 1591
}
