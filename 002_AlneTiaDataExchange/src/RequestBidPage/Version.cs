/*
 * Holds the three integer parts of a document version, which XmlSerializer writes as the
 * VersionMajor, VersionMinor and VersionRevision attributes of the Version element. Each part has
 * a Specified flag that XmlSerializer checks by naming convention. The constructor turns all three
 * flags on and each setter turns its own on, so a new Version writes all three attributes even
 * when they are 0. DocumentRequest sets the parts to 1, 2 and 5.
 */
namespace AlneTia.Data.Exchange.RequestBidPage {
    using System.ComponentModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Version")]
    public partial class Version {
        [XmlAttributeAttribute(AttributeName="VersionMajor", DataType="int")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __VersionMajor;

        /// <summary>
        /// Clearing this flag directly is the only way to drop the VersionMajor attribute from the
        /// output, because no member here sets it to false.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __VersionMajorSpecified;

        [XmlAttributeAttribute(AttributeName="VersionMinor", DataType="int")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __VersionMinor;

        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __VersionMinorSpecified;

        [XmlAttributeAttribute(AttributeName="VersionRevision", DataType="int")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __VersionRevision;

        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __VersionRevisionSpecified;


        [System.Xml.Serialization.XmlIgnore()]
        public int VersionMajor {
            get {
                return this.__VersionMajor;
            }
            set {
                this.__VersionMajor = value;
                this.__VersionMajorSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public int VersionMinor {
            get {
                return this.__VersionMinor;
            }
            set {
                this.__VersionMinor = value;
                this.__VersionMinorSpecified = true;
            }
        }

        public Version() {
            // Bool fields default to false, so without these assignments an untouched Version
            // would serialize with no attributes at all.
            this.__VersionMajorSpecified = true;
            this.__VersionMinorSpecified = true;
            this.__VersionRevisionSpecified = true;
        }

        [System.Xml.Serialization.XmlIgnore()]
        public int VersionRevision {
            get {
                return this.__VersionRevision;
            }
            set {
                this.__VersionRevision = value;
                this.__VersionRevisionSpecified = true;
            }
        }
    }
}
