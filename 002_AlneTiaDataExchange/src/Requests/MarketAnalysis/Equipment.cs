/*
 * Holds a Priority, written as an XML attribute, and a boolean written as the element's text. A
 * new instance has priority 0 and false.
 */
using System;
using System.Xml.Serialization;

namespace AlneTia.Data.Exchange.Requests.MarketAnalysis
{
	[Serializable]
	[XmlType(TypeName = "Equipment")]
	public class Equipment
	{
		int priority;
		bool value;

		public Equipment ()   
		{
			this.Priority = 0;
			this.Value = false;
		}

		[XmlAttribute]
		public int  Priority { get { return priority; } set { priority = value; } }
		[XmlText]
		public bool  Value { get { return value; } set { this.value = value; } }

	}
}
