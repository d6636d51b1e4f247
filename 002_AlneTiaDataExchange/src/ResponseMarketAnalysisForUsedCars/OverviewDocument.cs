/*
 * Holds one overview document reference for XML exchange. The element text is an anyURI value,
 * while CreationDate, Embedded and Format are written as attributes. It uses the same layout as
 * the car types: XmlSerializer writes the double-underscore fields and checks the ...Specified
 * flags for the two value-type attributes.
 */
using System;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;

namespace AlneTia.Data.Exchange.ResponseMarketAnalysisForUsedCars
{
	[SerializableAttribute()]
	[XmlTypeAttribute(TypeName="OverviewDocument")]
	[XmlRootAttribute()]
	public class OverviewDocument
	{
		/// <summary>
		/// Written as a dateTime attribute while __CreationDateSpecified is true; setting either
		/// date property sets that flag again.
		/// </summary>
		[XmlAttributeAttribute("CreationDate", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="dateTime")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public  DateTime __CreationDate;

		[XmlIgnore]
		public  DateTime CreationDate 
		{
			get 
			{
				return this.__CreationDate;
			}
			set 
			{
				this.__CreationDate = value;
				this.__CreationDateSpecified = true;
			}
		}

		/// <summary>
		/// The getter returns the stored time converted to UTC, and the setter stores its input
		/// converted to local time. Writing and then reading this property gives back the same
		/// instant.
		/// </summary>
		[XmlIgnore]
		public  System.DateTime CreationDateUtc
		{
			get
			{
				return this.__CreationDate.ToUniversalTime();
			}
			set
			{
				this.__CreationDate = value.ToLocalTime();
				this.__CreationDateSpecified = true;
			}
		}

		[XmlAttributeAttribute("Embedded", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="boolean")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public  bool __Embedded;

		[XmlIgnore]
		public  bool Embedded 
		{
			get 
			{
				return this.__Embedded;
			}
			set 
			{
				this.__Embedded = value;
				this.__EmbeddedSpecified = true;
			}
		}

		[XmlAttributeAttribute("Format", DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public  string __Format;

		[XmlIgnore]
		public  string Format 
		{
			get 
			{
				return this.__Format;
			}
			set 
			{
				this.__Format = value;
			}
		}

		/// <summary>
		/// The anyURI-typed text is held as a plain string and is not parsed here.
		/// </summary>
		[XmlTextAttribute(DataType="anyURI")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public  string __Value;

		[XmlIgnore]
		public  string Value 
		{
			get 
			{
				return this.__Value;
			}
			set 
			{
				this.__Value = value;
			}
		}

		[XmlIgnoreAttribute()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public  bool __CreationDateSpecified = true;

		[XmlIgnoreAttribute()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public  bool __EmbeddedSpecified = true;

		/// <summary>
		/// All three values are set through the properties, so a new instance carries the current
		/// local time, Embedded="false" and Format="PDF", with both flags true.
		/// </summary>
		public OverviewDocument() 
		{
			this.CreationDate = DateTime.Now;
			this.Embedded = false;
			this.Format = "PDF";
		}

	
	}
}
