/*
 * Maps one alternative vehicle of a replacement car offer to XML, with element names fixed by the
 * attributes rather than the property names.
 */
using System;
using System.Xml.Serialization;

namespace AlneTia.Data.Exchange.Documents.Rco
{
	/// <summary>
	/// Represents a single alternative of an replacement car offer.
	/// </summary>
	[Serializable]
	public class ReplacementCarOfferAlternative
	{
		/// <summary>
		/// Renaming a property leaves the XML unchanged, since ElementName sets the element's name.
		/// </summary>
		[XmlElement(ElementName = "alternativa_marca")]
		public string Manufacturer
		{
			get;
			set;
		}

		[XmlElement(ElementName = "alternativa_modelo")]
		public string Model
		{
			get;
			set;
		}

		[XmlElement(ElementName = "alternativa_version")]
		public string Version
		{
			get;
			set;
		}

		[XmlElement(ElementName = "alternativa_ref_puja_cyc")]
		public string CycBidReferenceNumber
		{
			get;
			set;
		}

		/// <summary>
		/// Decimal properties are value types, so they are always written, as 0 when never set,
		/// while unset strings are left out.
		/// </summary>
		[XmlElement(ElementName = "alternativa_precio_oficial")]
		public decimal OfficialPrice
		{
			get;
			set;
		}

		[XmlElement(ElementName = "alternativa_precio_cyc")]
		public decimal CycPrice
		{
			get;
			set;
		}

		[XmlElement(ElementName = "alternativa_campania_oficial")]
		public decimal OfficialCampania
		{
			get;
			set;
		}

		[XmlElement(ElementName = "alternativa_campania_oficial_porcentaje")]
		public bool OfficialCampaniaPercentage
		{
			get;
			set;
		}

		[XmlElement(ElementName = "alternativa_ahorro_extra")]
		public decimal ExtraSavings
		{
			get;
			set;
		}

		[XmlElement(ElementName = "alternativa_foto_name")]
		public string PhotoFileName
		{
			get;
			set;
		}

		/// <summary>
		/// Has no XmlElement attribute, so it is written under its property name, as base64 text.
		/// </summary>
		public byte[] Photo
		{
			get;
			set;
		}
	}
}
