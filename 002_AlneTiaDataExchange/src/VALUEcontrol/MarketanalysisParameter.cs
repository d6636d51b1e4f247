/*
 * Bundles the settings of one market-analysis search: a priority and master flag, a minimum
 * vehicle count, ranges for power, mileage and first registration date, and a regional radius and
 * postcode. It also holds a set of Boolean Use flags and a nested MarketanalysisParameterBounds.
 * All members are auto-properties without validation, so a minimum above its maximum is stored as
 * given.
 */
using System;

namespace AlneTia.Data.Exchange.VALUEcontrol
{
    public class MarketanalysisParameter
    {
        /// <summary>
        /// This is the only constructor that creates a bounds object itself. Every other property
        /// keeps its type default: 0, false, null or DateTime.MinValue.
        /// </summary>
        public MarketanalysisParameter()
        {
            MarketanalysisParameterBounds = new MarketanalysisParameterBounds();
        }

        /// <summary>
        /// Takes 28 positional arguments, 24 of them Int32 or Boolean. Swapping neighbours such as
        /// minimumMileage and maximumMileage, or any two Use flags, compiles silently. The bounds
        /// argument sits between useDealerSearch and useBestMatchModelVersion rather than at the
        /// end.
        /// </summary>
        public MarketanalysisParameter(Int32 priority, Boolean isMaster, Int32 minimumVehicles, Int32 minimumPower, Int32 maximumPower, Int32 minimumMileage, Int32 maximumMileage, DateTime minimumFirstRegistrationDate, DateTime maximumFirstRegistrationDate, Int32 regionalSearchRadius, Int32 regionalSearchMaximumRadius, string regionalSearchPostCode, Boolean useVariantSearch, Boolean useRegionalSearch, Boolean useNationwideSearch, Boolean useMileageSearch, Boolean usePlatformSearch, Boolean useDoorSearch, Boolean useEngineSearch, Boolean useGearSearch, Boolean usePowerSearch, Boolean useVatSearch, Boolean useDamageSearch, Boolean useDealerSearch, MarketanalysisParameterBounds marketanalysisParameterBounds, Boolean useBestMatchModelVersion, Boolean useDriveSearch, Boolean parseInputForModelIdentification)
        {
            this.Priority = priority;
            this.IsMaster = isMaster;
            this.MinimumVehicles = minimumVehicles;
            this.MinimumPower = minimumPower;
            this.MaximumPower = maximumPower;
            this.MinimumMileage = minimumMileage;
            this.MaximumMileage = maximumMileage;
            // An unset date bound stays DateTime.MinValue, which nothing here distinguishes from a
            // real date.
            this.MinimumFirstRegistrationDate = minimumFirstRegistrationDate;
            this.MaximumFirstRegistrationDate = maximumFirstRegistrationDate;
            // The radius and its maximum are independent values; nothing keeps the radius at or
            // below the maximum.
            this.RegionalSearchRadius = regionalSearchRadius;
            this.RegionalSearchMaximumRadius = regionalSearchMaximumRadius;
            this.RegionalSearchPostCode = regionalSearchPostCode;
            this.UseVariantSearch = useVariantSearch;
            this.UseRegionalSearch = useRegionalSearch;
            this.UseNationwideSearch = useNationwideSearch;
            this.UseMileageSearch = useMileageSearch;
            this.UsePlatformSearch = usePlatformSearch;
            this.UseDoorSearch = useDoorSearch;
            this.UseEngineSearch = useEngineSearch;
            this.UseGearSearch = useGearSearch;
            this.UsePowerSearch = usePowerSearch;
            this.UseVatSearch = useVatSearch;
            this.UseDamageSearch = useDamageSearch;
            this.UseDealerSearch = useDealerSearch;
            // Stores the reference it receives, including null or an instance shared with another
            // parameter set.
            this.MarketanalysisParameterBounds = marketanalysisParameterBounds;
            this.UseBestMatchModelVersion = useBestMatchModelVersion;
            this.UseDriveSearch = useDriveSearch;
            this.ParseInputForModelIdentification = parseInputForModelIdentification;
        }

        #region Public properties

        /// <summary>
        /// A plain Int32; no ordering or uniqueness is enforced among parameter sets.
        /// </summary>
        public Int32 Priority
        {
            get; set;
        }

        public Boolean IsMaster
        {
            get; set;
        }

        /// <summary>
        /// Defaults to 0 and accepts negatives, since nothing checks it.
        /// </summary>
        public Int32 MinimumVehicles
        {
            get; set;
        }

        public Int32 MinimumPower
        {
            get; set;
        }

        public Int32 MaximumPower
        {
            get; set;
        }

        public Int32 MinimumMileage
        {
            get; set;
        }

        public Int32 MaximumMileage
        {
            get; set;
        }

        public DateTime MinimumFirstRegistrationDate
        {
            get; set;
        }

        public DateTime MaximumFirstRegistrationDate
        {
            get; set;
        }

        public Int32 RegionalSearchRadius
        {
            get; set;
        }

        public Int32 RegionalSearchMaximumRadius
        {
            get; set;
        }

        /// <summary>
        /// Kept as a string, so postcodes with letters or leading zeros, such as 01234, keep their
        /// exact form.
        /// </summary>
        public String RegionalSearchPostCode
        {
            get; set;
        }

        public Boolean UseVariantSearch
        {
            get; set;
        }

        public Boolean UseRegionalSearch
        {
            get; set;
        }

        public Boolean UseNationwideSearch
        {
            get; set;
        }

        public Boolean UseMileageSearch
        {
            get; set;
        }

        public Boolean UsePlatformSearch
        {
            get; set;
        }

        public Boolean UseDoorSearch
        {
            get; set;
        }

        public Boolean UseEngineSearch
        {
            get; set;
        }

        public Boolean UseGearSearch
        {
            get; set;
        }

        public Boolean UsePowerSearch
        {
            get; set;
        }

        public Boolean UseVatSearch
        {
            get; set;
        }

        public Boolean UseDamageSearch
        {
            get; set;
        }

        public Boolean UseDealerSearch
        {
            get; set;
        }

        public Boolean UseBestMatchModelVersion
        {
            get; set;
        }

        public Boolean UseDriveSearch
        {
            get; set;
        }

        public Boolean ParseInputForModelIdentification
        {
            get; set;
        }

        /// <summary>
        /// Mutable and settable at any time. Two parameter sets holding the same bounds instance
        /// see each other's changes to it, and it may be null after the long constructor.
        /// </summary>
        public MarketanalysisParameterBounds MarketanalysisParameterBounds
        {
            get; set;
        }

        #endregion

    }
}
