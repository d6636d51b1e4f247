/*
 * Keeps transaction settings: a running transaction number, switches for saving, XML, e-mail,
 * repair costs and display options, a default radius, sort choices and corridor limits. Everything
 * serializes to XML except the two filenames, which are excluded. GetNextFileNumber advances the
 * stored counter and formats it as a file number.
 */
using System;
using System.Xml.Serialization;
using AlneTia.Data.Exchange.VALUEcontrol;

namespace AlneTia.VALUEpilot.Pro.Model
{
    public class TransactionInfo : ICloneable 
    {
        /// <summary>
        /// Sets the defaults a new configuration starts with. ShowMarketAnalysis,
        /// ShowReferencePrice, ShowEquipmentPrices, ShowAdAge and MaximumVehiclesWithinCorridor are
        /// not set here, so they start false or null.
        /// </summary>
        public TransactionInfo()
        {
            this.LastTransactionNumber = 0;
            this.ResultSavingEnabled = false;
            this.XmlFileGenerationEnabled = false;
            this.EmailSendingEnabled = false;
            this.CostsOfRepairEnabled = true;
            this.OnlyDealerCars = false;
            this.DefaultSearchRadius = 0;     
            this.ImportFileNameEnabled = true; 
            this.SortCriteria = null;
            this.SortDirection = null;
            this.MaximumVehiclesBelowCorridor = null;
            this.MaximumVehiclesAboveCorridor = null;       
            this.ShowAdditionalVehicles = false;
            this.ShowDiagram = false;
            this.ShowDistance = false;
        }

        public int LastTransactionNumber { get; set; }

        public bool ResultSavingEnabled { get; set; }

        public bool XmlFileGenerationEnabled { get; set; }

        public bool EmailSendingEnabled { get; set; }

        public bool CostsOfRepairEnabled { get; set; }

        public bool OnlyDealerCars { get; set; }

        public int DefaultSearchRadius { get; set; }

        public bool ImportFileNameEnabled { get; set; }

        /// <summary>
        /// The XML filename contains no path information, the path is derived from configuration data.
        /// </summary>      
        [XmlIgnore]
        public string XmlFileName { get; set; }

        /// <summary>
        /// The PDF filename contains no path information, the path is derived from configuration data.
        /// </summary>
        [XmlIgnore]
        public string PdfFileName { get; set; }

        //Sort Criteria
        public string SortCriteria { get; set; }

        //Sort Direction
        public string SortDirection { get; set; }

        //maximum vehicles within corridor
        public int? MaximumVehiclesWithinCorridor { get; set; }

        //maximum vehicles below corridor
        public int? MaximumVehiclesBelowCorridor { get; set; }

        //maximum vehicles above corridor
        public int? MaximumVehiclesAboveCorridor { get; set; }

        public bool ShowDistance { get; set; }

        public bool ShowDiagram { get; set; }

        public bool ShowAdditionalVehicles { get; set; }

        public bool ShowMarketAnalysis { get; set; }

        public bool ShowReferencePrice { get; set; }

        public bool ShowEquipmentPrices { get; set; }

        public bool ShowAdAge { get; set; }
        
        /// <summary>
        /// Increments before formatting and pads to at least five digits: with
        /// LastTransactionNumber 41 the result is "VP_00042" and the counter becomes 42, while
        /// 123456 gives "VP_123457" with no truncation. The new value lives only in this object and
        /// outlasts the run only if the object is serialized again.
        /// </summary>
        public string GetNextFileNumber()
        {
            string format = "VP_{0:00000}";
            return string.Format(format, ++this.LastTransactionNumber);
        }
        /// <summary>
        /// All members are values or strings, so a clone's counter advances separately: calling
        /// GetNextFileNumber on a clone leaves the source's number unchanged.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
