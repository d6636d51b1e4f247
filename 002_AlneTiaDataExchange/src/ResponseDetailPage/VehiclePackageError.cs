/*
 * Holds one error message for a vehicle package, written as the unqualified Text attribute of a
 * VehiclePackageError element; the Text property only forwards to the public field.
 */
namespace AlneTia.Data.Exchange.ResponseDetailPage
{
	using System.Xml.Serialization;
	using System.ComponentModel;
	using System;
	
	[SerializableAttribute()]
	[XmlTypeAttribute(TypeName="VehiclePackageError")]
	[XmlRootAttribute()]
	public  class VehiclePackageError {
		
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
		
		public VehiclePackageError() {
			// An empty string still writes Text="", whereas null would leave the attribute out.
			this.Text = string.Empty;
			;
		}
	}
}
