/*
 * Small static string utilities: a blank test, a null-to-empty guard, date and duration
 * formatting, and joining of non-blank parts.
 */
using System;
using System.Text;
using System.Globalization;

namespace AlneTia.Data.Exchange
{
	public static class StringHelper
	{
		public static bool IsSet(string text)
		{
			if (text == null)
				return false;
			if (text.Trim().Length == 0)
				return false;
			return true;
		}

		public static string EnsureNotNull(string text)
		{
			if (text == null)
				return string.Empty;
			return text;
		}

		public static string ConvertDateToString(DateTime dateTime, string format)
		{
			// The default DateTime value (DateTime.MinValue) prints as "-" instead of a date.
			if (dateTime == new DateTime()) return "-";

			return dateTime.ToString(format);
		}

		/// <summary>
		/// Converts the TimeSpan span to a string of format [h]h:mm
		/// </summary>
		/// <param name="span">span</param>
		/// <returns>Returns the string of format [h]h:mm</returns>
		public static string ConvertTimeSpanToString(TimeSpan span)
		{
			// Hours come from truncated TotalHours, so days roll into hours: 1 day 2 h 5 min gives
			// "26:05" with a colon separator. d2 pads, so 2 h 5 min gives "02:05".
			return String.Format("{0:d2}{1}{2:d2}", (int)span.TotalHours, CultureInfo.CurrentCulture.DateTimeFormat.TimeSeparator, span.Minutes);
		}

		public static string ConcatAndSeparate(string separator, params string[] strings)
		{
			StringBuilder sb = new StringBuilder();
			// Null or blank parts are skipped, and the separator goes only between kept parts.
			// E.g. ", " over ("a", null, " ", "b") yields "a, b"; kept parts are not trimmed.
			for (int i = 0; i < strings.Length; i++)
			{
				string current = strings[i];
				if (IsSet(current))
				{
					if (sb.Length > 0)
					{
						sb.Append(separator);
					}
					sb.Append(current);
				}
			}
			return sb.ToString();
		}
	}
}
