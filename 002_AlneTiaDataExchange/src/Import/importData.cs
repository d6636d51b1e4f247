/*
 * Enums for import settings and vehicle attributes. Members without XmlEnum serialize by name, so
 * renaming a member changes the XML text.
 */
using System;
using System.Xml.Serialization;

namespace AlneTia.Data.Exchange.Import
{
	public enum ImportControl
	{

		Always,

		RelevanceCheck,

		NoImport,
	}

	public enum EnergyEfficiency
	{

		/// <summary>
		/// Each XmlEnum text equals the member name, so the XML carries the letter itself.
		/// </summary>
		[XmlEnumAttribute("A")]
		A,

		[XmlEnumAttribute("B")]
		B,

		[XmlEnumAttribute("C")]
		C,

		[XmlEnumAttribute("D")]
		D,

		[XmlEnumAttribute("E")]
		E,

		[XmlEnumAttribute("F")]
		F,

		[XmlEnumAttribute("G")]
		G,
	}

	public enum GearCategory
	{

		Unknown,

		Manual,

		Automatic,
	}

	public enum Taxation
	{
		Unknown,

		VatInclusive,

		VatExclusive,

		Margin,

		Regular,

		Paragraph25,

		VatDeductable,

		VatNotDeductable,
	}

	public enum VehicleAttributeType
	{

		Unknown,

		Boolean,

		Text,

		Year,
	}
}
