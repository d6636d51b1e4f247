using System;
using System.Collections.Generic;
using System.Globalization;

namespace AlneTia.VALUEpilot.Pro.Model.EquipmentParser
{
	/// <summary>
	/// An <see cref="EquipmentItem"/> has an identifier,
	/// section information, score information and several texts.
	/// </summary>
	public class EquipmentItem : IEquatable<EquipmentItem>
	{
		/// <summary>
		/// Initializes a new <see cref="EquipmentItem"/>.
		/// </summary>
		/// <param name="id">
		/// A <see cref="string"/> that represents the identifier of the <see cref="EquipmentItem"/>.
		/// </param>
		/// <param name="section">
		/// A <see cref="string"/> that represents the section of the <see cref="EquipmentItem"/>.
		/// </param>
		/// <param name="score">
		/// A <see cref="int"/> that represents the score of the <see cref="EquipmentItem"/>.
		/// </param>
		/// <param name="texts">
		/// A list of <see cref="EquipmentItemText"/> that represents the different texts of the <see cref="EquipmentItem"/>.
		/// </param>
		/// <exception cref="ArgumentNullException">
		/// <paramref name="texts"/> is a null reference.
		/// </exception>
		public EquipmentItem(string id, string section, int score, IList<EquipmentItemText> texts)
		{
			// Only texts is checked; id may be null, but GetHashCode then throws.
			if (texts == null)
				throw new ArgumentNullException("texts");

			Id = id;
			Section = section;
			Score = score;
			Texts = texts;
		}

		/// <summary>
		/// Gets the identifier of the <see cref="EquipmentItem"/>.
		/// </summary>
		public string Id { get; private set; }

		/// <summary>
		/// Gets the score of the <see cref="EquipmentItem"/>.
		/// </summary>
		public int Score { get; private set; }

		/// <summary>
		/// Gets the section of the <see cref="EquipmentItem"/>.
		/// </summary>
		public string Section { get; private set; }

		/// <summary>
		/// Gets the different texts of the <see cref="EquipmentItem"/>.
		/// </summary>
		public IList<EquipmentItemText> Texts { get; private set; }

		/// <summary>
		/// Gets the suitable text for displaying in the current culture.
		/// </summary>
		public string DisplayText
		{
			get
			{
				return GetDisplayText(CultureInfo.CurrentUICulture);
			}
		}

		/// <summary>
		/// Gets the suitable short text for displaying in the current culture.
		/// </summary>
		public string DisplayShortText
		{
			get
			{
				return GetDisplayShortText(CultureInfo.CurrentUICulture);
			}
		}

		#region IEquatable<EquipmentItem> Members

		/// <summary>
		/// Determines, whether this <see cref="EquipmentItem"/> and another is equal.
		/// </summary>
		/// <param name="other">
		/// The other <see cref="EquipmentItem"/> for comparison.
		/// </param>
		/// <returns>
		/// <code>true</code> if both items are equal; otherwise, <code>false</code>.
		/// </returns>
		public bool Equals(EquipmentItem other)
		{
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Equality is by Id only, so two items with the same Id but different texts or score
			// are equal.
			return Equals(other.Id, Id);
		}

		#endregion

		public override string ToString()
		{
			return DisplayText;
		}

		public override bool Equals(object obj)
		{
			if (obj == null) return false;
			if (ReferenceEquals(this, obj)) return true;
			// The exact type is compared, so an instance of a derived class is never equal to an
			// EquipmentItem.
			if (obj.GetType() != typeof(EquipmentItem)) return false;
			return Equals((EquipmentItem)obj);
		}

		public override int GetHashCode()
		{
			// ReSharper disable NonReadonlyFieldInGetHashCode
			return Id.GetHashCode();
			// ReSharper restore NonReadonlyFieldInGetHashCode
		}

		/// <summary>
		/// Gets the text for displaying in the specified culture.
		/// </summary>
		/// <param name="cultureInfo">
		/// The desired <see cref="CultureInfo"/>.
		/// </param>
		/// <returns>
		/// <c>null</c> if there is no matching text; otherwise, the text.
		/// </returns>
		public string GetDisplayText(CultureInfo cultureInfo)
		{
			EquipmentItemText eit = GetEquipmentItemText(cultureInfo);
			return eit == null ? null : eit.Text;
		}

		/// <summary>
		/// Gets the short text for displaying in the specified culture.
		/// </summary>
		/// <param name="cultureInfo">
		/// The desired <see cref="CultureInfo"/>.
		/// </param>
		/// <returns>
		/// <c>null</c> if there is no matching text; otherwise, the shortText.
		/// </returns>
		public string GetDisplayShortText(CultureInfo cultureInfo)
		{
			EquipmentItemText eit = GetEquipmentItemText(cultureInfo);
			return eit == null ? null : eit.ShortText;
		}

		/// <summary>
		/// Gets the positive search pattern.
		/// </summary>
		/// <param name="cultureInfo">
		/// The desired <see cref="CultureInfo"/>.
		/// </param>
		/// <returns>
		/// <c>null</c> if there is no matching text; otherwise, the search pattern.
		/// </returns>
		public string GetPositiveSearchPattern(CultureInfo cultureInfo)
		{
			EquipmentItemText eit = GetEquipmentItemText(cultureInfo);
			return eit == null ? null : eit.PositiveSearchPattern;
		}

		/// <summary>
		/// Gets the negative search pattern.
		/// </summary>
		/// <param name="cultureInfo">
		/// The desired <see cref="CultureInfo"/>.
		/// </param>
		/// <returns>
		/// <c>null</c> if there is no matching text; otherwise, the search pattern.
		/// </returns>
		public string GetNegativeSearchPattern(CultureInfo cultureInfo)
		{
			EquipmentItemText eit = GetEquipmentItemText(cultureInfo);
			return eit == null ? null : eit.NegativeSearchPattern;
		}

		/// <summary>
		/// Lookup order: exact culture, then a neutral culture with the same two-letter language
		/// (for example "de" for "de-AT"), then the invariant culture. Returns null if none of
		/// these exists.
		/// </summary>
		private EquipmentItemText GetEquipmentItemText(CultureInfo cultureInfo)
		{
			foreach (EquipmentItemText eit in Texts)
				if (eit.CultureInfo.Equals(cultureInfo))
					return eit;

			foreach (EquipmentItemText eit in Texts)
				if (eit.CultureInfo.IsNeutralCulture && eit.CultureInfo.TwoLetterISOLanguageName.Equals(cultureInfo.TwoLetterISOLanguageName))
					return eit;

			foreach (EquipmentItemText eit in Texts)
				if (eit.CultureInfo.Equals(CultureInfo.InvariantCulture))
					return eit;

			return null;
		}
	}
}
