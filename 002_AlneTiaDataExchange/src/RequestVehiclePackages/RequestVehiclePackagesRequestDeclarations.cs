using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using AlneTia.Data.Exchange.Requests;

namespace AlneTia.Data.Exchange.RequestVehiclePackages
{
	/// <summary>
	/// Defines like schema versions
	/// </summary>
	public struct Declarations
	{
		/// <summary>
		/// Define used scheme version
		/// </summary>
		/// <remarks>Should not be change unless called. It must be match the data from markplace.</remarks>
		public const string SchemaVersion = "";
	}

	/// <summary>
	/// Underscore names exist because identifiers can't start with a digit. The XML values are 1 to
	/// 3, while the underlying ints are 0 to 2, so casting a position number gives the wrong
	/// member.
	/// </summary>
	[System.SerializableAttribute()]
	public enum Pos
	{
		[System.Xml.Serialization.XmlEnumAttribute("1")]
		_1,

		[System.Xml.Serialization.XmlEnumAttribute("2")]
		_2,

		[System.Xml.Serialization.XmlEnumAttribute("3")]
		_3,
	}

	/// <summary>
	/// XmlEnum text matches the member names, which pins the wire values even if members are
	/// renamed.
	/// </summary>
	[System.SerializableAttribute()]
	public enum OwnerInfoValue
	{
		[System.Xml.Serialization.XmlEnumAttribute("OwnerUnknown")]
		OwnerUnknown,

		[System.Xml.Serialization.XmlEnumAttribute("OwnerRegisteredKeeper")]
		OwnerRegisteredKeeper,

		[System.Xml.Serialization.XmlEnumAttribute("OwnerInsuranceCompany")]
		OwnerInsuranceCompany,
	}
}
