/*
 * Finds which equipment items a car description mentions by running each item's negative and
 * positive fuzzy pattern lists over the text. The parsed lists are cached in static dictionaries
 * keyed by item id, shared by all callers and rebuilt under their own lock. KLA is tried only
 * after KLM has been found, and AGE is tried last, with regular expressions as its fallback.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace AlneTia.VALUEpilot.Pro.Model.EquipmentParser
{
	/// <summary>
	/// Holds the necessary fuzzy information to schedule
	/// a search in pattern pairs.
	/// </summary>
	public class CarFeatureDetection
	{
		/// <summary>
		/// Guards the cache rebuild, while SyncObject serializes a whole detection, so no caller
		/// reads the dictionaries while another rebuilds them.
		/// </summary>
		private static readonly object LockObject = new object();
		/// <summary>
		/// Item ids must be unique, because Add throws on a duplicate id during a rebuild.
		/// </summary>
		private static readonly Dictionary<string, List<PatternPair>> PositivePatternPairs = new Dictionary<string, List<PatternPair>>();
		private static readonly Dictionary<string, List<PatternPair>> NegativePatternPairs = new Dictionary<string, List<PatternPair>>();
		private static bool isInitialized;
		private static CultureInfo patternCulture;
		private static object SyncObject = new object();

		public static IList<EquipmentItem> DetectCarFeatures(string description, IList<EquipmentItem> items, CultureInfo cultureInfo)
		{
			lock (SyncObject)
			{
				var list = new List<EquipmentItem>();

				var searchText = description;
				// Patterns are cached and rebuilt when the culture changes or an item is not yet
				// known.
				InitializePatterns(items, cultureInfo);

				if (!isInitialized)
					InitializePatterns(items, cultureInfo);

				FuzzyMatch match1 = null;
				FuzzyMatch match2 = null;

				foreach (EquipmentItem item in items)
				{
					// These two ids have their own steps after this loop, so they are not tested
					// here.
					if (item.Id == "KLA" || item.Id == "AGE")
						continue;

					if (FuzzyStringPairSearch.searchPatternPair(
						ref searchText,
						PositivePatternPairs[item.Id],
						NegativePatternPairs[item.Id],
						out match1,
						out match2))
					{
						list.Add(item);
					}
				}

				// KLA is searched only once KLM was found, and a KLA match replaces KLM, so the
				// two never appear together in the result.
				if (list.Exists(delegate(EquipmentItem item)
									{
										return item.Id.Equals("KLM");
									}))
				{
					if (
						FuzzyStringPairSearch.searchPatternPair(
							ref searchText,
							PositivePatternPairs["KLA"],
							NegativePatternPairs["KLA"],
							out match1,
							out match2))
					{
						list.Add(FindInList(items, "KLA"));
						list.RemoveAll(delegate(EquipmentItem item)
										{
											return item.Id.Equals("KLM");
										});
					}
				}

				//Ketten zusammenbauen firlterliste automatic
				searchText = searchText.Replace(';', '|');

				bool ok =
					FuzzyStringPairSearch.searchPatternPair(ref searchText,
					                                        PositivePatternPairs["AGE"],
					                                        NegativePatternPairs["AGE"],
					                                        out match1, out match2);

				// The fallbacks run only when AGE neither matched nor was vetoed: a negative hit
				// returns false with match1 set, whereas no hit at all leaves both matches null.
				if (!ok && match1 == null && match2 == null)
				{
					// Each fallback wants the lowercase word bounded only by delimiters (comma,
					// semicolon, pipe, backtick, apostrophe, double quote) and whitespace, here at
					// the end of the text, as in "Navi, automatic". Without IgnoreCase,
					// "Automatik" fails.
					var automaticEnd = new Regex(@"[\,\;\|\`\'\""]+\s*(automatik|automatic)\s*$");
					if (automaticEnd.IsMatch(searchText))
						ok = true;
					else
					{
						var automaticStart = new Regex(@"^\s*(automatik|automatic)\s*[\,\;\|\`\'\""]+");
						if (automaticStart.IsMatch(searchText))
							ok = true;
						else
						{
							var automaticMiddle = new Regex(@"[\,\;\|\`\'\""]+\s*(automatik|automatic)\s*[\,\;\|\`\'\""]+");
							if (automaticMiddle.IsMatch(searchText))
								ok = true;
							else
							{
								var automaticMid = new Regex(@"^[\,\;\|\`\'\""]*\s*(automatik|automatic)\s*[\,\;\|\`\'\""]*$");
								if (automaticMid.IsMatch(searchText))
									ok = true;
								else
								{
									var automaticNewline = new Regex(@"\r\n(automatik|automatic)\r\n");
									if (automaticNewline.IsMatch(searchText))
										ok = true;
								}
							}
						}
					}
				}

				if (ok)
					list.Add(FindInList(items, "AGE"));

				return list;
			}
		}

		/// <summary>
		/// Returns the only item with this id, null if there is none, and throws if there are
		/// several.
		/// </summary>
		private static EquipmentItem FindInList(IEnumerable<EquipmentItem> equipmentItems, string id)
		{
			var result = new List<EquipmentItem>();
			foreach (EquipmentItem item in equipmentItems)
			{
				if (item.Id == id)
					result.Add(item);
			}

			if (result.Count > 1)
				throw new System.InvalidOperationException("More than one element found.");
			else if (result.Count == 0)
				return null;
			else
				return result[0];
		}

		private static void InitializePatterns(IEnumerable<EquipmentItem> items, CultureInfo cultureInfo)
		{
			lock (LockObject)
			{
				if (isInitialized && Equals(cultureInfo, patternCulture) && AllItemsKnown(items))
					return;
				// The flag is cleared first, so a pattern that throws while parsing leaves the
				// cache marked stale and the next call rebuilds it.
				isInitialized = false;
				PositivePatternPairs.Clear();
				NegativePatternPairs.Clear();
				foreach (EquipmentItem item in items)
				{
					var posPatternPair = FuzzyStringPairSearch.parseCompletePatternList(item.GetPositiveSearchPattern(cultureInfo));
					PositivePatternPairs.Add(item.Id, posPatternPair);

					var negPatternPair = FuzzyStringPairSearch.parseCompletePatternList(item.GetNegativeSearchPattern(cultureInfo));
					NegativePatternPairs.Add(item.Id, negPatternPair);
				}

				patternCulture = cultureInfo;
				isInitialized = true;
			}
		}

		private static bool AllItemsKnown(IEnumerable<EquipmentItem> items)
		{
			foreach (EquipmentItem item in items)
			{
				if (!PositivePatternPairs.ContainsKey(item.Id))
					return false;
			}
			return true;
		}
	}
}
