using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace AlneTia.VALUEpilot.Pro.Model.EquipmentParser
{
	/// <summary>
	/// Parses a string representation of some equipment.
	/// </summary>
	public class EquipmentParser
	{
		/// <summary>
		/// Matches "ohne" or "keine", one or more spaces, then "klimaautomatik", ignoring case.
		/// </summary>
		private static readonly Regex OhneKlimaautomatik = new Regex("(ohne|keine) +klimaautomatik", RegexOptions.IgnoreCase);

		/// <summary>
		/// Gets the <see cref="IEquipmentItemRepository"/>.
		/// </summary>
		/// <value>
		/// The <see cref="IEquipmentItemRepository"/>.
		/// </value>
		public IEquipmentItemRepository EquipmentItems { get; private set; }

		/// <summary>
		/// Initializes a new instance of the <see cref="EquipmentParser"/> class.
		/// </summary>
		public EquipmentParser() : this(new XmlEquipmentItemRepository()) { }

		/// <summary>
		/// Creates an <see cref="Equipment"/> from a <see cref="string"/> reprenetation.
		/// </summary>
		/// <param name="s">
		/// The <see cref="string"/> reprenetation.
		/// </param>
		/// <param name="culture"></param>
		/// <returns>
		/// The resulting <see cref="Equipment"/>.
		/// </returns>
		public static Equipment FromString(string s, CultureInfo culture)
		{
			var parser = new EquipmentParser();

			return parser.Parse(s, culture);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="EquipmentParser"/> class
		/// that uses the specified <paramref name="repository"/>
		/// for locating the necessary details.
		/// </summary>
		/// <param name="repository">
		/// The <see cref="IEquipmentItemRepository"/>.
		/// </param>
		public EquipmentParser(IEquipmentItemRepository repository)
		{
			EquipmentItems = repository;
		}

		/// <summary>
		/// Parses the description for supported
		/// equipment items.
		/// </summary>
		/// <param name="text">
		/// The description of a car to parse.
		/// </param>
		/// <param name="cultureInfo">
		/// Culture Information.
		/// </param>
		/// <returns>
		/// A <see cref="Equipment"/> that contains
		/// the found items.
		/// </returns>
		public Equipment Parse(string text, CultureInfo cultureInfo)
		{
			// Null or empty text yields Equipment.Empty. This also keeps empty text away from
			// searchPatternPair, which throws on it.
			if (string.IsNullOrEmpty(text))
				return Equipment.Empty;

			//Der Text "ohne/keine Klimaautomatik" führt zu fehlinterpretationen.
			text = OhneKlimaautomatik.Replace(text, string.Empty);

			IList<EquipmentItem> findings = CarFeatureDetection.DetectCarFeatures(text, EquipmentItems.FindAll(), cultureInfo);

			// The Equipment keeps the text with the negated phrase already removed, not the
			// caller's original.
			return new Equipment(text, findings);
		}
	}
}
