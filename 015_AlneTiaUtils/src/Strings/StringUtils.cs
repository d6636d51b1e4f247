using System;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading;

namespace AlneTia.Utils.Strings
{
    /// <summary>
    /// Checks and conversions of input texts. Numbers and dates are read in the current culture.
    /// </summary>
    public static class StringUtils
    {
        private static readonly Regex relativeDayExp = new Regex(@"^[+-]\d+$");
        private static readonly Regex absExp = new Regex(@"\bABS\b", RegexOptions.IgnoreCase);
        private static readonly Regex catalystConverterExp = new Regex(@"\bKATALYSATOR\b", RegexOptions.IgnoreCase);

        #region Numbers

        public static bool IsNumber(string text)
        {
            return IsDouble(text);
        }

        public static bool IsByte(string text)
        {
            byte result;
            return Byte.TryParse(text, NumberStyles.Integer, CultureInfo.CurrentCulture, out result);
        }

        public static bool IsInt(string text)
        {
            int result;
            return Int32.TryParse(text, NumberStyles.Integer, CultureInfo.CurrentCulture, out result);
        }

        public static bool IsLong(string text)
        {
            long result;
            return Int64.TryParse(text, NumberStyles.Integer, CultureInfo.CurrentCulture, out result);
        }

        public static bool IsFloat(string text)
        {
            float result;
            return Single.TryParse(text, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out result);
        }

        public static bool IsDouble(string text)
        {
            double result;
            return Double.TryParse(text, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out result);
        }

        public static bool IsDecimal(string text)
        {
            decimal result;
            return Decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out result);
        }

        #endregion

        #region Dates

        public static bool IsDateTime(string text)
        {
            DateTime result;
            return DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out result);
        }

        /// <summary>
        /// True for a date and for the special dates GetSpecialDate knows.
        /// </summary>
        public static bool IsSpecialDate(string text)
        {
            DateTime result;
            return TryGetSpecialDate(text, out result);
        }

        /// <summary>
        /// Reads a date or a special date: "now" (the current time), "date" (today at midnight),
        /// "+n" / "-n" (today plus or minus n days). Anything else throws FormatException.
        /// </summary>
        public static DateTime GetSpecialDate(string text)
        {
            DateTime result;
            if (!TryGetSpecialDate(text, out result))
            {
                throw new FormatException("'" + text + "' is neither a date nor a special date.");
            }
            return result;
        }

        private static bool TryGetSpecialDate(string text, out DateTime result)
        {
            result = DateTime.MinValue;
            if (text == null)
            {
                return false;
            }
            string trimmed = text.Trim().ToLower();
            int days;
            if (trimmed == "now")
            {
                result = DateTime.Now;
            }
            else if (trimmed == "date")
            {
                result = DateTime.Today;
            }
            else if (relativeDayExp.IsMatch(trimmed) && Int32.TryParse(trimmed, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out days))
            {
                result = DateTime.Today.AddDays(days);
            }
            else
            {
                return DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out result);
            }
            return true;
        }

        /// <summary>
        /// True while the text typed so far can still grow into a date: up to three parts of
        /// digits in the culture's order and separator, day and month of at most 2 digits, the
        /// year of at most 4.
        /// </summary>
        /// <param name="checkValues">also reject day numbers above 31 and month numbers above 12</param>
        public static bool IsPotentialDate(string text, bool checkValues)
        {
            DateFormatInfo dfInfo = DateFormatInfo.GetCurrentDateFormatInfo();
            string[] parts = text.Split(new string[] { dfInfo.CultureInfo.DateTimeFormat.DateSeparator }, StringSplitOptions.None);
            if (parts.Length > 3)
            {
                return false;
            }
            for (int i = 0; i < parts.Length; i++)
            {
                int position = i + 1;
                int maxLength = position == dfInfo.YearPosition ? 4 : 2;
                int maxValue = position == dfInfo.DayPosition ? 31 : (position == dfInfo.MonthPosition ? 12 : 9999);
                if (!IsPotentialNumberPart(parts[i], i == parts.Length - 1, maxLength, checkValues ? maxValue : Int32.MaxValue))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// True while the text typed so far can still grow into a time: hours, minutes and
        /// seconds of at most 2 digits, separated by the culture's time separator.
        /// </summary>
        public static bool IsPotentialTime(string text)
        {
            return IsPotentialTime(text, true, true);
        }

        /// <summary>
        /// True while the text typed so far can still grow into a date, optionally followed by a
        /// space and a time.
        /// </summary>
        /// <param name="checkValues">see IsPotentialDate</param>
        /// <param name="allowTime">a time may follow the date</param>
        /// <param name="allowSeconds">the time may hold seconds</param>
        public static bool IsPotentialDateTime(string text, bool checkValues, bool allowTime, bool allowSeconds)
        {
            int space = text.IndexOf(' ');
            if (space < 0)
            {
                return IsPotentialDate(text, checkValues);
            }
            return allowTime && IsPotentialDate(text.Substring(0, space), checkValues)
                && IsPotentialTime(text.Substring(space + 1), checkValues, allowSeconds);
        }

        private static bool IsPotentialTime(string text, bool checkValues, bool allowSeconds)
        {
            string[] parts = text.Split(new string[] { Thread.CurrentThread.CurrentCulture.DateTimeFormat.TimeSeparator }, StringSplitOptions.None);
            if (parts.Length > (allowSeconds ? 3 : 2))
            {
                return false;
            }
            for (int i = 0; i < parts.Length; i++)
            {
                int maxValue = i == 0 ? 23 : 59;
                if (!IsPotentialNumberPart(parts[i], i == parts.Length - 1, 2, checkValues ? maxValue : Int32.MaxValue))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Only the last part may still be empty.
        /// </summary>
        private static bool IsPotentialNumberPart(string part, bool isLast, int maxLength, int maxValue)
        {
            if (part.Length == 0)
            {
                return isLast;
            }
            if (part.Length > maxLength)
            {
                return false;
            }
            foreach (char c in part)
            {
                if (c < '0' || c > '9')
                {
                    return false;
                }
            }
            return Int32.Parse(part) <= maxValue;
        }

        #endregion

        #region Equipment

        /// <summary>
        /// True when the equipment text names ABS as a word, e.g. " ABS KATALYSATOR ".
        /// </summary>
        public static bool IsEquipmentWithAbs(string equipment)
        {
            return equipment != null && absExp.IsMatch(equipment);
        }

        /// <summary>
        /// True when the equipment text names a catalytic converter ("KATALYSATOR") as a word.
        /// </summary>
        public static bool IsEquipmentWithCatalystConverter(string equipment)
        {
            return equipment != null && catalystConverterExp.IsMatch(equipment);
        }

        #endregion
    }
}
