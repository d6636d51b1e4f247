using System;
using System.Globalization;
using System.Threading;

namespace AlneTia.Utils
{
    /// <summary>
    /// Order of day, month and year in a culture's short date pattern.
    /// </summary>
    public enum DateFormat
    {
        Undefined,
        DayMonthYear,
        MonthDayYear,
        YearMonthDay,
        YearDayMonth,
        DayYearMonth,
        MonthYearDay
    }

    /// <summary>
    /// Where day, month and year stand (1 to 3) in the short date pattern of a culture.
    /// </summary>
    public class DateFormatInfo
    {
        private CultureInfo cultureInfo;
        private int dayPosition;
        private int monthPosition;
        private int yearPosition;
        private DateFormat dateFormat = DateFormat.Undefined;

        public DateFormatInfo(CultureInfo cultureInfo)
        {
            this.cultureInfo = cultureInfo;
            string pattern = cultureInfo.DateTimeFormat.ShortDatePattern;
            int day = pattern.IndexOf('d');
            int month = pattern.IndexOf('M');
            int year = pattern.IndexOf('y');

            if (day >= 0 && month >= 0 && year >= 0)
            {
                this.dayPosition = 1 + (month < day ? 1 : 0) + (year < day ? 1 : 0);
                this.monthPosition = 1 + (day < month ? 1 : 0) + (year < month ? 1 : 0);
                this.yearPosition = 1 + (day < year ? 1 : 0) + (month < year ? 1 : 0);
                if (this.dayPosition == 1)
                {
                    this.dateFormat = this.monthPosition == 2 ? DateFormat.DayMonthYear : DateFormat.DayYearMonth;
                }
                else if (this.monthPosition == 1)
                {
                    this.dateFormat = this.dayPosition == 2 ? DateFormat.MonthDayYear : DateFormat.MonthYearDay;
                }
                else
                {
                    this.dateFormat = this.monthPosition == 2 ? DateFormat.YearMonthDay : DateFormat.YearDayMonth;
                }
            }
            else
            {
                // a pattern without all three parts: the controls still lay out day, month, year
                this.dayPosition = 1;
                this.monthPosition = 2;
                this.yearPosition = 3;
            }
        }

        /// <summary>
        /// The date format of the current thread's culture.
        /// </summary>
        public static DateFormatInfo GetCurrentDateFormatInfo()
        {
            return new DateFormatInfo(Thread.CurrentThread.CurrentCulture);
        }

        public CultureInfo CultureInfo
        {
            get { return this.cultureInfo; }
        }

        public DateFormat DateFormat
        {
            get { return this.dateFormat; }
        }

        public int DayPosition
        {
            get { return this.dayPosition; }
        }

        public int MonthPosition
        {
            get { return this.monthPosition; }
        }

        public int YearPosition
        {
            get { return this.yearPosition; }
        }
    }
}
