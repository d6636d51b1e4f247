using System;
using System.Globalization;

namespace AlneTia.VALUEpilot.Pro.Model.EquipmentParser
{
	/// <summary>
	/// An <see cref="EquipmentItemText"/> has an cultureinfo,
	/// several texts and a search pattern.
	/// </summary>
	public class EquipmentItemText
	{
		/// <summary>
		/// All arguments except negativeSearchPattern must be non-null. A null negative pattern
		/// passes here but fails later when it is parsed.
		/// </summary>
		public EquipmentItemText(CultureInfo cultureInfo, string text,
		                         string shortText, string positiveSearchPattern,
		                         string negativeSearchPattern)
		{
			if (cultureInfo == null)
				throw new ArgumentNullException("cultureInfo");
			if (text == null)
				throw new ArgumentNullException("text");
			if (shortText == null)
				throw new ArgumentNullException("shortText");
			if (positiveSearchPattern == null)
				throw new ArgumentNullException("positiveSearchPattern");

			CultureInfo = cultureInfo;
			Text = text;
			ShortText = shortText;
			PositiveSearchPattern = positiveSearchPattern;
			NegativeSearchPattern = negativeSearchPattern;
		}

		/// <summary>
		/// Gets the <see cref="CultureInfo"/> for this <see cref="EquipmentItemText"/>.
		/// </summary>
		/// <value>
		/// The <see cref="CultureInfo"/> for this <see cref="EquipmentItemText"/>.
		/// </value>
		public CultureInfo CultureInfo { get; private set; }

		/// <summary>
		/// Gets the text for the <see cref="EquipmentItemText"/>
		/// according to the culture info.
		/// </summary>
		/// <value>
		/// The text for the <see cref="EquipmentItemText"/>
		/// according to the culture info.
		/// </value>
		public string Text { get; private set; }

		/// <summary>
		/// Gets the short text for the <see cref="EquipmentItemText"/>
		/// according to the culture info.
		/// </summary>
		/// <value>
		/// The short text for the <see cref="EquipmentItemText"/>
		/// according to the culture info.
		/// </value>
		public string ShortText { get; private set; }

		/// <summary>
		/// Gets the positive search pattern for the <see cref="EquipmentItemText"/>
		/// according to the culture info.
		/// </summary>
		/// <value>
		/// The positive search pattern for the <see cref="EquipmentItemText"/>
		/// according to the culture info.
		/// </value>
		public string PositiveSearchPattern { get; private set; }

		/// <summary>
		/// Gets the negative search pattern for the <see cref="EquipmentItemText"/>
		/// according to the culture info.
		/// </summary>
		/// <value>
		/// The negative search pattern for the <see cref="EquipmentItemText"/>
		/// according to the culture info.
		/// </value>
		public string NegativeSearchPattern { get; private set; }
	}
}
