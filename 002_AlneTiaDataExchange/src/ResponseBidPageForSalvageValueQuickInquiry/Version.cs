/*
 * Holds a three-part version number written as the VersionMajor, VersionMinor and VersionRevision
 * integer attributes of a Version element. Each part has a Specified flag that XmlSerializer
 * checks before writing it; the setters and the constructor set these flags to true, and nothing
 * in this class clears them, so all three attributes are written.
 */
namespace AlneTia.Data.Exchange.ResponseBidPageForSalvageValueQuickInquiry
{
	using System.Xml.Serialization;
	using System.ComponentModel;
	using System;
	
	[SerializableAttribute()]
	[XmlTypeAttribute(TypeName="Version")]
	[XmlRootAttribute()]
	public  class Version {
		
		/// <summary>
		/// An int field starts at 0, so a Version created on its own writes 0.0.0; the response
		/// root's constructor sets 1.2.0.
		/// </summary>
		[XmlAttributeAttribute(AttributeName = "VersionMajor" ,Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="int")]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public int __VersionMajor;
		
		[XmlAttributeAttribute(AttributeName = "VersionMinor" ,Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="int")]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public int __VersionMinor;
		
		[XmlAttributeAttribute(AttributeName = "VersionRevision" ,Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="int")]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public int __VersionRevision;
		
		/// <summary>
		/// Setting the value through the property also raises the Specified flag, which writing
		/// straight to the field does not.
		/// </summary>
		[XmlIgnoreAttribute()]
		public int VersionMajor {
			get {
				return this.__VersionMajor;
			}
			set {
				this.__VersionMajor = value;
				this.__VersionMajorSpecified = true;
			}
		}
		
		[XmlIgnoreAttribute()]
		public int VersionMinor {
			get {
				return this.__VersionMinor;
			}
			set {
				this.__VersionMinor = value;
				this.__VersionMinorSpecified = true;
			}
		}
		
		[XmlIgnoreAttribute()]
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
		/// XmlSerializer pairs this bool with __VersionMajor by name and writes the attribute only
		/// while it is true.
		/// </summary>
		[XmlIgnoreAttribute()]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public bool __VersionMajorSpecified = true;
		
		[XmlIgnoreAttribute()]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public bool __VersionMinorSpecified = true;
		
		[XmlIgnoreAttribute()]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public bool __VersionRevisionSpecified = true;
		
		/// <summary>
		/// The flags are already true from their initializers; setting them again here leaves them
		/// true whichever way the object was created.
		/// </summary>
		public Version() {
			this.__VersionMajorSpecified = true;
			;
			this.__VersionMinorSpecified = true;
			;
			this.__VersionRevisionSpecified = true;
			;
		}
	}
}
