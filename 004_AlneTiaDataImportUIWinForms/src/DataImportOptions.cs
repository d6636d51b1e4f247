/*
 * Immutable import settings: a date range, a multi-select flag, a recursion flag and a culture.
 * Every constructor goes through construct. It throws ArgumentException unless both dates are
 * exactly midnight and start is earlier than end, and only then stores the fields, which the
 * getters return unchanged. Overloads without a culture parameter use de-DE.
 */
using System;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;
using AlneTia.Controls;
using AlneTia.Data.Import.Service;
using AlneTia.Data.Processing;
using AlneTia.Data.Processing.Interfaces;
using AlneTia.Data.Import.UI.WinForms.Resources;

namespace AlneTia.Data.Import.UI.WinForms
{
    public class DataImportOptions
    {
        private DateTime start;
        private DateTime end;
        private bool allowMultiSelect;
        private bool recursive;

        private CultureInfo cultureInfo;

        public DataImportOptions(DateTime start, DateTime end, bool allowMultiSelect, bool recursive, CultureInfo cultureInfo)
        {
            construct(start, end, allowMultiSelect, recursive, cultureInfo);
        }

        public DataImportOptions(DateTime start, DateTime end, bool allowMultiSelect, bool recursive)
        {
            construct(start, end, allowMultiSelect, recursive, new CultureInfo("de-DE"));
        }

        public DataImportOptions(TimeSpan span, bool allowMultiSelect, bool recursive)
        {
            // End is today at midnight and start is that minus span, so span must be whole days or
            // HasTime rejects start; for example, 7 days gives the range from a week ago to today.
            // A zero or negative span fails the start-before-end check.
            construct(DateTime.Today - span, DateTime.Today, allowMultiSelect, recursive, new CultureInfo("de-DE"));
        }

        public DataImportOptions(DateTime start, DateTime end)
        {
            // Defaults to single selection and recursive mode.
            construct(start, end, false, true, new CultureInfo("de-DE"));
        }

        void construct(DateTime start_, DateTime end_, bool allowMultiSelect_, bool recursive_, CultureInfo cultureInfo_)
        {
            if (HasTime(start_))
            {
                throw new ArgumentException("Hours, minutes, seconds and milliseconds are disallowed (the reason is AO controls)", "start_");
            }

            if (HasTime(end_))
            {
                throw new ArgumentException("Hours, minutes, seconds and milliseconds are disallowed (the reason is AO controls)", "end_");
            }

            // Equal dates are rejected too, so start = end = today throws; the shortest valid
            // range is one day.
            if (start_ >= end_)
            {
                throw new ArgumentException("Start date must be less than end date", "start_");
            }

            start = start_;
            end = end_;
            allowMultiSelect = allowMultiSelect_;
            recursive = recursive_;
            cultureInfo = cultureInfo_;
        }

        /// <summary>
        /// Test if the specified DateTime has a time specified
        /// </summary>
        bool HasTime(DateTime dt)
        {
            // Only hour, minute, second and millisecond are compared, so a value differing from
            // midnight by less than a millisecond counts as having no time.
            if (dt.Hour != 0 || dt.Minute != 0 || dt.Second != 0 || dt.Millisecond != 0)
            {
                return true;
            }

            return false;
        }

        public static DataImportOptions DefaultOptions
        {
            get
            {
                // DateTime.Today minus ten years is still midnight, so this passes validation;
                // each read builds a new instance covering the ten years up to today.
                return new DataImportOptions(DateTime.Today.AddYears(-10), DateTime.Today, false, true);
            }
        }

        public DateTime Start
        {
            get
            {
                return start;
            }
        }

        public DateTime End
        {
            get
            {
                return end;
            }
        }

        public bool AllowMultiSelect
        {
            get
            {
                return allowMultiSelect;
            }
        }

        public bool Recursive
        {
            get
            {
                return recursive;
            }
        }

        public CultureInfo CultureInfo
        {
            get
            {
                return cultureInfo;
            }
        }
    }
}
