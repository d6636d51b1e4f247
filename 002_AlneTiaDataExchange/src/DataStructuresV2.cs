using System;
using System.Xml.Serialization;

namespace AlneTia.Data.Exchange
{
	/// <summary>
	/// Numeric values are fixed, with AlneTia at -1 and the others starting at 0. Stored or
	/// exchanged numbers depend on them, so don't renumber.
	/// </summary>
	public enum Competitor
	{
		AlneTia = -1,
		carTV = 0,
		WOM = 1
	}

	/// <summary>
	/// Unterschiedliche Businesssegmente.
	/// </summary>
	public enum BusinessSegment
	{
		/// <summary>
		/// Restwertangebote
		/// </summary>
		SalvageValue,
		/// <summary>
		/// FahrzeugEndverwertung im Fuhrpark(InFleet)
		/// </summary>
		Fleet
	}

	/// <summary>
	/// Dieses Enum enthält alle möglichen AddressTypen, sowie deren Code für das entsprechende Feld auf der Datenbank.
	/// </summary>
	public enum AddressType : int
	{
		/// <summary>
		/// HaltermitAngabel
		/// </summary>
		Owner = 0,
		/// <summary>
		/// CH.Adresse
		/// </summary>
		Expert = 1,
		/// <summary>
		/// BesichtigungsStandort
		/// </summary>
		Location = 2,
		/// <summary>
		/// More specialized expert address
		/// </summary>
		ExpertIcr = 4
	}

	/// <summary>
	/// Ausgabeformat eines Dokuments
	/// </summary>
	[Serializable()]
	public enum DocumentFormat
	{
		/// <summary>
		/// Explicit XmlEnum names pin the XML text to the current member names, so renaming a
		/// member does not change the serialized form.
		/// </summary>
		[XmlEnum("DataOnly")]
		DataOnly = 0,

		[XmlEnum("PDF")]
		PDF = 1,

		[XmlEnum("RTF")]
		RTF = 2,
	}

	/// <summary>
	/// Exportziele für die Berichtsausgabe
	/// </summary>
	public enum LLExportTarget
	{
		/// <summary>
		/// Explicit numbers run without gaps from 0 to 18. Keep them, since the integer value may
		/// be what is passed to the report export.
		/// </summary>
		PDF = 0,
		HTML = 1,
		RTF = 2,
		PICTURE_BMP = 3,
		PICTURE_EMF = 4,
		PICTURE_TIFF = 5,
		PICTURE_MULTITIFF = 6,
		PICTURE_JPEG = 7,
		PICTURE_PNG = 8,
		XLS = 9,
		XPS = 10,
		MHTML = 11,
		XHTML = 12,
		XML = 13,
		TXT = 14,
		TTY = 15,
		PRV = 16,
		PRN = 17,
		FILE = 18,
	}
}
