/*
 * Reports the search ranges used to find comparable vehicles: for registration date, power and
 * mileage it keeps a tolerance next to explicit minimum and maximum values, plus search radius,
 * variant and equipment.
 */
using System;

namespace AlneTia.Data.Exchange.VALUEcontrol.VALUEpilot.External.v02
{
    public class MarketVehicleSearchParameters
    {
        /// <summary>
        /// Nothing here derives the minimum or maximum from the tolerance or checks that they
        /// agree.
        /// </summary>
        public Tolerance FirstRegistrationDateTolerance
        {
            get;
            set;
        }

        /// <summary>
        /// DateTime is not nullable, so an unset bound reads as DateTime.MinValue.
        /// </summary>
        public DateTime MinimumFirstRegistrationDate
        {
            get;
            set;
        }

        public DateTime MaximumFirstRegistrationDate
        {
            get;
            set;
        }

        public Tolerance PowerTolerance
        {
            get;
            set;
        }

        public Measure MinimumPower
        {
            get;
            set;
        }

        public Measure MaximumPower
        {
            get;
            set;
        }

        public Tolerance MileageTolerance
        {
            get;
            set;
        }

        public Measure MinimumMileage
        {
            get;
            set;
        }

        public Measure MaximumMileage
        {
            get;
            set;
        }

        public Measure SearchRadius
        {
            get;
            set;
        }

        public string Variant
        {
            get;
            set;
        }

        public string Equipment
        {
            get;
            set;
        }
    }
}
