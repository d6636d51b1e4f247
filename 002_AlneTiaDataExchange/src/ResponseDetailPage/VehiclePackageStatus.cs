/*
 * Describes the status of one vehicle package: an integer code and a text written as attributes, a
 * VehiclePackageErrors child element, and a free Value string written as the element's own text
 * content. The properties forward to the double-underscore fields that the serializer reads;
 * VehiclePackageErrors is created when first read, and the code's Specified flag keeps the code
 * attribute in the output.
 */
namespace AlneTia.Data.Exchange.ResponseDetailPage
{
	using System.Xml.Serialization;
	using System.ComponentModel;
	using System;
	
	[SerializableAttribute()]
	[XmlTypeAttribute(TypeName="VehiclePackageStatus")]
	[XmlRootAttribute()]
	public  class VehiclePackageStatus {
		
		/// <summary>
		/// Serialized as an xs:int attribute; a new instance holds 0, set by the constructor.
		/// </summary>
		[XmlAttributeAttribute(AttributeName = "VehiclePackageCode" ,Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="int")]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public int __VehiclePackageCode;
		
		[XmlAttributeAttribute(AttributeName = "VehiclePackageText" ,Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public string __VehiclePackageText;
		
		[XmlElementAttribute(Type=typeof( VehiclePackageErrors ), ElementName="VehiclePackageErrors", IsNullable= false,
			 Form= System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public VehiclePackageErrors __VehiclePackageErrors;
		
		/// <summary>
		/// XmlText puts this string directly inside the VehiclePackageStatus element, next to any
		/// VehiclePackageErrors child, rather than in an element of its own; while it is null, no
		/// text is written.
		/// </summary>
		[XmlTextAttribute(DataType="string")]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public string __Value;
		
		[XmlIgnoreAttribute()]
		public int VehiclePackageCode {
			get {
				return this.__VehiclePackageCode;
			}
			set {
				this.__VehiclePackageCode = value;
				this.__VehiclePackageCodeSpecified = true;
			}
		}
		
		[XmlIgnoreAttribute()]
		public string VehiclePackageText {
			get {
				return this.__VehiclePackageText;
			}
			set {
				this.__VehiclePackageText = value;
			}
		}
		
		[XmlIgnoreAttribute()]
		public VehiclePackageErrors VehiclePackageErrors {
			get {
				// Created when first read, so callers can add errors at once; the empty
				// VehiclePackageErrors element it brings is serialized from then on.
				if ((this.__VehiclePackageErrors == null)) {
					this.__VehiclePackageErrors = new VehiclePackageErrors();
				}
				return this.__VehiclePackageErrors;
			}
			set {
				this.__VehiclePackageErrors = value;
			}
		}
		
		[XmlIgnoreAttribute()]
		public string Value {
			get {
				return this.__Value;
			}
			set {
				this.__Value = value;
			}
		}

		/// <summary>
		/// Serves as the Specified switch XmlSerializer checks for __VehiclePackageCode; it starts
		/// true and only the setter touches it, so the code attribute is written even when it is 0.
		/// </summary>
		[XmlIgnoreAttribute()]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public bool __VehiclePackageCodeSpecified = true;
		
		public VehiclePackageStatus() {
			// Goes through the property, so the Specified flag is set as well as the value.
			this.VehiclePackageCode = 0;
			;
		}
	}
}
