/*
 * Builds the root request element RequestVehiclePackageDataList, whose children are a Version, a
 * Header, a Selection and a Debug flag. Child objects are created on first access through their
 * properties, so the constructor's writes to Version bring a Version into being and fill it with
 * 0.0.1. Header and Selection stay null, and so absent from the XML, until their properties are
 * read or assigned. The class carries an Obsolete attribute whose message points callers to
 * RequestVehiclePackageList.
 */
namespace AlneTia.Data.Exchange.RequestVehiclePackageDataList
{
	using System;
	using System.Xml.Serialization;
	using System.ComponentModel;

    [Serializable]
    [XmlRoot(ElementName="RequestVehiclePackageDataList",IsNullable=false)]
    [Obsolete("Dieser Klasse ist für den alten Webdienst und sollte nicht mehr verwendet werden.Verwenden Sie statt dessen die Klasse RequestVehiclePackageList")]
	public class RequestVehiclePackageDataList 
	{
        [XmlElement(Type=typeof(Version),ElementName="Version",IsNullable=false,Form=System.Xml.Schema.XmlSchemaForm.Qualified)] [EditorBrowsable(EditorBrowsableState.Advanced)]
		public Version __Version;
        [XmlElement(Type=typeof(Header),ElementName="Header",IsNullable=false,Form=System.Xml.Schema.XmlSchemaForm.Qualified)] [EditorBrowsable(EditorBrowsableState.Advanced)]
		public Header __Header;
        [XmlElement(Type=typeof(Selection),ElementName="Selection",IsNullable=false,Form=System.Xml.Schema.XmlSchemaForm.Qualified)] [EditorBrowsable(EditorBrowsableState.Advanced)]
		public Selection __Selection;
		[XmlElement(ElementName="Debug",IsNullable=false,Form=System.Xml.Schema.XmlSchemaForm.Qualified,DataType="boolean")] [EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __Debug;
		/// <summary>
		/// Paired by name with __Debug; while it is false, the serializer writes no Debug element.
		/// </summary>
		[XmlIgnore] [EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __DebugSpecified;

        public RequestVehiclePackageDataList()
        {
            // Assigning through the property rather than the field sets __DebugSpecified, so a new
            // request contains a Debug element with the value false.
            this.Debug = false;
            this.Version.VersionMajor = 0;
            this.Version.VersionMinor = 0;
            this.Version.VersionRevision = 1;
        }

        [XmlIgnore]
        public Version Version 
        { 
            get
            {
                if (this.__Version == null)
                {
                    this.__Version = new Version();
                }
                return this.__Version; 
            }

            set
            {
                this.__Version = value;
            }
        }


        [XmlIgnore]
        public Header Header 
        { 
            get
            {
                if (this.__Header == null)
                {
                    this.__Header = new Header();
                }
                return this.__Header; 
            }

            set
            {
                this.__Header = value;
            }
        }


        [XmlIgnore]
        public Selection Selection 
        { 
            get
            {
                if (this.__Selection == null)
                {
                    this.__Selection = new Selection();
                }
                return this.__Selection; 
            }

            set
            {
                this.__Selection = value;
            }
        }


        [XmlIgnore]
        public bool Debug 
        { 
            get
            {
                return this.__Debug; 
            }

            set
            {
                this.__Debug = value;
                this.__DebugSpecified = true;
            }
        }
    }
}
