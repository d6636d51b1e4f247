/*
 * Requests a valuation by VIN, sending mileage, registration date, location, equipment and repair
 * cost figures directly instead of through a Vehicle object; the base class supplies the
 * calculation flags and corridor options.
 */
using System;
using System.Xml.Serialization;

namespace AlneTia.Data.Exchange.VALUEcontrol.VALUEpilot.External.v02
{
    // ReSharper disable once InconsistentNaming
    [XmlRoot(ElementName = nameof(ValuePilotForVinRequest))]
    public class ValuePilotForVinRequest : ValuePilotRequestBase
    {
        #region Public Properties

        /// <summary>
        ///     Vehicle's vin.
        /// </summary>
        public string Vin
        {
            get;
            set;
        }

        public Measure Mileage
        {
            get;
            set;
        }

        /// <summary>
        /// Unlike Vehicle, which stores an optional date offset, this is a plain DateTime, so an
        /// unset date is sent as DateTime.MinValue.
        /// </summary>
        public DateTime FirstRegistrationDate
        {
            get;
            set;
        }

        public string LocationCountry
        {
            get;
            set;
        }

        public string LocationPostCode
        {
            get;
            set;
        }

        /// <summary>
        /// Equipment is a single string; any list format is up to the caller and is not parsed
        /// here.
        /// </summary>
        public string Equipment
        {
            get;
            set;
        }

        /// <summary>
        /// Each cost is a Money with its own currency; nothing here sums the parts into
        /// CostOfTotalRepairs.
        /// </summary>
        public Money CostOfSpareParts
        {
            get;
            set;
        }

        public Money CostOfLabor
        {
            get;
            set;
        }

        /// <summary>
        /// Costs for painting
        /// </summary>
        public Money CostOfPainting
        {
            get;
            set;
        }

        /// <summary>
        /// Costs for repairs in total
        /// </summary>
        public Money CostOfTotalRepairs
        {
            get;
            set;
        }

        /// <summary>
        /// Additional costs
        /// </summary>
        public Money AdditionalCosts
        {
            get;
            set;
        }

        /// <summary>
        /// Calculation type.
        /// </summary>
        public string Calculation
        {
            get;
            set;
        }

        public Money ReplacementValue
        {
            get;
            set;
        }

        public Money SalvageValue
        {
            get;
            set;
        }
        #endregion
    }
}
