/*
 * Selection is the XmlSerializer type for one selection entry of the vehicle package data list
 * request. It carries an Index attribute, start and end dates, a user id, a complete-group flag
 * and an input type. Public double-underscore fields hold the XML mapping and XmlIgnore properties
 * wrap them. Dates and the flag are written only once their Specified flag is true, which the
 * property setters or the serializer set.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace AlneTia.Data.Exchange.RequestVehiclePackageDataList {
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="Selection")]
	[System.Xml.Serialization.XmlRootAttribute()]
	public class Selection {

		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Index", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __Index;
		
		[System.Xml.Serialization.XmlElementAttribute(ElementName="SelectionStartDate", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="dateTime")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public System.DateTime __SelectionStartDate;
		
		/// <summary>
		/// This flag has no initializer, so it starts false, and the start date is left out of the
		/// XML until the setter or the serializer sets it.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __SelectionStartDateSpecified;
		
		[System.Xml.Serialization.XmlElementAttribute(ElementName="SelectionEndDate", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="dateTime")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public System.DateTime __SelectionEndDate;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __SelectionEndDateSpecified;
		
		/// <summary>
		/// IsNullable=true, so a null user id is written as an element marked xsi:nil rather than
		/// omitted. SelectionInputType behaves the same way.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(ElementName="SelectionUserID", IsNullable=true, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __SelectionUserID;
		
		/// <summary>
		/// Without a set Specified flag, this element is not written, so false and "not given" can
		/// be told apart.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(ElementName="SelectionCompleteGroup", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __SelectionCompleteGroup;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __SelectionCompleteGroupSpecified;
		
		[System.Xml.Serialization.XmlElementAttribute(ElementName="SelectionInputType", IsNullable=true, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __SelectionInputType;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string Index {
			get {
				return this.__Index;
			}
			set {
				this.__Index = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.DateTime SelectionStartDate {
			get {
				return this.__SelectionStartDate;
			}
			set {
				this.__SelectionStartDate = value;
				this.__SelectionStartDateSpecified = true;
			}
		}

		/// <summary>
		/// Converts through local time. In a UTC-5 zone, assigning 15:00 UTC stores 10:00, and
		/// reading back returns 15:00. Either setter marks the date as specified.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.DateTime SelectionStartDateUtc {
			get {
				return this.__SelectionStartDate.ToUniversalTime();
			}
			set {
				this.__SelectionStartDate = value.ToLocalTime();
				this.__SelectionStartDateSpecified = true;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.DateTime SelectionEndDate {
			get {
				return this.__SelectionEndDate;
			}
			set {
				this.__SelectionEndDate = value;
				this.__SelectionEndDateSpecified = true;
			}
		}

		/// <summary>
		/// Same conversion as SelectionStartDateUtc, applied to the end date.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.DateTime SelectionEndDateUtc {
			get {
				return this.__SelectionEndDate.ToUniversalTime();
			}
			set {
				this.__SelectionEndDate = value.ToLocalTime();
				this.__SelectionEndDateSpecified = true;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string SelectionUserID {
			get {
				return this.__SelectionUserID;
			}
			set {
				this.__SelectionUserID = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool SelectionCompleteGroup {
			get {
				return this.__SelectionCompleteGroup;
			}
			set {
				this.__SelectionCompleteGroup = value;
				this.__SelectionCompleteGroupSpecified = true;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string SelectionInputType {
			get {
				return this.__SelectionInputType;
			}
			set {
				this.__SelectionInputType = value;
			}
		}
		/// <summary>
		/// The constructor writes the fields directly, so both dates hold the construction time but
		/// their Specified flags stay false. A Selection serialized untouched therefore has no date
		/// elements, and assigning SelectionStartDate adds that one element.
		/// </summary>
		public Selection() {
			this.__SelectionStartDate = System.DateTime.Now;
			this.__SelectionEndDate = System.DateTime.Now;
		}
	}
	
}
