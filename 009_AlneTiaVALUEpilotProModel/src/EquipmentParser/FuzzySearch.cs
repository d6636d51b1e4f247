/*
 * Approximate substring search. A dynamic-programming column of edit distances is updated for each
 * text character, and only rows up to k are computed, k being the last row still within the error
 * limit. Whenever the whole pattern fits within the limit, a match is recorded with its error
 * count and an estimated span. Null means no match.
 */
namespace AlneTia.VALUEpilot.Pro.Model.EquipmentParser
{
	public class FuzzySearch
	{
		public static FuzzyMatch[] searchPattern(ref string text, string pattern, int errors, bool keepOnlyLowestError)
		{
			int levcounter = 0;
			FuzzyMatch[] fuzzyMatch = null;

			int m = pattern.Length;
			int k = System.Math.Min(errors + 1, m);
			var c = new int[m + 1];
			for (int i = 0; i <= m; i++)
				c[i] = i;

			for (int j = 0; j < text.Length; j++)
			{
				int oldc = 0;
				int newc = 0;

				for (int i = 1; i <= k; i++)
				{
					// c[i] is the fewest edits for the first i pattern characters ending at
					// text[j]. A matching character copies the diagonal value, otherwise the
					// smallest neighbour plus one is used.
					if (pattern[i - 1] == text[j])
						oldc = newc;
					else
					{
						if (newc < oldc)
							oldc = newc;

						if (c[i] < oldc)
							oldc = c[i];

						oldc++;
					}

					newc = c[i];
					c[i] = oldc;
				}

				while (c[k] > errors)
				{
					k--;
					levcounter = j + 1;
				}

				if (k == m)
				{
					if (fuzzyMatch == null)
					{
						fuzzyMatch = new FuzzyMatch[1];
						fuzzyMatch[0] = new FuzzyMatch();
						fuzzyMatch[0].match_position = levcounter;
						fuzzyMatch[0].errors = c[c.Length - 1];
						// The estimated span is widened by the error count on each side: pattern
						// "abc" with no errors in text "xabc" ends at j = 3, which gives begin 1
						// and length 3.
						fuzzyMatch[0].begin = j - m - fuzzyMatch[0].errors + 1;
						fuzzyMatch[0].length = m + 2 * fuzzyMatch[0].errors;
					}
					else if (keepOnlyLowestError &&
						     fuzzyMatch[fuzzyMatch.Length - 1].match_position == levcounter)
					{
						if (fuzzyMatch[fuzzyMatch.Length - 1].errors >= c[k])
						{
							fuzzyMatch[fuzzyMatch.Length - 1].match_position = levcounter;
							fuzzyMatch[fuzzyMatch.Length - 1].begin = j - m - c[k] + 1;
							fuzzyMatch[fuzzyMatch.Length - 1].length = m + 2 * c[k];
							fuzzyMatch[fuzzyMatch.Length - 1].errors = c[k];
						}
					}
					else
					{
						System.Array.Resize<FuzzyMatch>(ref fuzzyMatch, fuzzyMatch.Length + 1);
						fuzzyMatch[fuzzyMatch.Length - 1] = new FuzzyMatch();
						fuzzyMatch[fuzzyMatch.Length - 1].match_position = levcounter;
						fuzzyMatch[fuzzyMatch.Length - 1].begin = j - m - c[k] + 1;
						fuzzyMatch[fuzzyMatch.Length - 1].length = m + 2 * c[k];
						fuzzyMatch[fuzzyMatch.Length - 1].errors = c[k];
					}
				}
				else
					k++;
			}

			return fuzzyMatch;
		}
	}
}
