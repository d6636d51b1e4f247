/*
 * Text helpers: escaping control characters into backslash sequences and back, and the Levenshtein
 * edit distance between two strings. Escape turns \n, \t and \r into their two-character forms and
 * other characters from 0x00 to 0x1F into \0x and two hex digits. Unescape reverses both forms
 * through its own regex and match evaluator.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace AlneTia.Data.Processing.Common
{
    public static partial class Utils
    {
        public static class Text
        {

            #region public methods


            /// <summary>
            /// Only \n, \t, \r and \0x followed by two hex digits are replaced; any other backslash
            /// text is left as it is.
            /// </summary>
            public static string Unescape(string escaped)
            {
                return (Regex.Replace(escaped, UnescaperPattern, StringUnescaper));
            }


            public static string Escape(string s)
            {
                // Each matched control character is replaced through StringEscaper, so Unescape
                // turns the output back into the input.
                return (Regex.Replace(s, EscaperPattern, StringEscaper, RegexOptions.Multiline));
            }


            /// <summary>
            /// Dynamic programming over a (len1 + 1) x (len2 + 1) table where cell [row, col] holds
            /// the edit distance between the first row characters of s1 and the first col
            /// characters of s2; "kitten" and "sitting" give 3.
            /// </summary>
            public static int LevenshteinDistance(string s1, string s2)
            {
                if (s1 == null) throw new ArgumentNullException("s1");
                if (s2 == null) throw new ArgumentNullException("s2");

                int cost;
                int[,] table = new int[s1.Length + 1, s2.Length + 1];

                // Turning a prefix into the empty string takes as many deletions as it has
                // characters, which seeds the first column and row.
                for (int row = 0; row <= s1.Length; row++) table[row, 0] = row;
                for (int col = 0; col <= s2.Length; col++) table[0, col] = col;

                for (int row = 1; row <= s1.Length; row++)
                {
                    for (int col = 1; col <= s2.Length; col++)
                    {
                        cost = (s1[row - 1] == s2[col - 1]) ? 0 : 1;
                        // The cell takes the cheapest of a deletion, an insertion, or a
                        // substitution that is free when the characters match.
                        table[row, col] = Math.Min(Math.Min(table[row - 1, col] + 1, table[row, col - 1] + 1), table[row - 1, col - 1] + cost);
                    }
                }

                return (table[s1.Length, s2.Length]);
            }


            #endregion


            #region private properties


            /// <summary>
            /// Matches a backslash followed by n, t or r, or by 0x and exactly two hex digits.
            /// </summary>
            private static string UnescaperPattern { get { return "\\\\([ntr]|0x[a-fA-F0-9]{2})"; } }
            
            
            /// <summary>
            /// A character class covering every character from 0x00 to 0x1F; \n, \t and \r sit
            /// inside that range and are handled first by StringEscaper.
            /// </summary>
            private static string EscaperPattern { get { return "[\n\t\r\0-\x1F]"; } }


            #endregion


            #region private methods


            private static string StringUnescaper(Match match)
            {
                switch (match.Value)
                {
                    case @"\n": return "\n";
                    case @"\r": return "\r";
                    case @"\t": return "\t";
                    default:
                        Match _hex = Regex.Match(match.Value, @"\\0x[a-fA-F0-9]{2}");
                        // Substring(3) skips the backslash, 0 and x, so "\0x09" parses as 9 and
                        // becomes a tab character.
                        if (_hex.Length > 0) return new string((char)short.Parse(_hex.Value.Substring(3), NumberStyles.HexNumber), 1);
                        break;
                }
                // Reached only when a match has none of the handled forms.
                throw new Exception(string.Format("Invalid match found: '{0}'", match.Value));
            }

            private static string StringEscaper(Match match)
            {
                switch (match.Value)
                {
                    case "\n": return @"\n";
                    case "\t": return @"\t";
                    case "\r": return @"\r";
                    // Other control characters become \0x and two uppercase hex digits, so
                    // 0x1B gives "\0x1B" and 0x05 gives "\0x05".
                    default: if (match.Value.Length == 1) return string.Format(@"\0x{0:X2}", ((int)match.Value[0])); break;
                }
                // Reached only for a match that is not a single character and not one of the named
                // escapes.
                throw new Exception(string.Format("Invalid match found: '{0}'", match.Value));
            }


            #endregion

        }
    }
}
