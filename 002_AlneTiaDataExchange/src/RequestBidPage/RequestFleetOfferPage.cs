/*
 * Maps requestFleetOfferPage to an XML element whose text is a boolean Value and which carries
 * optional secure and anonymous boolean attributes. Each property setter marks the matching
 * Specified flag, so XmlSerializer writes that part only after it has been assigned.
 */
namespace AlneTia.Data.Exchange.RequestBidPage
{

	/// <remarks/>
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="requestFleetOfferPage")]
	[System.SerializableAttribute()]
	public class requestFleetOfferPage {
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute("secure", DataType="boolean")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __secure;
		
		/// <remarks/>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool __secureSpecified;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute("anonymous", DataType="boolean")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __anonymous;
		
		/// <remarks/>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool __anonymousSpecified;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool __Value;
		
		/// <remarks/>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool ValueSpecified;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool secure {
			get {
				return (bool)this.__secure;
			}
			// __secureSpecified starts false, so the secure attribute is left out until this
			// setter runs, even if it would read false. The anonymous setter below follows the
			// same rule.
			set {
				this.__secure = value;
				this.__secureSpecified = true;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool anonymous {
			get {
				return (bool)this.__anonymous;
			}
			set {
				this.__anonymous = value;
				this.__anonymousSpecified = true;
			}
		}
		
		/// <remarks/>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlTextAttribute(DataType="boolean")]
		public bool Value {
			get {
				return (bool)this.__Value;
			}
			// The Value property, not __Value, is mapped as element text. ValueSpecified pairs
			// with it by XmlSerializer's Specified naming rule, so the text is written only after
			// Value is assigned.
			set {
				this.__Value = value;
				this.ValueSpecified = true;
			}
		}
	}
}
