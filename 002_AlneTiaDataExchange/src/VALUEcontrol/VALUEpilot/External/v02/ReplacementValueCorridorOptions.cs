/*
 * Controls how a replacement value corridor is produced and delivered: document settings,
 * dealer-only and radius limits for the search, optional email sending, sorting, per-section
 * vehicle limits and a set of display switches.
 */
using System.Xml.Serialization;

namespace AlneTia.Data.Exchange.VALUEcontrol.VALUEpilot.External.v02
{
    public class ReplacementValueCorridorOptions
    {
        #region Public Properties

        /// <summary>
        /// Settings for the generated document; no default is created, so it is null until set.
        /// </summary>
        public DocumentSettings Document
        {
            get;
            set;
        }

        /// <summary>
        ///     Limits search results to dealers
        /// </summary>
        public bool OnlyDealerVehicles
        {
            get;
            set;
        }

        /// <summary>
        ///     Maximum distance in km for regional search result.
        /// </summary>
        public Measure MaximumRegionalSearchRadius
        {
            get;
            set;
        }

        /// <summary>
        ///     In case of there are more than one receiver, the email addresses are separated with ;
        /// </summary>
        public string EmailAddress
        {
            // The class does not split or validate the addresses.
            get;
            set;
        }

        /// <summary>
        /// A plain bool, so it defaults to false when not set.
        /// </summary>
        public bool SendEmail
        {
            get;
            set;
        }

        /// <summary>
        /// Nullable sort and count settings let a caller leave a choice unset, which is distinct
        /// from giving zero or a specific value.
        /// </summary>
        public SortCriteria? SortCriteria
        {
            get;
            set;
        }

        public SortDirection? SortDirection
        {
            get;
            set;
        }

        public int? MaximumVehiclesWithinCorridor
        {
            get;
            set;
        }

        public int? MaximumVehiclesBelowCorridor
        {
            get;
            set;
        }

        public int? MaximumVehiclesAboveCorridor
        {
            get;
            set;
        }

        /// <summary>
        /// Each display switch is a nullable bool, so unset, true and false are three distinct
        /// states.
        /// </summary>
        public bool? ShowDistance
        {
            get;
            set;
        }

        public bool? ShowDiagram
        {
            get;
            set;
        }

        public bool? ShowAdditionalVehicles
        {
            get;
            set;
        }

        public bool? ShowMarketAnalysis
        {
            get;
            set;
        }

        public bool? ShowReferencePrice
        {
            get;
            set;
        }

        public bool? ShowEquipmentPrices
        {
            get;
            set;
        }

        public bool? ShowAdAge
        {
            get;
            set;
        }

        #endregion
    }
}
