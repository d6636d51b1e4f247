/*
 * Carries a numeric Code and a Text as attributes of a Status element, and Errors and Log blocks
 * as child elements. The Errors and Log properties create their objects when first read, and the
 * serializer writes only fields that are not null, so these blocks appear in the output once they
 * have been touched or filled by deserialization. Code is always written; Text is written only
 * when it is not null.
 */
namespace AlneTia.Data.Exchange.ResponseBidPageForSalvageValueQuickInquiry
{
	using System.Xml.Serialization;
	using System.ComponentModel;
	using System;
	
	[SerializableAttribute()]
	[XmlTypeAttribute(TypeName="Status")]
	[XmlRootAttribute()]
	public  class Status {
		
		/// <summary>
		/// Serialized as an xs:int attribute; a new Status holds 0, set by the constructor.
		/// </summary>
		[XmlAttributeAttribute(AttributeName = "Code" ,Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="int")]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public int __Code;
		
		/// <summary>
		/// No default is set, so Text starts as null and then writes no attribute.
		/// </summary>
		[XmlAttributeAttribute(AttributeName = "Text" ,Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public string __Text;
		
		[XmlElementAttribute(Type=typeof( Errors ), ElementName="Errors", IsNullable= false,
			 Form= System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public Errors __Errors;
		
		[XmlElementAttribute(Type=typeof( Log ), ElementName="Log", IsNullable= false,
			 Form= System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public Log __Log;
		
		[XmlIgnoreAttribute()]
		public int Code {
			get {
				return this.__Code;
			}
			set {
				this.__Code = value;
				this.__CodeSpecified = true;
			}
		}
		
		[XmlIgnoreAttribute()]
		public string Text {
			get {
				return this.__Text;
			}
			set {
				this.__Text = value;
			}
		}
		
		[XmlIgnoreAttribute()]
		public Errors Errors {
			get {
				// Created when first read, so callers can add to Status.Errors at once; the empty
				// Errors element it brings is serialized from then on.
				if ((this.__Errors == null)) {
					this.__Errors = new Errors();
				}
				return this.__Errors;
			}
			set {
				this.__Errors = value;
			}
		}
		
		[XmlIgnoreAttribute()]
		public Log Log {
			get {
				// Created when first read, in the same way as Errors, so reading Log is enough to
				// make an empty Log element appear in the output.
				if ((this.__Log == null)) {
					this.__Log = new Log();
				}
				return this.__Log;
			}
			set {
				this.__Log = value;
			}
		}

		/// <summary>
		/// Serves as the Specified switch XmlSerializer checks for __Code; it starts true and only
		/// the Code setter touches it, so the Code attribute is written even when it is 0.
		/// </summary>
		[XmlIgnoreAttribute()]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public bool __CodeSpecified = true;
		
		public Status() {
			// Goes through the property, so the Specified flag is set as well as the value.
			this.Code = 0;
			;
		}
	}
}
