/*
 * Finds the most recent date falling on a given weekday, counting today if it matches. The result
 * is at midnight.
 */
using System;

namespace AlneTia.Data.Processing.Common
{
    public static partial class Utils
    {
        public static class Chrono
        {
            public static DateTime GetLast(DayOfWeek day)
            {
                DateTime _date = DateTime.Now;

                while (_date.DayOfWeek != day) _date = _date.AddDays(-1);
                // Rebuilding from year, month and day drops the time of day that DateTime.Now
                // carried.
                return new DateTime(_date.Year, _date.Month, _date.Day);
            }
        }
    }
}
