using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;

namespace AlneTia.VALUEpilot.Pro.Model.EquipmentParser
{
	/// <summary>
	/// The equipment of a car: its description and the
	/// <see cref="EquipmentItem"/>s found in it.
	/// </summary>
	public class Equipment
	{
		/// <summary>
		/// An <see cref="Equipment"/> without text and items.
		/// </summary>
		public static readonly Equipment Empty = new Equipment(string.Empty, new List<EquipmentItem>());

		/// <summary>
		/// Initializes a new instance of the <see cref="Equipment"/> class
		/// with the items found in <paramref name="text"/>.
		/// </summary>
		/// <param name="text">
		/// The description of a car to parse.
		/// </param>
		/// <param name="cultureInfo">
		/// Culture Information.
		/// </param>
		public Equipment(string text, CultureInfo cultureInfo)
		{
			Equipment parsed = new EquipmentParser().Parse(text, cultureInfo);
			Text = parsed.Text;
			Items = parsed.Items;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Equipment"/> class.
		/// </summary>
		/// <param name="text">
		/// The description of the equipment.
		/// </param>
		/// <param name="items">
		/// The <see cref="EquipmentItem"/>s found in the description.
		/// </param>
		public Equipment(string text, IList<EquipmentItem> items)
		{
			Text = text;
			Items = new ReadOnlyCollection<EquipmentItem>(items);
		}

		/// <summary>
		/// Gets the description of the equipment.
		/// </summary>
		public string Text { get; private set; }

		/// <summary>
		/// Gets the <see cref="EquipmentItem"/>s found in the description.
		/// </summary>
		public IList<EquipmentItem> Items { get; private set; }
	}
}
