/*
 * Models a vehicle trim variant as a flat set of catalogue attributes, with production dates held
 * in ProductionInfo as two partial MonthYear values. MonthYear renders whichever of month and year
 * is present, and ProductionInfo joins start and end into a German range phrase.
 * VehicleTrimVariant.ToString and EquipmentVariant.ToString put that phrase in brackets. Every
 * VehicleTrimVariant setter is internal, so only this assembly fills an instance.
 */
using System;
using System.Data.SqlClient;

namespace AlneTia.Controls
{
	public class MonthYear
	{
		/// <summary>
		/// Either part may be missing, and nothing limits Month to 1 through 12.
		/// </summary>
		public Nullable<int> Month;
		public Nullable<int> Year;

		/// <summary>
		/// Month 3 and Year 2005 give "3/2005"; Month alone gives "3/"; Year alone gives "2005";
		/// neither gives an empty string. The month is not zero-padded.
		/// </summary>
		public override string ToString()
		{
			string retVal = string.Empty;

			if (Month.HasValue) { retVal = Month + "/"; }
			if (Year.HasValue) { retVal += Year.ToString(); }

			return retVal;
		}
	}

	public class ProductionInfo
	{
		/// <summary>
		/// Both ends start as empty MonthYear objects, so ToString can call them without null
		/// checks.
		/// </summary>
		public MonthYear Start = new MonthYear();
		public MonthYear End = new MonthYear();

		/// <summary>
		/// An empty string marks a missing end. Start 3/2005 with end 6/2010 gives "3/2005 bis
		/// 6/2010"; start only gives "Ab 3/2005"; end only gives "Bis 6/2010"; neither gives an
		/// empty string.
		/// </summary>
		public override string ToString()
		{
			string retVal = Start.ToString();
			string end = End.ToString();
			if (retVal != string.Empty && end != string.Empty)
			{
				return retVal + " bis " + end;
			}
			else if (retVal != string.Empty)
			{
				return "Ab " + retVal;
			}
			else if (end != string.Empty)
			{
				return "Bis " + end;
			}
			else
				return string.Empty;
		}
	}

	/// <summary>
	/// Callers outside this assembly can only read these values, and the nullable numeric
	/// properties may be null, so callers must check HasValue before using them.
	/// </summary>
	public class VehicleTrimVariant
	{
		private int id;
		private string autonlineCode;
		private string type;
		private string make;
		private string model;
		private string subModel;
		private string variant;
		private Nullable<int> engineKeyNumber;
		private Nullable<int> carBodyKeyNumber;
		private string engineDescription;
		private Nullable<double> enginePower;
		private Nullable<double> engineVolume;
		private Nullable<int> numberOfCylinders;
		private string driveType;
		private string driveName;
		private string gearboxType;
		private string gearboxName;
		private Nullable<int> numberOfGears;
		private string fuelType;
		private string platform;
		private Nullable<int> numberOfDoors;
		private Nullable<decimal> originalGrossPrice;
		private string currency;
		private string hsn;
		private string tsn;
		/// <summary>
		/// Starts as an empty ProductionInfo so ToString can format it before any dates are set.
		/// </summary>
		ProductionInfo productionInfo = new ProductionInfo();
		private string source;
		private string ChTsn;

		public int Id
		{
			get { return id; }
			internal set { id = value; }
		}

		public string AlneTiaCode
		{
			get { return autonlineCode; }
			internal set { autonlineCode = value; }
		}

		public string Type
		{
			get { return type; }
			internal set { type = value; }
		}

		public string Make
		{
			get { return make; }
			internal set { make = value; }
		}

		public string Model
		{
			get { return model; }
			internal set { model = value; }
		}

		public string Trim
		{
			get { return subModel; }
			internal set { subModel = value; }
		}

		public string Variant
		{
			get { return variant; }
			internal set { variant = value; }
		}

		public Nullable<int> EngineKeyNumber
		{
			get { return engineKeyNumber; }
			internal set { engineKeyNumber = value; }
		}

		public Nullable<int> CarBodyKeyNumber
		{
			get { return carBodyKeyNumber; }
			internal set { carBodyKeyNumber = value; }
		}

		public string EngineDescription
		{
			get { return engineDescription; }
			internal set { engineDescription = value; }
		}

		public Nullable<double> EnginePower
		{
			get { return enginePower; }
			internal set { enginePower = value; }
		}

		public Nullable<double> EngineVolume
		{
			get { return engineVolume; }
			internal set { engineVolume = value; }
		}

		public Nullable<int> NumberOfCylinders
		{
			get { return numberOfCylinders; }
			internal set { numberOfCylinders = value; }
		}

		public string DriveType
		{
			get { return driveType; }
			internal set { driveType = value; }
		}

		public string DriveName
		{
			get { return driveName; }
			internal set { driveName = value; }
		}

		public string GearboxType
		{
			get { return gearboxType; }
			internal set { gearboxType = value; }
		}

		public string GearboxName
		{
			get { return gearboxName; }
			internal set { gearboxName = value; }
		}

		public Nullable<int> NumberOfGears
		{
			get { return numberOfGears; }
			internal set { numberOfGears = value; }
		}

		public string FuelType
		{
			get { return fuelType; }
			internal set { fuelType = value; }
		}

		public string Platform
		{
			get { return platform; }
			internal set { platform = value; }
		}

		public Nullable<int> NumberOfDoors
		{
			get { return numberOfDoors; }
			internal set { numberOfDoors = value; }
		}

		public Nullable<decimal> OriginalGrossPrice
		{
			get { return originalGrossPrice; }
			internal set { originalGrossPrice = value; }
		}

		public string Curreny
		{
			get { return currency; }
			internal set { currency = value; }
		}

		public string HSN
		{
			get { return hsn; }
			internal set { hsn = value; }
		}

		public string TSN
		{
			get { return tsn; }
			internal set { tsn = value; }
		}

		public ProductionInfo ProductionInfo
		{
			get { return productionInfo; }
			internal set { productionInfo = value; }
		}

		public string Source
		{
			get { return source; }
			internal set { source = value; }
		}

		public string ChTSN
		{
			get { return ChTsn; }
			internal set { ChTsn = value; }
		}

		public override string ToString()
		{
			// Falls back to " - " when the engine description is null and always adds the
			// bracketed range, even when it is empty: "1.6 (Ab 3/2005)", or " -  ()" with no data
			// at all.
			string retVal;
			if (EngineDescription != null)
			{
				retVal = EngineDescription;
			}
			else
			{
				retVal = " - ";
			}
			retVal += " (" + productionInfo.ToString() + ")";
			return retVal;
		}
	}
}
