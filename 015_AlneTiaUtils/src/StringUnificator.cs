/*
 * Normalizes text so that strings differing only in accents, case, spacing or punctuation compare
 * equal. The constructor turns the CHAR_CONVERTS table into a per-instance dictionary. Unificate
 * then applies up to four steps chosen by StringUnifications flags: letter transliteration through
 * that dictionary, upper-casing, whitespace collapsing, and removal of everything except ASCII
 * letters and digits. The steps run in that fixed order, so transliterated letters survive the
 * final filter. Each instance keeps its own dictionary and regexes and does not change them after
 * construction.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace AlneTia.Utils
{
    /// <summary>
    /// Change the string into comparable shape.
    /// </summary>
    public class StringUnificator
    {

        /// <summary>
        /// Filled once by the constructor from CHAR_CONVERTS; it maps a single character to its
        /// one- or two-letter ASCII replacement.
        /// </summary>
        private Dictionary<char, String> convertionMap;

        /// <summary>
        /// A character may appear more than once only if each entry has the same translation, as
        /// the repeated 'á' → "a" does; any differing value makes the constructor throw. Umlauts
        /// and 'ß' expand to two letters, so the result can be longer than the input.
        /// </summary>
        private readonly KeyValuePair<char, String>[] CHAR_CONVERTS = new KeyValuePair<char, string>[] {
        new KeyValuePair<char, string> ('ä' , "ae"),	
	    new KeyValuePair<char, string> ('ö' , "oe"),	
	    new KeyValuePair<char, string> ('ü' , "ue"),	
	    new KeyValuePair<char, string> ('ß' , "ss"),	
	    new KeyValuePair<char, string> ('Ä' , "AE"),	
	    new KeyValuePair<char, string> ('Ö' , "OE"),	
	    new KeyValuePair<char, string> ('Ü' , "UE"),	
	    new KeyValuePair<char, string> ('Ą' , "A"),	
	    new KeyValuePair<char, string> ('ą' , "a"),	
	    new KeyValuePair<char, string> ('Á' , "A"),	
	    new KeyValuePair<char, string> ('á' , "a"),	
	    new KeyValuePair<char, string> ('Ć' , "C"),	
	    new KeyValuePair<char, string> ('ć' , "c"),	
	    new KeyValuePair<char, string> ('Ę' , "E"),	
	    new KeyValuePair<char, string> ('ę' , "e"),	
	    new KeyValuePair<char, string> ('É' , "E"),	
	    new KeyValuePair<char, string> ('é' , "e"),	
	    new KeyValuePair<char, string> ('Ł' , "L"),	
	    new KeyValuePair<char, string> ('ł' , "l"),	
	    new KeyValuePair<char, string> ('Ń' , "N"),	
	    new KeyValuePair<char, string> ('ń' , "n"),	
	    new KeyValuePair<char, string> ('Ó' , "O"),	
	    new KeyValuePair<char, string> ('ó' , "o"),	
	    new KeyValuePair<char, string> ('Ś' , "S"),	
	    new KeyValuePair<char, string> ('ś' , "s"),	
	    new KeyValuePair<char, string> ('Ż' , "Z"),	
	    new KeyValuePair<char, string> ('ż' , "z"),	
	    new KeyValuePair<char, string> ('Ź' , "Z"),	
	    new KeyValuePair<char, string> ('ź' , "z"),	
	    new KeyValuePair<char, string> ('Í' , "I"),	
	    new KeyValuePair<char, string> ('í' , "i"),	
	    new KeyValuePair<char, string> ('Ñ' , "N"),	
	    new KeyValuePair<char, string> ('ñ' , "n"),	
	    new KeyValuePair<char, string> ('Ú' , "U"),	
	    new KeyValuePair<char, string> ('ú' , "u"),	
	    new KeyValuePair<char, string> ('Ý' , "Y"),	
	    new KeyValuePair<char, string> ('ý' , "y"),
        new KeyValuePair<char, string> ('á' , "a"),
	    new KeyValuePair<char, string> ('Á' , "A"),
        new KeyValuePair<char, string> ('č' , "c"),
	    new KeyValuePair<char, string> ('Č' , "C"),
        new KeyValuePair<char, string> ('é' , "e"),
	    new KeyValuePair<char, string> ('ě' , "e"),
	    new KeyValuePair<char, string> ('Ě' , "E"),
	    new KeyValuePair<char, string> ('í' , "i"),
	    new KeyValuePair<char, string> ('Í' , "I"),
	    new KeyValuePair<char, string> ('ň' , "n"),
	    new KeyValuePair<char, string> ('ř' , "r"),
	    new KeyValuePair<char, string> ('š' , "s"),
	    new KeyValuePair<char, string> ('Š' , "S"),
	    new KeyValuePair<char, string> ('ť' , "t"),
	    new KeyValuePair<char, string> ('ů' , "u"),
	    new KeyValuePair<char, string> ('Ů' , "U"),
	    new KeyValuePair<char, string> ('ý' , "y"),
	    new KeyValuePair<char, string> ('Ý' , "Y"),
	    new KeyValuePair<char, string> ('ž' , "z"),
	    new KeyValuePair<char, string> ('Ž' , "Z"),
	    new KeyValuePair<char, string> ('ô' , "o"),
	    new KeyValuePair<char, string> ('ĺ' , "l"),
	    new KeyValuePair<char, string> ('ľ' , "l"),
	    new KeyValuePair<char, string> ('ď' , "d"),
	    new KeyValuePair<char, string> ('ú' , "u"),
	    new KeyValuePair<char, string> ('Ú' , "U"),         
        };


        /// <summary>
        /// Regexp for multiple space substitution
        /// </summary>
        private readonly Regex multipleSpaceExp = new Regex(MULTIPLE_SPACE_EXP);
        /// <summary>
        /// \s already matches \r and \n, so any run of whitespace, including line breaks and tabs,
        /// forms one match. Static fields are initialized before instance fields, so the Regex
        /// above receives this pattern even though it is declared later.
        /// </summary>
        private static readonly String MULTIPLE_SPACE_EXP = "(\\s|\n\r|\n)+";

        /// <summary>
        /// Regexp for alphanumeric only characters
        /// </summary>
        private readonly Regex alphaNumericOnlyExp = new Regex(ALPHANUMERIC_ONLY_EXP);
        /// <summary>
        /// The negated class matches each character outside ASCII letters and digits, including
        /// spaces and any accented letter that convertionMap does not map.
        /// </summary>
        private static readonly String ALPHANUMERIC_ONLY_EXP = "[^a-zA-Z0-9]";

        private static readonly String SINGLE_SPACE = " ";

        /// <summary>
        /// Create string unificator.
        /// </summary>
        public StringUnificator()
        {
            convertionMap = new Dictionary<char, String>();
            for (int i = 0; i < CHAR_CONVERTS.Length; i++)
            {
                // Repeated keys are checked here rather than passed to Add, because Dictionary.Add
                // throws on any repeated key even when the value is identical.
                if (convertionMap.ContainsKey(CHAR_CONVERTS[i].Key))
                {
                    if (convertionMap[CHAR_CONVERTS[i].Key] != CHAR_CONVERTS[i].Value)
                    {
                        throw new Exception(string.Format("StringUnificator Dictionary conflict - found different translations for {0} - {1} and {2}. Please investigate.", CHAR_CONVERTS[i].Key, CHAR_CONVERTS[i].Value, convertionMap[CHAR_CONVERTS[i].Key]));
                    }
                }
                else
                {
                    convertionMap.Add(CHAR_CONVERTS[i].Key, CHAR_CONVERTS[i].Value);
                }
            }
        }

        /// <summary>
        /// Change all special signs into normal chars.
        /// </summary>
        private string unificateSpecialSign(string sourceText)
        {
            StringBuilder returnValue = new StringBuilder();
            for (int i = 0; i < sourceText.Length; i++)
            {
                string replacement;
                Char actChar = sourceText[i];

                // Only letters are looked up, so digits, spaces and punctuation are copied
                // unchanged; for example, "Müller 5" becomes "Mueller 5".
                if (Char.IsLetter(actChar) && convertionMap.TryGetValue(actChar, out replacement))
                    returnValue.Append(replacement);
                else
                    returnValue.Append(actChar);
            }

            return returnValue.ToString();
        }

        /// <summary>
        /// Converts the text into the normal form.
        /// </summary>
        /// <param name="text">Converted text.</param>
        /// <param name="unifications">Unifications set.</param>
        public String Unificate(String text, StringUnifications unifications)
        {
            String returnValue = text;

            // Flags are tested by masking, so any combination works. With SPECIAL_SIGN, CASE,
            // SPACE and ALPHANUMERIC_ONLY all set, "  Straße \r\n 5 " becomes "  Strasse \r\n 5 ",
            // then "  STRASSE \r\n 5 ", then "STRASSE 5", and finally "STRASSE5".
            if ((unifications & StringUnifications.SPECIAL_SIGN) == StringUnifications.SPECIAL_SIGN)
                returnValue = unificateSpecialSign(returnValue);

            // Upper-casing runs after transliteration, so 'ß' has already become "ss" and ends up
            // as "SS"; ToUpper follows the current culture.
            if ((unifications & StringUnifications.CASE) == StringUnifications.CASE)
                returnValue = returnValue.ToUpper();

            // Trim first removes leading and trailing whitespace, then each inner run becomes one
            // space: "a \r\n  b" gives "a b".
            if ((unifications & StringUnifications.SPACE) == StringUnifications.SPACE)
                returnValue = multipleSpaceExp.Replace(returnValue.Trim(), SINGLE_SPACE);

            // This step runs last, so spaces just collapsed are removed too; without SPECIAL_SIGN,
            // letters such as 'é' are dropped here instead of becoming 'e'.
            if ((unifications & StringUnifications.ALPHANUMERIC_ONLY) == StringUnifications.ALPHANUMERIC_ONLY)
                returnValue = alphaNumericOnlyExp.Replace(returnValue, "");

            return returnValue;
        }

        /// <summary>
        /// Converts the text into normal form.
        /// </summary>
        public String Unificate(String text)
        {
            return Unificate(text, StringUnifications.ALL);
        }

        /// <summary>
        /// Returns true for null, "" and strings made only of whitespace such as "\n" or " \t ";
        /// the trimmed value is a local copy, so the caller's string is unaffected.
        /// </summary>
        public bool IsEmptyString(string str)
        {
            // string.Length is zero when only '\n' i.e. in text area -> empty row
            if (str != null) str = str.Trim();
            return String.IsNullOrEmpty(str);
        }
    } // StringUnificator

}
