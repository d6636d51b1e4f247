/*
 * Holds the imported description of one vehicle: identity, technical data, location and repair
 * costs, each in a private field behind a plain get/set property with no checks or change
 * notification. Numbers and dates use nullable types, so a value the import did not supply stays
 * null instead of becoming zero or DateTime.MinValue. Every imported property carries an [Import]
 * name equal to its own name; LocalId and VehicleImages have none.
 */
using System;
using System.Collections.Generic;
using AlneTia.Data.Processing.Interfaces;

namespace AlneTia.Data.VehicleData
{
	/// <summary>
	/// A vehicle of a package. The [Import] names are the match names of the import rules (DAT, Garvidor);
	/// the import fills the vehicle with TargetCreator&lt;Vehicle&gt;.
	/// </summary>
	[Serializable]
	public class Vehicle : DataBindingBase
	{
		/// <summary>
		/// A new GUID string is made for each instance, so vehicles created one after another get
		/// different ids; the setter lets a stored id replace the generated one.
		/// </summary>
		private string localId = Guid.NewGuid().ToString();
		private string registrationNumber;
		private string calculationNumber;
		private string manufacturer;
		private string type;
		private string model;
		private string engineType;
		private string gearType;
		private string equipment;
		private string platform;
		private string vehicleType;
		private DateTime? firstRegistrationDate;
		private decimal? mileage;
		private string mileageUnit;
		private decimal? power;
		private string powerUnit;
		/// <summary>
		/// Kept as text, unlike Power and Mileage, so whatever the import supplies is stored
		/// without a numeric check.
		/// </summary>
		private string cylinderCapacity;
		private string cylinderCapacityUnit;
		private int? numberOfDoors;
		private string color;
		private string chassisNumber;
		private string locationCountry;
		private string locationPostcode;
		private string calculationText;
		/// <summary>
		/// The four cost amounts below carry no currency of their own; this is the only currency
		/// field of the vehicle.
		/// </summary>
		private string currency;
		private decimal? wage;
		private decimal? costOfPainting;
		private decimal? costOfSpareParts;
		private decimal? costOfRepairs;
		/// <summary>
		/// Starts as an empty list, so adding images needs no null check, but the setter accepts
		/// null as well.
		/// </summary>
		private List<VehicleImage> vehicleImages = new List<VehicleImage>();

		public Vehicle()
		{
		}

		/// <summary>
		/// The id of the vehicle on this machine.
		/// </summary>
		public string LocalId
		{
			get { return localId; }
			set { localId = value; }
		}

		/// <summary>
		/// The attribute name is a separate string: renaming a property without it keeps the old
		/// match name, so the two must change together.
		/// </summary>
		[Import("RegistrationNumber")]
		public string RegistrationNumber
		{
			get { return registrationNumber; }
			set { registrationNumber = value; }
		}

		[Import("CalculationNumber")]
		public string CalculationNumber
		{
			get { return calculationNumber; }
			set { calculationNumber = value; }
		}

		[Import("Manufacturer")]
		public string Manufacturer
		{
			get { return manufacturer; }
			set { manufacturer = value; }
		}

		[Import("Type")]
		public string Type
		{
			get { return type; }
			set { type = value; }
		}

		[Import("Model")]
		public string Model
		{
			get { return model; }
			set { model = value; }
		}

		[Import("EngineType")]
		public string EngineType
		{
			get { return engineType; }
			set { engineType = value; }
		}

		[Import("GearType")]
		public string GearType
		{
			get { return gearType; }
			set { gearType = value; }
		}

		[Import("Equipment")]
		public string Equipment
		{
			get { return equipment; }
			set { equipment = value; }
		}

		[Import("Platform")]
		public string Platform
		{
			get { return platform; }
			set { platform = value; }
		}

		/// <summary>
		/// The vehicle type code of the import, e.g. "KR" for a motorcycle.
		/// </summary>
		[Import("VehicleType")]
		public string VehicleType
		{
			get { return vehicleType; }
			set { vehicleType = value; }
		}

		[Import("FirstRegistrationDate")]
		public DateTime? FirstRegistrationDate
		{
			get { return firstRegistrationDate; }
			set { firstRegistrationDate = value; }
		}

		/// <summary>
		/// Mileage and its unit are stored apart; nothing here converts between units, and the
		/// number is kept as given, whatever MileageUnit says.
		/// </summary>
		[Import("Mileage")]
		public decimal? Mileage
		{
			get { return mileage; }
			set { mileage = value; }
		}

		[Import("MileageUnit")]
		public string MileageUnit
		{
			get { return mileageUnit; }
			set { mileageUnit = value; }
		}

		[Import("Power")]
		public decimal? Power
		{
			get { return power; }
			set { power = value; }
		}

		[Import("PowerUnit")]
		public string PowerUnit
		{
			get { return powerUnit; }
			set { powerUnit = value; }
		}

		[Import("CylinderCapacity")]
		public string CylinderCapacity
		{
			get { return cylinderCapacity; }
			set { cylinderCapacity = value; }
		}

		[Import("CylinderCapacityUnit")]
		public string CylinderCapacityUnit
		{
			get { return cylinderCapacityUnit; }
			set { cylinderCapacityUnit = value; }
		}

		/// <summary>
		/// Nullable so an unset count stays null and is told apart from 0 doors.
		/// </summary>
		[Import("NumberOfDoors")]
		public int? NumberOfDoors
		{
			get { return numberOfDoors; }
			set { numberOfDoors = value; }
		}

		[Import("Color")]
		public string Color
		{
			get { return color; }
			set { color = value; }
		}

		[Import("ChassisNumber")]
		public string ChassisNumber
		{
			get { return chassisNumber; }
			set { chassisNumber = value; }
		}

		[Import("LocationCountry")]
		public string LocationCountry
		{
			get { return locationCountry; }
			set { locationCountry = value; }
		}

		[Import("LocationPostcode")]
		public string LocationPostcode
		{
			get { return locationPostcode; }
			set { locationPostcode = value; }
		}

		[Import("CalculationText")]
		public string CalculationText
		{
			get { return calculationText; }
			set { calculationText = value; }
		}

		[Import("Currency")]
		public string Currency
		{
			get { return currency; }
			set { currency = value; }
		}

		/// <summary>
		/// Null means the amount was not supplied; 0 is a real zero cost.
		/// </summary>
		[Import("Wage")]
		public decimal? Wage
		{
			get { return wage; }
			set { wage = value; }
		}

		[Import("CostOfPainting")]
		public decimal? CostOfPainting
		{
			get { return costOfPainting; }
			set { costOfPainting = value; }
		}

		[Import("CostOfSpareParts")]
		public decimal? CostOfSpareParts
		{
			get { return costOfSpareParts; }
			set { costOfSpareParts = value; }
		}

		[Import("CostOfRepairs")]
		public decimal? CostOfRepairs
		{
			get { return costOfRepairs; }
			set { costOfRepairs = value; }
		}

		public List<VehicleImage> VehicleImages
		{
			get { return vehicleImages; }
			set { vehicleImages = value; }
		}
	}
}
