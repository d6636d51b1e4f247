/*
 * Payment and claim enums pin their XML text to quoted digits through XmlEnum, so members can be
 * renamed without changing documents, while changing a digit does change them.
 */
using System;
using System.Xml.Serialization;

namespace AlneTia.Data.Exchange.Requests
{
	[Serializable()]
	public enum MethodOfPaymentValue
	{
		[XmlEnum("0")]
		Unknown = 0,

		[XmlEnum("1")]
		DirectDebit = 1,

		[XmlEnum("2")]
		BankTransfer = 2,

		[XmlEnum("3")]
		CreditCard = 3,

		[XmlEnum("4")]
		PayPal = 4,

		[XmlEnum("5")]
		SofortÜberweisung = 5,
	}

	/// <summary>
	/// Abwicklungsart des Schadens
	/// </summary>
	public enum ClaimTypeValue
	{
		[XmlEnum("0")]
		Unknown = 0,

		[XmlEnum("1")]
		Liability = 1,

		[XmlEnum("2")]
		Comprehensive = 2,

		[XmlEnum("3")]
		GeneralLiability = 3,

		[XmlEnum("4")]
		Limited = 4,

		[XmlEnum("5")]
		Kod70 = 5,

		[XmlEnum("6")]
		Kod71 = 6,

		[XmlEnum("7")]
		KodH0 = 7,

		[XmlEnum("8")]
		KodR0 = 8,

		[XmlEnum("9")]
		KodR1 = 9,
	}

	/// <summary>
	/// Umfang der mitgelieferten Historie
	/// </summary>
	public enum IncludeHistory
	{
		/// <summary>
		/// This enum has no XmlEnum, so XML carries the member names (None, All, New), not the
		/// numbers.
		/// </summary>
		None = 0,

		All = 1,

		New = 2,
	}
}
