/*
 * Carries two strings that XML serialization writes as GeneratorProgram and GeneratorVersion child
 * elements of a Generator element.
 */
namespace AlneTia.Data.Exchange.ResponseBidPageForSalvageValueQuickInquiry
{
	using System.Xml.Serialization;
	using System.ComponentModel;
	using System;
	
	[SerializableAttribute()]
	[XmlTypeAttribute(TypeName="Generator")]
	[XmlRootAttribute()]
	public  class Generator {
		
		/// <summary>
		/// There is no constructor, so this starts as null; because IsNullable is false, a null
		/// value leaves the element out instead of writing an xsi:nil marker.
		/// </summary>
		[XmlElementAttribute(ElementName="GeneratorProgram", IsNullable= false,
			 Form= System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public string __GeneratorProgram;
		
		[XmlElementAttribute(ElementName="GeneratorVersion", IsNullable= false,
			 Form= System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public string __GeneratorVersion;
		
		/// <summary>
		/// The property only forwards to the field; only the field is serialized, because the
		/// property is XmlIgnore.
		/// </summary>
		[XmlIgnoreAttribute()]
		public string GeneratorProgram {
			get {
				return this.__GeneratorProgram;
			}
			set {
				this.__GeneratorProgram = value;
			}
		}
		
		[XmlIgnoreAttribute()]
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
