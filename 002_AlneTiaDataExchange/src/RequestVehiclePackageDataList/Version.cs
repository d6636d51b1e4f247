/*
 * Holds a three-part version number that the serializer writes as the VersionMajor, VersionMinor
 * and VersionRevision attributes of its element, with no namespace prefix. Each attribute has a
 * Specified flag; the constructor sets all three, and the setters keep them set. As a result the
 * attributes are written even when they are zero. For example, the request root's constructor
 * assigns 0, 0 and 1, which produces VersionMajor="0" VersionMinor="0" VersionRevision="1".
 */
namespace AlneTia.Data.Exchange.RequestVehiclePackageDataList
{
	using System;
	using System.Xml.Serialization;
	using System.ComponentModel;

    [Serializable]
    [XmlType(TypeName="Version")]
    [XmlRoot]
	public class Version 
	{
		[XmlAttribute(AttributeName="VersionMajor",Form=System.Xml.Schema.XmlSchemaForm.Unqualified,DataType="int")] [EditorBrowsable(EditorBrowsableState.Advanced)]
		public int __VersionMajor;
		[XmlIgnore] [EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __VersionMajorSpecified;
		[XmlAttribute(AttributeName="VersionMinor",Form=System.Xml.Schema.XmlSchemaForm.Unqualified,DataType="int")] [EditorBrowsable(EditorBrowsableState.Advanced)]
		public int __VersionMinor;
		[XmlIgnore] [EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __VersionMinorSpecified;
		[XmlAttribute(AttributeName="VersionRevision",Form=System.Xml.Schema.XmlSchemaForm.Unqualified,DataType="int")] [EditorBrowsable(EditorBrowsableState.Advanced)]
		public int __VersionRevision;
		[XmlIgnore] [EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __VersionRevisionSpecified;

        /// <summary>
        /// If these flags were false, the serializer would drop the attributes, so a default of 0
        /// would not appear in the XML.
        /// </summary>
        public Version()
        {
            this.__VersionMajorSpecified = true;
            this.__VersionMinorSpecified = true;
            this.__VersionRevisionSpecified = true;
        }

        [XmlIgnore]
        public int VersionMajor 
        { 
            get
            {
                return this.__VersionMajor; 
            }

            set
            {
                this.__VersionMajor = value;
                this.__VersionMajorSpecified = true;
            }
        }


        [XmlIgnore]
        public int VersionMinor 
        { 
            get
            {
                return this.__VersionMinor; 
            }

            set
            {
                this.__VersionMinor = value;
                this.__VersionMinorSpecified = true;
            }
        }


        [XmlIgnore]
        public int VersionRevision 
        { 
            get
            {
                return this.__VersionRevision; 
            }

            set
            {
                this.__VersionRevision = value;
                this.__VersionRevisionSpecified = true;
            }
        }
	}
}
