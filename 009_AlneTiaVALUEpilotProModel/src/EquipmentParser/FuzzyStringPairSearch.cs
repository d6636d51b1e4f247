/*
 * Parses the text format of an item's search patterns and checks a text against them. Each line is
 * either one pattern or a pair of patterns that must occur in order within a maximal distance.
 * parseCompletePatternList turns the lines into PatternPair objects, and searchPatternPair runs
 * them through FuzzySearch.searchPattern. Negative lines are checked before positive ones, and the
 * first line that matches decides the result.
 */
using System;
using System.Collections.Generic;

namespace AlneTia.VALUEpilot.Pro.Model.EquipmentParser
{
	/// <summary>
	/// Holds the necessary fuzzy information for one search string.
	/// </summary>
	[System.Diagnostics.DebuggerDisplay("{Key}, {CaseSensive}, Errors: {Errors}")]
	public class Pattern
	{
		public string Key;
		/// <summary>
		/// The maximal edit distance passed to FuzzySearch.searchPattern.
		/// </summary>
		public int Errors;
		/// <summary>
		/// When false, both the key and the text are lowercased before searching.
		/// </summary>
		public bool CaseSensive;
	}

	/// <summary>
	/// Holds the necessary fuzzy information for a pattern pair.
	/// </summary>
	/// <seealso cref="Pattern"/>
	[System.Diagnostics.DebuggerDisplay("{pattern1}:{pattern2} ({maximalDistance})")]
	public class PatternPair
	{
		public Pattern pattern1 { get; set; }
		public Pattern pattern2 { get; set; }
		/// <summary>
		/// Read only when pattern2 is set; it bounds the gap between the end of the first match and
		/// the start of the second.
		/// </summary>
		public int maximalDistance;

		public override string ToString()
		{
			return string.Format("'{0}':'{1}'", pattern1, pattern2);
		}
	}

	/// <summary>
	/// Holds the necessary fuzzy information to schedule
	/// a search in pattern pairs.
	/// </summary>
	public class FuzzyStringPairSearch
	{
		/// <summary>
		/// Parses a string pattern into a <see cref="Pattern"/>.
		/// </summary>
		/// <param name="pattern">
		/// The <see cref="string"/> that represent the pattern.
		/// </param>
		/// <returns>
		/// A <see cref="Pattern"/> with the parsed values.
		/// </returns>
		private static Pattern parsePattern(string pattern)
		{
			char[] paramterDelimiter = new char[] { ';' };

			// Expects exactly three ';'-separated fields, so a key cannot contain ';'. For
			// example, "klima;1;false" gives key "klima", one allowed error and a case-insensitive
			// search.
			string[] parameter = pattern.Split(paramterDelimiter);
			if (parameter.Length == 3)
			{
				Pattern temp = new Pattern();

				if (parameter[0].Length < 1)
					throw new Exception("Empty string detected in pattern: ");

				temp.Key = parameter[0];

				if (!int.TryParse(parameter[1], out temp.Errors))
					throw new Exception("Failed to parse integer in errors: " + parameter[1]);

				if (!bool.TryParse(parameter[2], out temp.CaseSensive))
					throw new Exception("Failed to parse boolean in CaseSensive: " + parameter[2]);

				return temp;
			}
			else
				throw new Exception("Invalid pattern detected: " + pattern);
		}

		/// <summary>
		/// Parses a <see cref="string"/> into a new <see cref="PatternPair"/> class.
		/// </summary>
		/// <param name="pattern">
		/// The pattern to parse.
		/// </param>
		/// <returns>
		/// The new <see cref="PatternPair"/> class.
		/// </returns>
		private static PatternPair parsePatternPair(string pattern)
		{
			char[] patternDelimiter = new char[] { '&', ':' };

			// Expects either one pattern, or two patterns and a distance, split by '&' or ':', as
			// in "sitz;1;false&heizung;0;false:5". Two parts, or more than three, throw.
			string[] patternStringArray = pattern.Split(patternDelimiter);

			//Filling in nullvalues if the pattern is shorter than a patternpair search
			if (patternStringArray.Length == 1)
			{
				PatternPair temp = new PatternPair();
				temp.pattern1 = parsePattern(pattern);
				temp.pattern2 = null;
				return temp;
			}
			else if (patternStringArray.Length == 3)
			{
				PatternPair temp = new PatternPair();
				temp.pattern1 = parsePattern(patternStringArray[0]);
				temp.pattern2 = parsePattern(patternStringArray[1]);

				if (!int.TryParse(patternStringArray[2], out temp.maximalDistance))
					throw new Exception("Failed to parse integer in maximalDistance: " + patternStringArray[2]);

				return temp;
			}
			else
				throw new Exception("Failed to parse Pattern Pair: " + pattern);
		}

		/// <summary>
		/// Ermöglicht das Parsen der Suchmuster über die Schnittstellen
		/// seitens des Anwenderprogrammes.
		/// </summary>
		/// <param name="pattern">Das zu parsende Muster.</param>
		///<returns> Ein List-Objekt mit den Ergebnissen des Parsens.
		///</returns> 
		public static List<PatternPair> parseCompletePatternList(string pattern)
		{
			if (pattern.Length > 0)
			{
				List<PatternPair> listOfPatternPairs = new List<PatternPair>();
				// Splits on each newline character with empty entries removed, so CRLF line ends
				// and blank lines add no entries. Line order is kept, which matters because the
				// first matching line wins.
				char[] lineDelimiter = Environment.NewLine.ToCharArray();
				string[] linesOfPatterns = pattern.Split(lineDelimiter, StringSplitOptions.RemoveEmptyEntries);
				// Reached only when the text consists of nothing but newline characters.
				if (linesOfPatterns.Length < 1)
					throw new Exception("Empty pattern detected: " + pattern);


				foreach (string p in linesOfPatterns)
				{
					listOfPatternPairs.Add(parsePatternPair(p));
				}

				return listOfPatternPairs;
			}
			else
				return new List<PatternPair>();
		}

		public static bool searchPatternPair(
			ref string text,
			List<PatternPair> searchPatternPositive,
			List<PatternPair> searchPatternNegative,
			out FuzzyMatch match1,
			out FuzzyMatch match2)
		{
			// An empty text throws instead of returning false.
			if (text.Length < 1)
				throw new System.Exception("Empty string in text: ");

			string lowerText = "";
			foreach (PatternPair p in searchPatternNegative)
			{
				if (p.pattern2 != null)
				{
					// The lowered text is built lazily and only once. The empty string can mark it
					// as not yet built, because lowering a non-empty text yields a non-empty text.
					if (lowerText == "")
						lowerText = text.ToLower();

					FuzzyMatch[] result1 = null;
					FuzzyMatch[] result2 = null;

					if (p.pattern1.CaseSensive)
						result1 = FuzzySearch.searchPattern(ref text, p.pattern1.Key, p.pattern1.Errors, true);
					else
						result1 = FuzzySearch.searchPattern(ref lowerText, p.pattern1.Key.ToLower(), p.pattern1.Errors, true);

					if (p.pattern2.CaseSensive)
						result2 = FuzzySearch.searchPattern(ref text, p.pattern2.Key, p.pattern2.Errors, true);
					else
						result2 = FuzzySearch.searchPattern(ref lowerText, p.pattern2.Key.ToLower(), p.pattern2.Errors, true);

					if (result1 != null && result2 != null)
					{
						for (int i = 0; i < result1.Length; i++)
						{
							for (int j = 0; j < result2.Length; j++)
							{
								// Since begin is end - m - errors + 1 and length is m + 2*errors,
								// this is the index just past where pattern1's match ended, and
								// dist is the gap to pattern2's start. For example, with no errors
								// in "sitzheizung", "sitz" ends at 3 and "heizung" ends at 10,
								// which gives 4 - 4 = 0.
								int resEndFl = result1[i].begin + result1[i].length - result1[i].errors;
								int dist = result2[j].begin + result2[j].errors - resEndFl;

								// The second match may follow within maximalDistance, or overlap
								// the first by at most its error count plus one. A second match
								// lying further before the first is rejected.
								if (dist <= p.maximalDistance &&
									dist >= -(result1[i].errors + 1))
								{
									match1 = result1[i];
									match2 = result2[j];
									// A negative hit vetoes the item: false is returned with the
									// matches set, which callers can tell apart from the plain
									// no-match result.
									return false;
								}
							}
						}
					}
				}
				else
				{
					if (lowerText == "")
						lowerText = text.ToLower();

					FuzzyMatch[] result1 = null;

					if (p.pattern1.CaseSensive)
						result1 = FuzzySearch.searchPattern(ref text, p.pattern1.Key, p.pattern1.Errors, true);
					else
						result1 = FuzzySearch.searchPattern(ref lowerText, p.pattern1.Key.ToLower(), p.pattern1.Errors, true);

					if (result1 != null)
					{
						// For a single pattern, only the first recorded match is reported.
						match1 = result1[0];
						match2 = null;
						return false;
					}
				}
			}

			// Positive lines are reached only when no negative line matched.
			foreach (PatternPair p in searchPatternPositive)
			{
				if (p.pattern2 != null)
				{
					if (lowerText == "")
						lowerText = text.ToLower();

					FuzzyMatch[] result1 = null;

					if (p.pattern1.CaseSensive)
						result1 = FuzzySearch.searchPattern(ref text, p.pattern1.Key, p.pattern1.Errors, true);
					else
						result1 = FuzzySearch.searchPattern(ref lowerText, p.pattern1.Key.ToLower(), p.pattern1.Errors, true);

					FuzzyMatch[] result2 = null;

					if (p.pattern2.CaseSensive)
						result2 = FuzzySearch.searchPattern(ref text, p.pattern2.Key, p.pattern2.Errors, true);
					else
						result2 = FuzzySearch.searchPattern(ref lowerText, p.pattern2.Key.ToLower(), p.pattern2.Errors, true);

					if (result1 != null && result2 != null)
					{
						for (int i = 0; i < result1.Length; i++)
						{
							for (int j = 0; j < result2.Length; j++)
							{
								int resEndFl = result1[i].begin + result1[i].length - result1[i].errors;
								int dist = result2[j].begin + result2[j].errors - resEndFl;

								if (dist <= p.maximalDistance &&
									dist >= -(result1[i].errors + 1))
								{
									match1 = result1[i];
									match2 = result2[j];
									return true;
								}
							}
						}
					}
				}
				else
				{
					if (lowerText == "")
						lowerText = text.ToLower();

					FuzzyMatch[] result1 = null;

					if (p.pattern1.CaseSensive)
						result1 = FuzzySearch.searchPattern(ref text, p.pattern1.Key, p.pattern1.Errors, true);
					else
						result1 = FuzzySearch.searchPattern(ref lowerText, p.pattern1.Key.ToLower(), p.pattern1.Errors, true);

					if (result1 != null)
					{
						match1 = result1[0];
						match2 = null;
						return true;
					}
				}
			}

			// False with both matches null means nothing matched at all.
			match1 = null;
			match2 = null;
			return false;
		}
	}
}
