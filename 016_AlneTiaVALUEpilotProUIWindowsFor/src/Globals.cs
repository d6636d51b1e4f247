/*
 * Holds application-wide formatting state: a resource handler, a fixed en-US culture, and format
 * strings built from the current thread's culture. The static constructor fills all of it once,
 * through SetCultureFormats. The pattern properties only return cached strings, so
 * SetCultureFormats must be called again after the thread culture changes.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using Microsoft.Win32;

using AlneTia.Common;

namespace AlneTia.VALUEpilot.Pro.UI.Windows.Forms
{
	public static class Globals
	{
		public enum GlobalizationPatterns
		{
			DateShortTimeShort = 0,
			DateShort = 1,
			DateYearMonth = 2,
			Numeric = 3
		}

		public static CultureInfo EnglishCulture;
		public static ResourceHandler ResourceHandler;

		static Globals()
		{
			ResourceHandler = new ResourceHandler(
				typeof(Globals),
				"AlneTia.VALUEpilot.Pro.UI.Windows.Forms.Resources");

			EnglishCulture = CultureInfo.GetCultureInfo("en-US");

			SetCultureFormats();
		}

		private static CultureInfo currentCulture;

		public static CultureInfo CurrentCulture
		{
			get
			{
				// Lazy fallback for when the cached culture is null; SetCultureFormats normally
				// fills it first.
				if (currentCulture == null)
				{
					currentCulture = Thread.CurrentThread.CurrentCulture;
				}

				return currentCulture;
			}
		}

		private static string yearMonthPattern;

		public static string YearMonthPattern
		{
			get { return Globals.yearMonthPattern; }
		}

		private static string numericPattern;

		public static string NumericPattern
		{
			get { return Globals.numericPattern; }
		}

        private static string dateShortPattern;

        public static string DateShortPattern
		{
            get { return Globals.dateShortPattern; }
		}

        private static string dateTimeShortPattern;

        public static string DateTimeShortPattern
        {
            get { return Globals.dateTimeShortPattern; }
        }



		/// <summary>
		/// Set formatting for Currency, Numeric, Date &amp; Time objects
		/// </summary>
		public static void SetCultureFormats()
		{
			currentCulture = Thread.CurrentThread.CurrentCulture;

			DateTimeFormatInfo dateTimeInfo = Thread.CurrentThread.CurrentCulture.DateTimeFormat;

            dateTimeShortPattern = dateTimeInfo.ShortDatePattern + " " + dateTimeInfo.ShortTimePattern;

            dateShortPattern = dateTimeInfo.ShortDatePattern;
			// Picks the order by which letter comes first: "M/d/yyyy" gives month 0 and year 4, so
			// "MM/yyyy"; "yyyy-MM-dd" gives year 0 and month 5, so "yyyy-MM".
			int indexOfMonth = dateShortPattern.IndexOf("M");
			int indexOfYear = dateShortPattern.IndexOf("y");
			if (indexOfMonth > indexOfYear)
			{
				Globals.yearMonthPattern = String.Format("yyyy{0}MM", dateTimeInfo.DateSeparator);
			}
			else
			{
				Globals.yearMonthPattern = String.Format("MM{0}yyyy", dateTimeInfo.DateSeparator);
			}

			NumberFormatInfo numberFormatInfo = Thread.CurrentThread.CurrentCulture.NumberFormat;

			// Fraction digits follow CurrencyDecimalDigits, so 2 gives "###,###,###,###0.00". In a
			// custom format string, "," and "." print the culture's own group and decimal
			// separators.
			Globals.numericPattern = String.Format("###,###,###,###0.{0}", new string('0', numberFormatInfo.CurrencyDecimalDigits));
		}
	}
}
