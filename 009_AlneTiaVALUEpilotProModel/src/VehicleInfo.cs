/*
 * Describes the vehicle to be valued: its identity, engine and gearbox, registration date,
 * mileage, doors, power and volume with their units, color, location, free equipment and
 * calculation text, drive type, costs, a Germany flag and platforms. Every property has a private
 * setter, so the single 25-argument constructor fixes all values, and there is no parameterless
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace AlneTia.VALUEpilot.Pro.Model
{
    public class VehicleInfo
    {
        /// <summary>
        /// Arguments are stored as given, without checks or conversion. The CostInfo and the
        /// platforms list are kept by reference, so any later change the caller makes to them shows
        /// through here.
        /// </summary>
        public VehicleInfo (string vehicleType, string manufacturer, string type, string model, string engineType, string gearboxType, string platform, DateTime firstRegistration, int mileage, 
            string mileageUnit, int numberOfDoors, int power, string powerUnit, int volume, 
                               string volumeUnit, string color, string country, string postcode, 
                               string equipmentText, string vinEquipmentText, string calculationText, string driveType, CostInfo costInfo, bool isValidForGermany, List<string> platforms)
        {
            this.VehicleType = vehicleType;
            this.Manufacturer = manufacturer;
            this.Type = type;
            this.Model = model;
            this.EngineType = engineType;
            this.GearboxType = gearboxType;
            this.Platform = platform;
            this.FirstRegistration = firstRegistration;
            this.Mileage = mileage;
            this.MileageUnit = mileageUnit;
            this.NumberOfDoors = numberOfDoors;
            this.Power = power;
            this.PowerUnit = powerUnit;
            this.Volume = volume;
            this.VolumeUnit = volumeUnit;
            this.Color = color;
            this.Country = country;
            this.Postcode = postcode;
            this.EquipmentText = equipmentText;
            this.VinEquipmentText = vinEquipmentText;
            this.CalculationText = calculationText;
            this.DriveType = driveType;
            this.CostInfo = costInfo;
            this.IsValidForGermany = isValidForGermany;
            this.Platforms = platforms;
        }
        /// <summary>
        /// A plain string, not the VehicleType enumeration that LookupHelper takes; nothing here
        /// converts between the two.
        /// </summary>
        public string VehicleType { get; private set; }

        public string Manufacturer { get; private set; }

        public string Type { get; private set; }

        public string Model { get; private set; }

        public string EngineType { get; private set; }

        public string GearboxType { get; private set; }

        public string Platform { get; private set; }

        public DateTime FirstRegistration { get; private set; }

        /// <summary>
        /// The number is stored apart from MileageUnit, just as Power and Volume are stored apart
        /// from their units. No conversion happens here, so readers must pair each value with its
        /// unit.
        /// </summary>
        public int Mileage { get; private set; }

        public string MileageUnit { get; private set; }

        public int NumberOfDoors { get; private set; }

        public int Power { get; private set; }

        public string PowerUnit { get; private set; }

        public int Volume { get; private set; }

        public string VolumeUnit { get; private set; }

        public string Color { get; private set; }

        public string Country { get; private set; }

        public string Postcode { get; private set; }

        public string EquipmentText { get; private set; }

        public string VinEquipmentText { get; private set; }

        public string CalculationText { get; private set; }

        /// <summary>
        /// The setter is private, but CostInfo's own properties remain writable.
        /// </summary>
        public CostInfo CostInfo { get; private set; }

        public string DriveType { get; private set; }

        public bool IsValidForGermany { get; private set; }

        /// <summary>
        /// Kept apart from the single Platform string; nothing ties the two together.
        /// </summary>
        [XmlIgnore]
        public List<string> Platforms { get; private set; }

    }
}
