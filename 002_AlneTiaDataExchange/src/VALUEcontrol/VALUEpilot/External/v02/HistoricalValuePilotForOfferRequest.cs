/*
 * An offer valuation request that also names the date the valuation should apply to.
 */
using System;
using System.Xml.Serialization;

namespace AlneTia.Data.Exchange.VALUEcontrol.VALUEpilot.External.v02
{
    // ReSharper disable once InconsistentNaming
    [XmlRoot(ElementName = nameof(HistoricalValuePilotForOfferRequest))]
    public class HistoricalValuePilotForOfferRequest : ValuePilotForOfferRequest
    {
        #region Öffentliche Felder/Propertys

        /// <summary>
        /// Not nullable, so an unset date is sent as DateTime.MinValue.
        /// </summary>
        public DateTime ValidForDate
        {
            get;
            set;
        }

        #endregion
    }
}
