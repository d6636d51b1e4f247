/*
 * Forms the root element of the response document, holding a Version, a Header and a
 * VehiclePackages block as child elements. The properties create each child the first time it is
 * read, while the serializer reads only the fields, so a child that was never touched is left out
 * of the output. The constructor fills in the version, so every new instance starts as version
 * 1.2.0.
 */
namespace AlneTia.Data.Exchange.ResponseBidPageForSalvageValueQuickInquiry
{
	using System.Xml.Serialization;
	using System.ComponentModel;
	using System;
	
	/// <summary>
	/// IsNullable false on the root means a null instance is not written as an xsi:nil root
	/// element.
	/// </summary>
	[XmlRootAttribute(ElementName="ResponseBidPageForSalvageValueQuickInquiry", IsNullable=false)]
	[SerializableAttribute()]
	public  class ResponseBidPageForSalvageValueQuickInquiry {
		
		[XmlElementAttribute(Type=typeof( Version ), ElementName="Version", IsNullable= false,
			 Form= System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public Version __Version;
		
		[XmlElementAttribute(Type=typeof( Header ), ElementName="Header", IsNullable= false,
			 Form= System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public Header __Header;
		
		[XmlElementAttribute(Type=typeof( VehiclePackages ), ElementName="VehiclePackages", IsNullable= false,
			 Form= System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public VehiclePackages __VehiclePackages;
		
		[XmlIgnoreAttribute()]
		public Version Version {
			get {
				if ((this.__Version == null)) {
					this.__Version = new Version();
				}
				return this.__Version;
			}
			set {
				this.__Version = value;
			}
		}
		
		[XmlIgnoreAttribute()]
		public Header Header {
			get {
				// Reading Header creates it, and it then brings its own construction time into the
				// output, even if nothing else is set.
				if ((this.__Header == null)) {
					this.__Header = new Header();
				}
				return this.__Header;
			}
			set {
				this.__Header = value;
			}
		}
		
		[XmlIgnoreAttribute()]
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
		
		public ResponseBidPageForSalvageValueQuickInquiry() {
			// Goes through the Version property, which creates the Version object here.
			// Deserialization runs this constructor before reading, so 1.2.0 stays only when the
			// incoming document has no Version element of its own.
			this.Version.VersionMajor = 1;
			this.Version.VersionMinor = 2;
			this.Version.VersionRevision = 0;
			;
		}
	}
}
