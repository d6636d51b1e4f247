/*
 * A VIN-based valuation request that also names the date the valuation should apply to.
 */
using System;
using System.Xml.Serialization;
using AlneTia.Data.Exchange.Requests;

namespace AlneTia.Data.Exchange.VALUEcontrol.VALUEpilot.External.v02
{
    // ReSharper disable once InconsistentNaming
    [XmlRoot(ElementName = nameof(HistoricalValuePilotForVinRequest))]
    public class HistoricalValuePilotForVinRequest : ValuePilotForVinRequest
    {
        #region Öffentliche Felder/Propertys

        /// <summary>
        /// Not nullable; left unset, it carries DateTime.MinValue into the request.
        /// </summary>
        public DateTime ValidForDate
        {
            get;
            set;
        }
    
        #endregion
    }
}
