/*
 * Holds system-wide settings: an idle-day limit, the country settings and the subsidiaries.
 * GetCountrySetting resolves a country to its configured entry. For an unknown or null country it
 * returns a single shared instance built with CountrySetting's default values.
 */
using System;

namespace AlneTia.Data.Exchange.EasyOnline
{
    public class SystemSettings
    {
        #region fields

        private Int32 maximumIdleDays = 30;
        private CountrySettingsCollection countrySettings = new CountrySettingsCollection();
        private SubsidiaryCollection subsidiaries = new SubsidiaryCollection();
        /// <summary>
        /// Static, so it is shared by every SystemSettings instance and every caller of
        /// GetCountrySetting. Writing to the returned default changes the fallback that every
        /// caller sees.
        /// </summary>
        private static readonly CountrySetting defaultCountrySetting = new CountrySetting();

        #endregion

        #region properties

        public Int32 MaximumIdleDays
        {
            get { return maximumIdleDays; }
            set { maximumIdleDays = value; }
        }

        public CountrySettingsCollection CountrySettings
        {
            get { return countrySettings; }
            set { countrySettings = value; }
        }

        public SubsidiaryCollection Subsidiaries
        {
            get { return subsidiaries; }
            set { subsidiaries = value; }
        }

        #endregion

        #region public functions

        public CountrySetting GetCountrySetting(String country)
        {
            // The null check comes first because KeyedCollection.Contains throws on a null key.
            // Null and unknown countries both fall through to defaultCountrySetting rather than
            // null.
            if (country != null && countrySettings.Contains(country))
            {
                return countrySettings[country];
            }
            return defaultCountrySetting;
        }

        #endregion
    }
}
