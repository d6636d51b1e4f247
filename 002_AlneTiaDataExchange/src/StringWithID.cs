/*
 * Holds a value with an identifier, serialized by XmlSerializer as an element whose ID attribute
 * carries the identifier and whose text content is the value. A type converter is attached through
 * TypeConverter.
 */
using System;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;

namespace AlneTia.Data.Exchange
{
	[Serializable, XmlType]
	[TypeConverter(typeof(StringWithIDConverter))]
	public class StringWithID
	{
		#region Constructor

		public StringWithID()
		{
		}

		public StringWithID(string id)
		{
			this.id = id;
		}

		public StringWithID(string id, string value)
		{
			this.id = id;
			this.value = value;
		}
		#endregion

		#region Variables

		private string id;
		private string value;

		#endregion

		#region Properties

		[XmlAttribute]
		public string ID
		{
			get	{ return this.id;		}
			set	{ this.id	= value;	}
		}

		[XmlText]
		public string Value
		{
			get	{ return this.value;	}
			set	{ this.value	= value;	}
		}
		#endregion
	}
}
