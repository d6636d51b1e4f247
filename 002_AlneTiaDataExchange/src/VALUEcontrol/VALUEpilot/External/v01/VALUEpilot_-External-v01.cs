using AlneTia.Data.Exchange.Requests;
using System;
using System.Globalization;
using System.Xml.Serialization;

namespace AlneTia.Data.Exchange.VALUEcontrol.VALUEpilot.External.v01
{
    /// <summary>
    /// Vehicle of the v01 external contract. Unlike ValuePilotVehicle, its door count is nullable
    /// and its date travels without a time part.
    /// </summary>
    public class Vehicle
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Vehicle"/> class.
        /// </summary>
        public Vehicle()
        {
        }

        /// <summary>
        /// Only identification data is set. All other members stay null.
        /// </summary>
        public Vehicle(
            string vehicleType,
            string manufacturer,
            string model,
            string body,
            DateTimeOffset? firstRegistrationDate,
            string engineType,
            int? numberOfDoors)
        {
            VehicleType = vehicleType;
            Manufacturer = manufacturer;
            Model = model;
            Body = body;
            FirstRegistrationDateOffset = firstRegistrationDate;
            EngineType = engineType;
            NumberOfDoors = numberOfDoors;
        }

        /// <summary>
        /// Adds the market-search data. Costs, values and IdentificationNumber stay null.
        /// </summary>
        public Vehicle(
            string vehicleType,
            string manufacturer,
            string model,
            string variant,
            string body,
            DateTimeOffset? firstRegistrationDate,
            Measure mileage,
            string engineType,
            Measure enginePower,
            Measure engineCapacity,
            int? numberOfDoors,
            string gearCategory,
            string locationCountry,
            string locationPostCode,
            string equipment)
        {
            VehicleType = vehicleType;
            Manufacturer = manufacturer;
            Model = model;
            Variant = variant;
            Body = body;
            FirstRegistrationDateOffset = firstRegistrationDate;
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
        /// Full form with repair costs, additional costs, Calculation and values. Color, DriveType,
        /// LicensePlate and AccidentDate are still left unset.
        /// </summary>
        public Vehicle(
            string vehicleType,
            string manufacturer,
            string model,
            string variant,
            string body,
            DateTimeOffset? firstRegistrationDate,
            Measure mileage,
            string engineType,
            Measure enginePower,
            Measure engineCapacity,
            int? numberOfDoors,
            string gearCategory,
            string identificationNumber,
            string locationCountry,
            string locationPostCode,
            string equipment,
            Money costOfSpareParts,
            Money costOfLabor,
            Money costOfPainting,
            Money costOfTotalRepairs,
            Money additionalCosts,
            string calculation,
            Money replacementValue,
            Money salvageValue
            )
        {
            VehicleType = vehicleType;
            Manufacturer = manufacturer;
            Model = model;
            Variant = variant;
            Body = body;
            FirstRegistrationDateOffset = firstRegistrationDate;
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

        /// <summary>
        /// Gets or sets the type of the vehicle.
        /// </summary>
        /// <value>
        /// The type of the vehicle.
        /// </value>
        public string VehicleType { get; set; }

        /// <summary>
        /// Gets or sets the manufacturer.
        /// </summary>
        /// <value>
        /// The manufacturer.
        /// </value>
        public string Manufacturer { get; set; }

        /// <summary>
        /// Gets or sets the model.
        /// </summary>
        /// <value>
        /// The model.
        /// </value>
        public string Model { get; set; }

        /// <summary>
        /// Gets or sets the variant.
        /// </summary>
        /// <value>
        /// The variant.
        /// </value>
        public string Variant { get; set; }

        /// <summary>
        /// Gets or sets the body.
        /// </summary>
        /// <value>
        /// The body.
        /// </value>
        public string Body { get; set; }

        /// <summary>
        /// Text form of FirstRegistrationDateOffset used for the XML element.
        /// </summary>
        public string FirstRegistrationDate
        {
            get
            {
                if (FirstRegistrationDateOffset.HasValue)
                {
                    // Only the date part is written, for example "2018-03-15". The time and the
                    // offset are dropped.
                    return FirstRegistrationDateOffset.Value.ToString("yyyy-MM-dd");
                }

                // No date set gives an empty element, which reads back as null.
                return String.Empty;
            }
            set
            {
                // Placeholder for the out parameter. It is used only when parsing succeeds.
                DateTimeOffset firstRegistrationDate = DateTimeOffset.MinValue;
                // A date-only string carries no offset. AssumeLocal therefore reads it as local
                // midnight, for example 2018-03-15 00:00 with the reader's own offset.
                if (DateTimeOffset.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out firstRegistrationDate))
                {
                    // Set only on a successful parse. Null, empty or unreadable text leaves the
                    // previous value unchanged.
                    FirstRegistrationDateOffset = firstRegistrationDate;
                }
            }
        }

        /// <summary>
        /// Gets or sets the first registration date.
        /// </summary>
        /// <value>
        /// The first registration date.
        /// </value>
        [XmlIgnore]
        public DateTimeOffset? FirstRegistrationDateOffset { get; set; }

        /// <summary>
        /// Gets or sets the mileage.
        /// </summary>
        /// <value>
        /// The mileage.
        /// </value>
        public Measure Mileage { get; set; }

        /// <summary>
        /// Gets or sets the engine type.
        /// </summary>
        /// <value>
        /// The engine type.
        /// </value>
        public string EngineType { get; set; }

        /// <summary>
        /// Gets or sets the engine power.
        /// </summary>
        /// <value>
        /// The engine power.
        /// </value>
        public Measure EnginePower { get; set; }

        /// <summary>
        /// Gets or sets the engine capacity.
        /// </summary>
        /// <value>
        /// The engine capacity.
        /// </value>
        public Measure EngineCapacity { get; set; }

        /// <summary>
        /// Gets or sets the number of doors.
        /// </summary>
        /// <value>
        /// The number of doors.
        /// </value>
        public int? NumberOfDoors { get; set; }

        /// <summary>
        /// Gets or sets the gear category.
        /// </summary>
        /// <value>
        /// The gear category.
        /// </value>
        public string GearCategory { get; set; }

        /// <summary>
        /// Gets or sets the identification number.
        /// </summary>
        /// <value>
        /// The identification number.
        /// </value>
        public string IdentificationNumber { get; set; }

        /// <summary>
        /// Gets or sets the location country.
        /// </summary>
        /// <value>
        /// The location country.
        /// </value>
        public string LocationCountry { get; set; }

        /// <summary>
        /// Gets or sets the location post code.
        /// </summary>
        /// <value>
        /// The location post code.
        /// </value>
        public string LocationPostCode { get; set; }

        /// <summary>
        /// Gets or sets the equipment.
        /// </summary>
        /// <value>
        /// The equipment.
        /// </value>
        public string Equipment { get; set; }

        /// <summary>
        /// Gets or sets the cost of spare parts.
        /// </summary>
        /// <value>
        /// The cost of spare parts.
        /// </value>
        public Money CostOfSpareParts { get; set; }

        /// <summary>
        /// Gets or sets the cost of labor.
        /// </summary>
        /// <value>
        /// The cost of labor.
        /// </value>
        public Money CostOfLabor { get; set; }

        /// <summary>
        /// Gets or sets the cost of painting.
        /// </summary>
        /// <value>
        /// The cost of painting.
        /// </value>
        public Money CostOfPainting { get; set; }

        /// <summary>
        /// Gets or sets the cost of total repairs.
        /// </summary>
        /// <value>
        /// The cost of total repairs.
        /// </value>
        public Money CostOfTotalRepairs { get; set; }

        /// <summary>
        /// Gets or sets the additional costs.
        /// </summary>
        /// <value>
        /// The additional costs.
        /// </value>
        public Money AdditionalCosts { get; set; }

        /// <summary>
        /// Gets or sets the calculation.
        /// </summary>
        /// <value>
        /// The calculation.
        /// </value>
        public string Calculation { get; set; }
        
        /// <summary>
        /// Gets or sets the replacement value.
        /// </summary>
        /// <value>
        /// The replacement value.
        /// </value>
        public Money ReplacementValue { get; set; }

        /// <summary>
        /// Gets or sets the salvage value.
        /// </summary>
        /// <value>
        /// The salvage value.
        /// </value>
        public Money SalvageValue { get; set; }

        /// <summary>
        /// Gets or sets the color.
        /// </summary>
        /// <value>
        /// The color.
        /// </value>
        public string Color { get; set; }

        /// <summary>
        /// Gets or sets the drive type.
        /// </summary>
        /// <value>
        /// The drive type.
        /// </value>
        public string DriveType { get; set; }

        /// <summary>
        /// Gets or sets the license plate.
        /// </summary>
        /// <value>
        /// The license plate.
        /// </value>
        public string LicensePlate { get; set; }

        /// <summary>
        /// Gets or sets the accident date.
        /// </summary>
        /// <value>
        /// The accident date.
        /// </value>
        public DateTime? AccidentDate { get; set; }
    }

    /// <summary>
    /// Price and seller-type summary over the market listings.
    /// </summary>
    public class MarketVehicleStatistics
    {
        public int NumberOfDealerVehicles { get; set; }

        public decimal PercentOfDealerVehicles { get; set; }

        public int NumberOfPrivateVehicles { get; set; }

        public decimal PercentOfPrivateVehicles { get; set; }

        public Money MinimumPrice { get; set; }

        public Money MaximumPrice { get; set; }

        public Money AveragePrice { get; set; }
    }

    /// <summary>
    /// Counts and shares of listings with and without VAT shown.
    /// </summary>
    public class MarketVehicleVatSummary
    {
        public int IncludedCount { get; set; }

        public decimal IncludedPercent { get; set; }

        public int ExcludedCount { get; set; }

        public decimal ExcludedPercent { get; set; }
    }
}
