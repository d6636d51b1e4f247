/*
 * Loads equipment items once per application domain from an XML document and serves them from a
 * static list shared by every instance. A copy in the user's application-data folder is read when
 * present; otherwise the document embedded in the assembly is used. Each Item element becomes an
 * EquipmentItem, and each of its child nodes becomes a culture-specific text.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Xml;
using System;

namespace AlneTia.VALUEpilot.Pro.Model.EquipmentParser
{
	/// <summary>
	/// Reads <see cref="EquipmentItem"/>s from an xml file.
	/// </summary>
	public class XmlEquipmentItemRepository : IEquipmentItemRepository
	{
		#region Fields

		private static readonly List<EquipmentItem> Items;

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes an instance of the <see cref="XmlEquipmentItemRepository"/> class.
		/// </summary>
		static XmlEquipmentItemRepository()
		{
			Items = new List<EquipmentItem>();

			string tempPath = Path.Combine(
				Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
				@"AlneTia\VALUEpilot.pro\EquipmentItems.xml");

			// A document that fails to load makes this constructor throw, and each later use of
			// the type then fails with a TypeInitializationException.
			if (File.Exists(tempPath))
			{
				using (
					var s = new FileStream(tempPath, FileMode.Open, FileAccess.Read))
					LoadEquipmentItems(s);
			}
			else
			{
				using (Stream s = Assembly.GetExecutingAssembly().GetManifestResourceStream("AlneTia.VALUEpilot.Pro.Model.EquipmentParser.EquipmentItems.xml"))
					LoadEquipmentItems(s);
			}
		}

		#endregion

		private static void LoadEquipmentItems(Stream resourceStream)
		{
			// A missing embedded resource gives a null stream, which leaves the list empty.
			if (resourceStream != null)
			{
				var xDoc = new XmlDocument();
				// With no resolver, external DTDs and entities referenced by the document are not
				// fetched.
				xDoc.XmlResolver = null;
				xDoc.Load(resourceStream);
				// The path is relative to the document, so the root must be EquipmentItems with
				// Item children.
				XmlNodeList itemNodes = xDoc.SelectNodes("EquipmentItems/Item");
				if (itemNodes != null)
				{
					foreach (XmlNode itemNode in itemNodes)
					{
						if (itemNode.ChildNodes.Count > 0)
						{
							string id = itemNode.Attributes != null && itemNode.Attributes["id"] != null ? itemNode.Attributes["id"].Value : null;
							string section = itemNode.Attributes != null && itemNode.Attributes["section"] != null ? itemNode.Attributes["section"].Value : null;
							int? score = null;

							int tempScore;
							if (itemNode.Attributes != null && itemNode.Attributes["score"] != null && int.TryParse(itemNode.Attributes["score"].Value, out tempScore))
								score = tempScore;

							var texts = new List<EquipmentItemText>();
							foreach (XmlNode textNode in itemNode.ChildNodes)
							{
								string textNodeCultureInfo = null;
								if (textNode.Attributes != null && textNode.Attributes["cultureInfo"] != null)
								{
									// A text node without a cultureInfo attribute, or with an
									// empty value, uses the invariant culture.
									textNodeCultureInfo = textNode.Attributes["cultureInfo"].Value;
								}

								// Each child of an Item is read as a text, and its own children
								// are taken by position: text, short text, positive pattern, then
								// negative pattern.
								string text = textNode.ChildNodes[0].InnerText;
								string shortText = textNode.ChildNodes[1].InnerText;
								string positiveSearchPattern = textNode.ChildNodes[2].InnerText;
								string negativeSearchPattern = textNode.ChildNodes[3].InnerText;

								// An unknown culture name makes GetCultureInfo throw, which aborts
								// the whole load.
								texts.Add(
									new EquipmentItemText(
										string.IsNullOrEmpty(textNodeCultureInfo)
											? CultureInfo.InvariantCulture
											: CultureInfo.GetCultureInfo(textNodeCultureInfo),
										text,
										shortText,
										positiveSearchPattern,
										negativeSearchPattern));
							}

							// Items without texts, without an integer score or without an id are
							// dropped silently; a missing section stays null.
							if (texts.Count > 0 && score.HasValue && !string.IsNullOrEmpty(id))
								Items.Add(new EquipmentItem(id, section, score.Value, texts));
						}
					}
				}
			}
		}

		#region IEquipmentItemRepository Members

		/// <summary>
		/// Gets all <see cref="EquipmentItem"/>s.
		/// </summary>
		/// <returns>
		/// An <see cref="IList{T}"/> with all <see cref="EquipmentItem"/>s.
		/// </returns>
		public IList<EquipmentItem> FindAll()
		{
			// Wraps the shared list without copying it, so callers cannot change it.
			return new ReadOnlyCollection<EquipmentItem>(Items);
		}

		public EquipmentItem FindById(string id)
		{
			return Items.Find(delegate(EquipmentItem item)
									{
										return item.Id.Equals(id);
									});
		}

		#endregion
	}
}
