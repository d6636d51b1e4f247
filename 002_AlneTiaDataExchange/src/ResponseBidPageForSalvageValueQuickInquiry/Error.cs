/*
 * Holds one error message that XML serialization writes as the unqualified Text attribute of an
 * Error element; the Text property only forwards to the public field.
 */
namespace AlneTia.Data.Exchange.ResponseBidPageForSalvageValueQuickInquiry
{
	using System.Xml.Serialization;
	using System.ComponentModel;
	using System;
	
	[SerializableAttribute()]
	[XmlTypeAttribute(TypeName="Error")]
	[XmlRootAttribute()]
	public  class Error {
		
		[XmlAttributeAttribute(AttributeName = "Text" ,Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public string __Text;
		
		[XmlIgnoreAttribute()]
		public string Text {
			get {
				return this.__Text;
			}
			set {
				this.__Text = value;
			}
		}
		
		public Error() {
			// An empty string still writes Text="", whereas null would leave the attribute out.
			this.Text = string.Empty;
			;
		}
	}
}
