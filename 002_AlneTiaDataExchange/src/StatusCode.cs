/*
 * Result codes. XmlEnum writes the signed number text, where negative values mean error or
 * cancellation.
 */
using System;
using System.Xml.Serialization;

namespace AlneTia.Data.Exchange
{
	[System.Serializable()]
	public enum StatusCode
	{
		[System.Xml.Serialization.XmlEnumAttribute("0")]
		OK = 0,

		[System.Xml.Serialization.XmlEnumAttribute("1")]
		PartlyOK = 1,

		[System.Xml.Serialization.XmlEnumAttribute("-1")]
		Error = -1,

		[System.Xml.Serialization.XmlEnumAttribute("-2")]
		Canceled = -2,
	}
}
