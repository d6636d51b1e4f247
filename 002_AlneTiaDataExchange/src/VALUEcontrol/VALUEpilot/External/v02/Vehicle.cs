/*
 * Describes the vehicle to be valued, from make and model through mileage and engine data to
 * location, repair costs and values. Constructors of growing size fill different subsets of the
 * properties, and any property can also be set afterwards. The registration date is kept as a
 * nullable DateTimeOffset, which XmlSerializer skips; the string FirstRegistrationDate property is
 * what goes into the XML, formatting and parsing that offset in the invariant culture.
 */
using System;
using System.Globalization;
using System.Xml.Serialization;

namespace AlneTia.Data.Exchange.VALUEcontrol.VALUEpilot.External.v02
{
    public class Vehicle
    {
        #region Constructors

        /// <summary>
        /// Leaves every property null or default; XmlSerializer needs this parameterless
        /// constructor.
        /// </summary>
        public Vehicle()
        {
        }

        /// <summary>
        /// Short form with identity data only: type, make, model, body, registration date, engine
        /// type and doors; mileage, power, location and costs stay null.
        /// </summary>
        public Vehicle(string vehicleType, string manufacturer, string model, string body,
            DateTimeOffset? firstRegistrationDateOffset, string engineType, int? numberOfDoors)
        {
            VehicleType = vehicleType;
            Manufacturer = manufacturer;
            Model = model;
            Body = body;
            FirstRegistrationDateOffset = firstRegistrationDateOffset;
            EngineType = engineType;
            NumberOfDoors = numberOfDoors;
        }

        /// <summary>
        /// Adds variant, mileage, engine power and capacity, gear category, location and equipment
        /// to the short form, but leaves identification number, costs and values null.
        /// </summary>
        public Vehicle(string vehicleType, string manufacturer, string model, string variant, string body,
            DateTimeOffset? firstRegistrationDateOffset, Measure mileage, string engineType, Measure enginePower,
            Measure engineCapacity, int? numberOfDoors, string gearCategory, string locationCountry,
            string locationPostCode, string equipment)
        {
            VehicleType = vehicleType;
            Manufacturer = manufacturer;
            Model = model;
            Variant = variant;
            Body = body;
            FirstRegistrationDateOffset = firstRegistrationDateOffset;
            Mileage = mileage;
            EngineType = engineType;
            EnginePower = enginePower;
            EngineCapacity = engineCapacity;
            NumberOfDoors = numberOfDoors;
            GearCategory = gearCategory;
            LocationCountry = locationCountry;
            LocationPostCode = locationPostCode;
            Equipment = equipment;
        }

        /// <summary>
        /// Fullest form, adding identification number, repair costs, calculation, replacement and
        /// salvage values; Color, DriveType, LicensePlate and AccidentDate are set by none of the
        /// constructors.
        /// </summary>
        public Vehicle(string vehicleType, string manufacturer, string model, string variant, string body,
            DateTimeOffset? firstRegistrationDateOffset, Measure mileage, string engineType, Measure enginePower,
            Measure engineCapacity, int? numberOfDoors, string gearCategory, string identificationNumber,
            string locationCountry, string locationPostCode, string equipment, Money costOfSpareParts,
            Money costOfLabor, Money costOfPainting, Money costOfTotalRepairs, Money additionalCosts,
            string calculation, Money replacementValue, Money salvageValue)
        {
            VehicleType = vehicleType;
            Manufacturer = manufacturer;
            Model = model;
            Variant = variant;
            Body = body;
            FirstRegistrationDateOffset = firstRegistrationDateOffset;
            Mileage = mileage;
            EngineType = engineType;
            EnginePower = enginePower;
            EngineCapacity = engineCapacity;
            NumberOfDoors = numberOfDoors;
            GearCategory = gearCategory;
            IdentificationNumber = identificationNumber;
            LocationCountry = locationCountry;
            LocationPostCode = locationPostCode;
            Equipment = equipment;
            CostOfSpareParts = costOfSpareParts;
            CostOfLabor = costOfLabor;
            CostOfPainting = costOfPainting;
            CostOfTotalRepairs = costOfTotalRepairs;
            AdditionalCosts = additionalCosts;
            Calculation = calculation;
            ReplacementValue = replacementValue;
            SalvageValue = salvageValue;
        }

        #endregion

        #region Public Properties

        public string VehicleType
        {
            get;
            set;
        }

        public string Manufacturer
        {
            get;
            set;
        }

        public string Model
        {
            get;
            set;
        }

        public string Variant
        {
            get;
            set;
        }

        public string Body
        {
            get;
            set;
        }

        /// <summary>
        ///     First registration date as text in invariant culture.
        /// </summary>
        public string FirstRegistrationDate
        {
            get
            {
                // An unset offset yields an empty string; otherwise the invariant format gives
                // month, day and four-digit year separated by slashes, then the time in 24-hour
                // form and the offset.
                return FirstRegistrationDateOffset.HasValue
                    ? FirstRegistrationDateOffset.Value.ToString(CultureInfo.InvariantCulture)
                    : string.Empty;
            }
            set
            {
                DateTimeOffset parsedDate;
                // Text without an offset is taken as local time, so a bare date gets the local
                // time zone's offset; text that fails to parse, including null, is ignored and the
                // previous offset stays.
                if (DateTimeOffset.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out parsedDate))
                {
                    FirstRegistrationDateOffset = parsedDate;
                }
            }
        }

        /// <summary>
        /// Excluded from XML so the date is written only once, through the string property.
        /// </summary>
        [XmlIgnore]
        public DateTimeOffset? FirstRegistrationDateOffset
        {
            get;
            set;
        }

        /// <summary>
        /// Mileage, power and capacity carry their own units through Measure, so no unit is assumed
        /// here.
        /// </summary>
        public Measure Mileage
        {
            get;
            set;
        }

        public string EngineType
        {
            get;
            set;
        }

        public Measure EnginePower
        {
            get;
            set;
        }

        public Measure EngineCapacity
        {
            get;
            set;
        }

        /// <summary>
        /// Nullable so an unknown door count differs from zero.
        /// </summary>
        public int? NumberOfDoors
        {
            get;
            set;
        }

        public string GearCategory
        {
            get;
            set;
        }

        /// <summary>
        /// Set only by the largest constructor or directly.
        /// </summary>
        public string IdentificationNumber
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

        public string Equipment
        {
            get;
            set;
        }

        /// <summary>
        /// Costs and values are Money with their own currency; the class does not sum or compare
        /// them.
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

        public Money CostOfPainting
        {
            get;
            set;
        }

        public Money CostOfTotalRepairs
        {
            get;
            set;
        }

        public Money AdditionalCosts
        {
            get;
            set;
        }

        /// <summary>
        /// Free text; no set of allowed values is checked here.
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

        /// <summary>
        /// Plain text here, unlike the Color type used by MarketVehicle.
        /// </summary>
        public string Color
        {
            get;
            set;
        }

        public string DriveType
        {
            get;
            set;
        }

        public string LicensePlate
        {
            get;
            set;
        }

        /// <summary>
        /// Nullable, so a missing accident date is distinct from DateTime.MinValue.
        /// </summary>
        public DateTime? AccidentDate
        {
            get;
            set;
        }

        #endregion
    }
}
