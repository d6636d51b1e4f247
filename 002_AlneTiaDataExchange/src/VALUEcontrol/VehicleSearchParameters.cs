/*
 * Groups the limits of a vehicle search: tolerances with minimum and maximum values for first
 * registration, power and mileage, a search radius, and the variant, equipment and drive type as
 * text.
 */
using System;
using AlneTia.Data.Exchange.Requests;

namespace AlneTia.Data.Exchange.VALUEcontrol
{
    public class VehicleSearchParameters
    {
        public Tolerance FirstRegistrationDateTolerance { get; set; }

        /// <summary>
        /// These dates are non-nullable, so an unset date reads as DateTime.MinValue rather than
        /// null.
        /// </summary>
        public DateTime MinimumFirstRegistrationDate { get; set; }
        
        public DateTime MaximumFirstRegistrationDate { get; set; }
        
        public Tolerance PowerTolerance { get; set; }

        public Measure MinimumPower { get; set; }
        
        public Measure MaximumPower { get; set; }
       
        public Tolerance MileageTolerance { get; set; }
        
        public Measure MinimumMileage { get; set; }
        
        public Measure MaximumMileage { get; set; }

        public Measure SearchRadius { get; set; }

        public string Variant { get; set; }

        public string Equipment { get; set; }

        public string DriveType { get; set; }
    }
}
