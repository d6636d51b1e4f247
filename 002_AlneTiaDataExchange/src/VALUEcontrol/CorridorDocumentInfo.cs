/*
 * Describes one requested corridor document: output and search settings stored through the base
 * class, the e-mail target, limits on vehicles within, above and below the corridor, optional
 * display switches, and timing data that is never written to XML.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace AlneTia.Data.Exchange.VALUEcontrol
{
    [Serializable]
    public class CorridorDocumentInfo : MarketanalysisDocumentInfo
    {
        private EmailInfo emailInfo;
        
        public CorridorDocumentInfo()
        {
            this.emailInfo = new EmailInfo();
            this.DebugPerformanceCounters = new List<KeyValuePair<string, TimeSpan>>();
        }

        /// <summary>
        /// Stores the e-mail info as given, which may be null, and leaves the nullable limits and
        /// display switches null; only the counter list is created fresh.
        /// </summary>
        public CorridorDocumentInfo(EmailInfo emailInfo, string fileName, bool returnAsUrl, int maximumRegionalSearchRadius, bool onlyDealerCars,
            int minimumVehicles, int maximumVehicles, bool parseRentadorCalculation, bool parseAldavelCalculation, MarketVehicle marketVehicle)
        {
            this.emailInfo = emailInfo;
            this.FileName = fileName;
            this.ReturnAsUrl = returnAsUrl;
            this.MaximumRegionalSearchRadius = maximumRegionalSearchRadius;
            this.OnlyDealerCars = onlyDealerCars;
            this.MinimumVehicles = minimumVehicles;
            this.MaximumVehicles = maximumVehicles;
            this.ParseRentadorCalculation = parseRentadorCalculation;
            this.ParseAldavelCalculation = parseAldavelCalculation;
            this.MarketVehicle = marketVehicle;
            this.DebugPerformanceCounters = new List<KeyValuePair<string, TimeSpan>>();
        }

        public EmailInfo EmailInfo
        {
            get { return emailInfo; }
            set { emailInfo = value; }
        }

        /// <summary>
        /// These nullable limits and switches stay null unless set, so a reader can tell an unset
        /// option from an explicit zero or false.
        /// </summary>
        public int? MaximumVehiclesWithinCorridor { get; set; }

        public int? MaximumVehiclesAboveCorridor { get; set; }

        public int? MaximumVehiclesBelowCorridor { get; set; }

        public bool? ShowAdditionalVehicles { get; set; }

        public bool? ShowDiagram { get; set; }

        public bool? ShowDistance { get; set; }

        public bool? ShowMarketAnalysis { get; set; }

        public bool? ShowReferencePrice { get; set; }
        
        public bool? ShowEquipmentPrices { get; set; }

        public bool? ShowAdAge { get; set; }

        /// <summary>
        /// Each entry pairs a label with an elapsed time; the list is never written to XML and
        /// starts empty under both constructors.
        /// </summary>
        [XmlIgnore]
        public List<KeyValuePair<string, TimeSpan>> DebugPerformanceCounters { get; set; }

        [XmlIgnore]
        public DateTime DebugTimeStamp { get; set; }
    }
}
