/*
 * Holds a text with an optional link, serialized as an element whose text is the value and whose
 * href attribute is the URL. The one-argument constructor leaves Url null, and XmlSerializer then
 * writes no href attribute.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace AlneTia.Data.Exchange
{
	[Serializable, XmlType]
	[TypeConverter(typeof(StringWithUrlConverter))]
	public class StringWithUrl
	{
		#region Variables

		private string url;
		private string value;

		#endregion

		#region Constructor

		public StringWithUrl()
		{
		}

		public StringWithUrl(string value)
		{
			this.value = value;
		}

		#endregion

		#region Properties

		[XmlAttribute(AttributeName = "href")]
		public string Url
		{
			get { return this.url; }
			set { this.url = value; }
		}

		[XmlText]
		public string Value
		{
			get { return this.value; }
			set { this.value = value; }
		}
		#endregion
	}
}
