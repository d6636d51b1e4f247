/*
 * Holds per-country configuration values with built-in defaults, plus a keyed collection that
 * indexes these settings by their Country string. Every property reads or writes its backing field
 * directly, with no validation. The collection reads each item's key from Country when the item is
 * inserted, so Country must be set and unique before the item is added.
 * SystemSettings.GetCountrySetting relies on that key for its lookup.
 */
using System;
using System.Collections.ObjectModel;

namespace AlneTia.Data.Exchange.EasyOnline
{
    public class CountrySetting
    {
        #region fields

        /// <summary>
        /// Serves as the lookup key in CountrySettingsCollection. It stays null when the
        /// parameterless constructor is used.
        /// </summary>
        private String country;
        /// <summary>
        /// Defaults to 10 as a decimal literal, so arithmetic on the increment stays in decimal
        /// rather than floating point.
        /// </summary>
        private Decimal bidPriceIncrement = 10m;
        private Boolean recommendationsEnabled = false;
        /// <summary>
        /// Both salvage disclose delays default to 24*60, which is 1440, while the fleet
        /// counterparts below default to 0. This class fixes no unit for them.
        /// </summary>
        private Int32 salvageMaxBidDiscloseDelay = 24*60;
        private Int32 salvageRankDiscloseDelay = 24*60;
        private Int32 fleetMaxBidDiscloseDelay = 0;
        private Int32 fleetRankDiscloseDelay = 0;
        /// <summary>
        /// Salvage and fleet start with opposite tax treatment: salvage bid prices include tax by
        /// default, fleet bid prices do not.
        /// </summary>
        private Boolean salvageBidPriceIncludesTax = true;
        private Boolean fleetBidPriceIncludesTax = false;
        private Boolean displayCompleteChassisNumber = false;
        private Boolean salvageValueSparePartLinkEnabled = false;
        private Boolean fleetSparePartLinkEnabled = false;
        /// <summary>
        /// Kept as one raw string; nothing in this class splits or checks it.
        /// </summary>
        private String sparePartUrls;
        /// <summary>
        /// These two flags and the string fields below have no initializer, so they start as false
        /// or null.
        /// </summary>
        private Boolean salvageSellProcedure;
        private Boolean fleetSellProcedure;
        private String locationDisplayFormat;
        private String salvageForeignBidHint;
        private String fleetForeignBidHint;

        #endregion 

        #region constructors

        /// <summary>
        /// Keeps every field default listed above and leaves Country null.
        /// </summary>
        public CountrySetting()
        {
            
        }

        public CountrySetting(String country)
        {
            this.country = country;
        }

        #endregion 

        #region properties

        /// <summary>
        /// Changing Country after the setting has been added to a CountrySettingsCollection does
        /// not re-key it, because the collection keeps the key it read at insertion.
        /// </summary>
        public String Country 
        {
            get { return country; }
            set { country = value; }
        }

        public Decimal BidPriceIncrement
        {
            get { return bidPriceIncrement; }
            set { bidPriceIncrement = value; }
        }

        public Boolean RecommendationsEnabled
        {
            get { return recommendationsEnabled; }
            set { recommendationsEnabled = value; }
        }

        public Int32 SalvageMaxBidDiscloseDelay
        {
            get { return salvageMaxBidDiscloseDelay; }
            set { salvageMaxBidDiscloseDelay = value; }
        }

        public Int32 SalvageRankDiscloseDelay
        {
            get { return salvageRankDiscloseDelay; }
            set { salvageRankDiscloseDelay = value; }
        }

        public Int32 FleetMaxBidDiscloseDelay
        {
            get { return fleetMaxBidDiscloseDelay; }
            set { fleetMaxBidDiscloseDelay = value; }
        }

        public Int32 FleetRankDiscloseDelay
        {
            get { return fleetRankDiscloseDelay; }
            set { fleetRankDiscloseDelay = value; }
        }

        public Boolean SalvageBidPriceIncludesTax
        {
            get { return salvageBidPriceIncludesTax; }
            set { salvageBidPriceIncludesTax = value; }
        }

        public Boolean FleetBidPriceIncludesTax
        {
            get { return fleetBidPriceIncludesTax; }
            set { fleetBidPriceIncludesTax = value; }
        }

        public Boolean DisplayCompleteChassisNumber
        {
            get { return displayCompleteChassisNumber; }
            set { displayCompleteChassisNumber = value; }
        }

        public Boolean SalvageValueSparePartLinkEnabled
        {
            get { return salvageValueSparePartLinkEnabled; }
            set { salvageValueSparePartLinkEnabled = value; }
        }

        public Boolean FleetSparePartLinkEnabled
        {
            get { return fleetSparePartLinkEnabled; }
            set { fleetSparePartLinkEnabled = value; }
        }

        public String SparePartUrls
        {
            get { return sparePartUrls; }
            set { sparePartUrls = value; }
        }

        public Boolean SalvageSellProcedure
        {
            get { return salvageSellProcedure; }
            set { salvageSellProcedure = value; }
        }

        public Boolean FleetSellProcedure
        {
            get { return fleetSellProcedure; }
            set { fleetSellProcedure = value; }
        }

        public String LocationDisplayFormat
        {
            get { return locationDisplayFormat; }
            set { locationDisplayFormat = value; }
        }

        public String SalvageForeignBidHint
        {
            get { return salvageForeignBidHint; }
            set { salvageForeignBidHint = value; }
        }

        public String FleetForeignBidHint
        {
            get { return fleetForeignBidHint; }
            set { fleetForeignBidHint = value; }
        }

        #endregion
    }


    /// <summary>
    /// Adding a second setting with an equal Country throws ArgumentException. String keys use the
    /// default ordinal comparer, so two countries differing only in letter case are separate keys.
    /// </summary>
    public class CountrySettingsCollection : KeyedCollection<String, CountrySetting>
    {
        /// <summary>
        /// Called by the base class on each insert or replace to obtain the key. It returns Country
        /// as-is, with no trimming or case folding.
        /// </summary>
        protected override String GetKeyForItem(CountrySetting item)
        {
            return item.Country;
        }
    }
}
