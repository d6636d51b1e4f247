using System;
using System.Globalization;
using System.Xml.Serialization;

using AlneTia.Data.Exchange.Requests;

namespace AlneTia.Data.Exchange.VALUEcontrol
{
    /// <summary>
    /// Vehicle description sent to the valuation back end. Only the date is converted on the way in
    /// and out; every other member is stored as given.
    /// </summary>
    public class ValuePilotVehicle
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ValuePilotVehicle" /> class.
        /// </summary>
        public ValuePilotVehicle()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ValuePilotVehicle" /> class.
        /// </summary>
        /// <param name="vehicleType">The vehicle type.</param>
        /// <param name="manufacturer">The manufacturer.</param>
        /// <param name="model">The model.</param>
        /// <param name="body">The body.</param>
        /// <param name="firstRegistrationDateOffset">The first registration date.</param>
        /// <param name="engineType">Type of the engine.</param>
        /// <param name="numberOfDoors">The number of doors.</param>
        public ValuePilotVehicle(string vehicleType, 
            string manufacturer, 
            string model, 
            string body, 
            DateTimeOffset firstRegistrationDateOffset, 
            string engineType, 
            int numberOfDoors)
        {
            // The short constructor fills only identification data. Mileage, power, capacity,
            // costs and values stay null, and XmlSerializer does not write null reference members
            // at all.
            VehicleType = vehicleType;
            Manufacturer = manufacturer;
            Model = model;
            Body = body;
            FirstRegistrationDateOffset = firstRegistrationDateOffset;
            EngineType = engineType;
            NumberOfDoors = numberOfDoors;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ValuePilotVehicle" /> class.
        /// </summary>
        /// <param name="vehicleType">The vehicle type.</param>
        /// <param name="manufacturer">The manufacturer.</param>
        /// <param name="model">The model.</param>
        /// <param name="variant">The variant.</param>
        /// <param name="body">The body.</param>
        /// <param name="firstRegistrationDateOffset">The first registration date.</param>
        /// <param name="mileage">The mileage.</param>
        /// <param name="engineType">Type of the engine.</param>
        /// <param name="enginePower">The engine power.</param>
        /// <param name="engineCapacity">The engine capacity.</param>
        /// <param name="numberOfDoors">The number of doors.</param>
        /// <param name="transmission">The gear category.</param>
        /// <param name="locationCountry">The location country.</param>
        /// <param name="locationPostCode">The location post code.</param>
        /// <param name="equipment">The equipment.</param>
        public ValuePilotVehicle(string vehicleType, 
            string manufacturer, 
            string model, 
            string variant, 
            string body, 
            DateTimeOffset firstRegistrationDateOffset, 
            Measure mileage, 
            string engineType, 
            Measure enginePower, 
            Measure engineCapacity, 
            int numberOfDoors, 
            string transmission, 
            string locationCountry, 
            string locationPostCode, 
            string equipment)
        {
            // Adds the market-search data (mileage, power, capacity, transmission, location and
            // equipment) to the identification data. Costs and values stay null.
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
            GearCategory = transmission;
            LocationCountry = locationCountry;
            LocationPostCode = locationPostCode;
            Equipment = equipment;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ValuePilotVehicle"/> class.
        /// </summary>
        /// <param name="vehicleType">The vehicle type.</param>
        /// <param name="manufacturer">The manufacturer.</param>
        /// <param name="model">The model.</param>
        /// <param name="variant">The variant.</param>
        /// <param name="body">The body.</param>
        /// <param name="firstRegistrationDateOffset">The first registration date.</param>
        /// <param name="mileage">The mileage.</param>
        /// <param name="engineType">Type of the engine.</param>
        /// <param name="enginePower">The engine power.</param>
        /// <param name="engineCapacity">The engine capacity.</param>
        /// <param name="numberOfDoors">The number of doors.</param>
        /// <param name="transmission">The transmission.</param>
        /// <param name="locationCountry">The location country.</param>
        /// <param name="locationPostCode">The location post code.</param>
        /// <param name="equipment">The equipment.</param>
        /// <param name="costOfSpareParts">The cost of spare parts.</param>
        /// <param name="costOfLabor">The cost of labor.</param>
        /// <param name="costOfPainting">The cost of painting.</param>
        /// <param name="costOfTotalRepairs">The cost of total repairs.</param>
        /// <param name="replacementValue">The replacement value.</param>
        /// <param name="salvageValue">The salvage value.</param>
        public ValuePilotVehicle(string vehicleType,
            string manufacturer,
            string model,
            string variant,
            string body,
            DateTimeOffset firstRegistrationDateOffset,
            Measure mileage,
            string engineType,
            Measure enginePower,
            Measure engineCapacity,
            int numberOfDoors,
            string transmission,
            string locationCountry,
            string locationPostCode,
            string equipment,
            Money costOfSpareParts,
            Money costOfLabor,
            Money costOfPainting,
            Money costOfTotalRepairs,
            Money replacementValue,
            Money salvageValue)
        {
            // Full form that also carries repair costs and replacement and salvage values.
            // IdentificationNumber, AdditionalCosts, Calculation, Color, DriveType, LicensePlate
            // and AccidentDate are never set here and must be assigned afterwards.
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
            GearCategory = transmission;
            LocationCountry = locationCountry;
            LocationPostCode = locationPostCode;
            Equipment = equipment;
            CostOfSpareParts = costOfSpareParts;
            CostOfLabor = costOfLabor;
            CostOfPainting = costOfPainting;
            CostOfTotalRepairs = costOfTotalRepairs;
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
        /// Text form of FirstRegistrationDateOffset. XmlSerializer serializes this member, because
        /// the offset itself is marked XmlIgnore.
        /// </summary>
        public string FirstRegistrationDate
        {
            get
            {
                // With no date set, the element is written as an empty string, and reading it back
                // leaves the offset null.
                if (FirstRegistrationDateOffset.HasValue)
                {
                    // Invariant culture gives the general format with the offset, for example
                    // "03/15/2018 00:00:00 +01:00". The time part and the offset therefore travel
                    // with the date.
                    return FirstRegistrationDateOffset.Value.ToString(CultureInfo.InvariantCulture);
                }

                return string.Empty;
            }
            // On deserialization the text is parsed back into FirstRegistrationDateOffset.
            set
            {
                // The initial value is only a placeholder for the out parameter and is never
                // assigned when parsing fails.
                DateTimeOffset firstRegistrationDate = DateTimeOffset.MinValue;
                // AssumeLocal gives text without an offset the local offset of the machine that
                // reads it. The same string can therefore produce different instants on servers in
                // different time zones.
                if (DateTimeOffset.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out firstRegistrationDate))
                {
                    // The offset is changed only on a successful parse. Null, empty or unreadable
                    // text leaves the previous value, which is null on a new instance, instead of
                    // throwing.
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
        public int NumberOfDoors { get; set; }

        /// <summary>
        /// Gets or sets the gear category.
        /// </summary>
        /// <value>
        /// The gear category.
        /// </value>
        public string GearCategory { get; set; }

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
        /// Gets or sets the identification number.
        /// </summary>
        /// <value>
        /// The identification number.
        /// </value>
        public string IdentificationNumber { get; set; }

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
}
