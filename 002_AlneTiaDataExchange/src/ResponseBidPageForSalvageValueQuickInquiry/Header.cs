/*
 * Describes the header of a message: user and transaction ids, a Generator block, a Status block,
 * creation and send timestamps, and a language code. The serializer reads only the
 * double-underscore fields; the public properties forward to them, create child objects when read,
 * convert times to and from UTC, and set the Specified flags. A new Header stamps both times with
 * the local clock, so a message that is never given explicit times still carries the time of
 * construction.
 */
namespace AlneTia.Data.Exchange.ResponseBidPageForSalvageValueQuickInquiry
{
	using System.Xml.Serialization;
	using System.ComponentModel;
	using System;
	
	[SerializableAttribute()]
	[XmlTypeAttribute(TypeName="Header")]
	[XmlRootAttribute()]
	public  class Header {
		
		[XmlElementAttribute(ElementName="UserID", IsNullable= false,
			 Form= System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public string __UserID;
		
		[XmlElementAttribute(ElementName="TransactionsID", IsNullable= false,
			 Form= System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public string __TransactionsID;
		
		/// <summary>
		/// Left null until the Generator property is read, and a null field writes no element; so
		/// merely reading Header.Generator makes an empty Generator element appear in the output.
		/// </summary>
		[XmlElementAttribute(Type=typeof( Generator ), ElementName="Generator", IsNullable= false,
			 Form= System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public Generator __Generator;
		
		[XmlElementAttribute(Type=typeof( Status ), ElementName="Status", IsNullable= false,
			 Form= System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public Status __Status;
		
		/// <summary>
		/// Serialized with the xs:dateTime type; the stored value is the local time set by the
		/// constructor or by one of the two setters.
		/// </summary>
		[XmlElementAttribute(ElementName="CreationDate", IsNullable= false,
			 Form= System.Xml.Schema.XmlSchemaForm.Qualified, DataType="dateTime")]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public System.DateTime __CreationDate;
		
		[XmlElementAttribute(ElementName="SendDate", IsNullable= false,
			 Form= System.Xml.Schema.XmlSchemaForm.Qualified, DataType="dateTime")]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public System.DateTime __SendDate;
		
		[XmlElementAttribute(ElementName="LanguageCode", IsNullable= false,
			 Form= System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public string __LanguageCode;
		
		[XmlIgnoreAttribute()]
		public string UserID {
			get {
				return this.__UserID;
			}
			set {
				this.__UserID = value;
			}
		}
		
		[XmlIgnoreAttribute()]
		public string TransactionsID {
			get {
				return this.__TransactionsID;
			}
			set {
				this.__TransactionsID = value;
			}
		}
		
		[XmlIgnoreAttribute()]
		public Generator Generator {
			get {
				// Created when first read, so callers can set Header.Generator.GeneratorProgram
				// directly without a null check.
				if ((this.__Generator == null)) {
					this.__Generator = new Generator();
				}
				return this.__Generator;
			}
			set {
				this.__Generator = value;
			}
		}
		
		[XmlIgnoreAttribute()]
		public Status Status {
			get {
				if ((this.__Status == null)) {
					this.__Status = new Status();
				}
				return this.__Status;
			}
			set {
				this.__Status = value;
			}
		}
		
		[XmlIgnoreAttribute()]
		public System.DateTime CreationDate {
			get {
				return this.__CreationDate;
			}
			set {
				this.__CreationDate = value;
				this.__CreationDateSpecified = true;
			}
		}
		
		/// <summary>
		/// Reads and writes the same field as CreationDate, converting at the boundary. In a +01:00
		/// time zone, setting 10:00 with Kind Utc stores 11:00 local, and the getter returns 10:00
		/// UTC again. A value whose Kind is already Local passes through ToLocalTime unchanged.
		/// </summary>
		[XmlIgnoreAttribute()]
		public System.DateTime CreationDateUtc {
			get {
				return this.__CreationDate.ToUniversalTime();
			}
			set {
				this.__CreationDate = value.ToLocalTime();
				this.__CreationDateSpecified = true;
			}
		}
		
		[XmlIgnoreAttribute()]
		public System.DateTime SendDate {
			get {
				return this.__SendDate;
			}
			set {
				this.__SendDate = value;
				this.__SendDateSpecified = true;
			}
		}
		
		[XmlIgnoreAttribute()]
		public System.DateTime SendDateUtc {
			get {
				return this.__SendDate.ToUniversalTime();
			}
			set {
				this.__SendDate = value.ToLocalTime();
				this.__SendDateSpecified = true;
			}
		}
		
		[XmlIgnoreAttribute()]
		public string LanguageCode {
			get {
				return this.__LanguageCode;
			}
			set {
				this.__LanguageCode = value;
			}
		}

		/// <summary>
		/// XmlSerializer takes a bool named after a field with Specified added as the switch that
		/// decides whether the field is written; this class never sets it to false, so the date is
		/// written every time.
		/// </summary>
		[XmlIgnoreAttribute()]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public bool __CreationDateSpecified = true;
		
		[XmlIgnoreAttribute()]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public bool __SendDateSpecified = true;
		
		/// <summary>
		/// Deserialization also runs this constructor, so a document with no CreationDate or
		/// SendDate element yields a Header holding the time it was read.
		/// </summary>
		public Header() {
			this.__CreationDate = System.DateTime.Now;
			this.__SendDate = System.DateTime.Now;
		}
	}
}
