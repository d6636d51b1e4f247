using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using AlneTia.Data.Processing.Interfaces;
using ImportVehicle = AlneTia.Data.Exchange.Import.Vehicle;

namespace AlneTia.Data.Exchange.Requests
{
	#region Vehicle Definition
	/// <summary>
	/// Represents one relevant Vehicle-Object
	/// </summary>
	[Serializable]
	[XmlType(TypeName = "RequestVehicle")]
	public class Vehicle
	{
		protected VehiclePackage ownerPackage;

		#region Properties

		/// <summary>
		/// Back-reference to the owning package. It is excluded from XML, which avoids a cycle, and
		/// must be set again after deserialisation. Only the assembly can set it.
		/// </summary>
		[XmlIgnore]
		public VehiclePackage OwnerPackage { get { return this.ownerPackage; } internal set { this.ownerPackage = value; } }


		#endregion

		#region Member
		private string alneTiaVehicleID;
		private int index;
		private bool indexSpecified;
		private string fileNumber;
		private StringWithID manufacturer;
		private StringWithID type;
		private string model;
		private string chassisNumber;
		private DateTime firstRegistrationDate;
		private Boolean firstRegistrationDateSpecified = false;
		private Boolean registrationDocumentsAvailable;
		private Boolean registrationDocumentsAvailableSpecified = false;
		private string color;
		private string engineType;
		private Measure power;
		private Measure cylinderCapacity;
		private Measure mileage;
		private Measure emptyWeight;
		private Measure maximumWeight;
		private Measure payload;
		private Measure wheelBase;

		//required if emission unknown
		private StringWithUrl equipment;
		private Cost costOfRepairs;
		private Cost costOfSpareParts;
		private Cost costOfPainting;
		private Cost additionalCost;
		private Cost wage;
		private Cost replacementValue;
		private Cost originalPrice;
		private Cost additionalEquipmentPrice;		

		private Money dealerNetPurchasePrice;
		private Money dealerGrossPurchasePrice;

		private StringWithUrl calculation;
		private string calculationCurrency;
		private Boolean vatShowable;
		private Boolean vatShowableSpecified = false;
		private decimal vatRate;
		private Boolean vatRateSpecified = false;
		private Import.Taxation taxation;
		private Location location;

		private StringWithID platform;
		private int numberOfDoors;
		private Boolean numberOfDoorsSpecified = false;
		private int numberOfPreviousOwners;
		private Boolean numberOfPreviousOwnersSpecified = false;
		private VehicleType vehicleType;
		private StringWithUrl damageDescription;
		private string preDamageDescription;
		private string tailBackClaim;
		private ClaimTypeValue claimType;
		private Boolean claimTypeSpecified = false;
		private DateTime dateOfClaim;
		private Boolean dateOfClaimSpecified = false;
		private string pushAreaMatrix;
		private StringWithUrl vehicleRemarks;
		private StatisticData statisticData;
		private Classification classification;
		private DateTime hu;
		private Boolean huSpecified = false;
		private DateTime au;
		private Boolean auSpecified = false;
		private DateTime? nextSafetyInspection;
		private ImageCollection images;
		private DateTime productionYear;
		private Boolean productionYearSpecified = false;
		private Import.GearCategory gearCategory;
		private StringWithID gearType;
		private StringWithID upholstery;
		private SaleCategoryValue saleCategory;
		private Boolean saleCategorySpecified = false;
		private UsageTypeValue usageType;
		private Boolean usageTypeSpecified = false;
		private Boolean recycling;
		private Boolean recyclingSpecified = false;
		private string internalRemarks;
		private string userRemarks;
		private AdditionalInfo additionalInfo;
		private Address ownerAddress;
		private Address expertAddress;
		private Address locationAddress;
		private string pollutantCategory;
		private string driveType;
		private VehicleTranslation vehicleTranslation;
		private int? environmentSticker;
		private List<VehicleAttribute> attributes;
		private Import.EnergyEfficiency? energyEfficiency;
		private List<ImportVehicle.ImportDocument> documents;
		#endregion

		/// <summary>
		/// All Specified flags start false, so a freshly built vehicle serialises none of the
		/// optional value-type elements.
		/// </summary>
		public Vehicle()
		{
			// Every reference member except dealer prices, AdditionalInfo, Emission and
			// ForeignRegistration is created here. Callers may fill sub-fields without null
			// checks. Replacing them through a setter with null removes that guarantee.
			this.manufacturer = new StringWithID();
			this.type = new StringWithID();

			// Each Measure is created with its unit here. The import fills only the amounts, so a
			// Measure replaced through a setter carries whatever unit the new object has.
			this.power = new Measure("kW");
			this.cylinderCapacity = new Measure("ccm");
			this.mileage = new Measure("km");
			this.emptyWeight = new Measure("kg");
			this.maximumWeight = new Measure("kg");
			this.payload = new Measure("kg");
			this.wheelBase = new Measure("mm");

			this.equipment = new StringWithUrl();
			this.costOfRepairs = new Cost();
			this.costOfSpareParts = new Cost();
			this.costOfPainting = new Cost();
			this.additionalCost = new Cost();
			this.wage = new Cost();
			this.replacementValue = new Cost();
			this.originalPrice = new Cost();
			this.additionalEquipmentPrice = new Cost();
			this.calculation = new StringWithUrl();

			this.location = new Location();
			this.platform = new StringWithID();

			this.vehicleType = new VehicleType();

			this.damageDescription = new StringWithUrl();

			this.vehicleRemarks = new StringWithUrl();
			this.statisticData = new StatisticData();
			this.classification = new Classification();
			this.images = new ImageCollection();

			this.gearType = new StringWithID();
			this.upholstery = new StringWithID();

			this.ownerAddress = new Address(AddressType.Owner);
			this.expertAddress = new Address(AddressType.Expert);
			this.locationAddress = new Address(AddressType.Location);

			this.attributes = new List<VehicleAttribute>();
			this.vehicleTranslation = new VehicleTranslation();

			this.documents = new List<ImportVehicle.ImportDocument>();
		}

		#region Public Properties

		/// <summary>
		/// Vehicle ID on MeltaVik Exchange Platform
		/// </summary>
		[ImportAttribute("AlneTiaVehicleID")]
		[XmlElement()]
		public string AlneTiaVehicleID
		{
			get { return this.alneTiaVehicleID; }
			set { this.alneTiaVehicleID = value; }
		}

		/// <summary>
		/// Ranking number of vehicles - different FZ12 snippets were wrongly supplied per vehicle.
		/// </summary>
		[XmlAttribute()]
		public int Index
		{
			get { return this.index; }
			set
			{ this.index = value; this.indexSpecified = true; }
		}
		/// <summary>
		/// Index is written as an attribute only when this flag is true. Assigning Index sets it,
		/// even for 0.
		/// </summary>
		[XmlIgnore()]
		public bool IndexSpecified
		{
			get { return this.indexSpecified; }
			set { this.indexSpecified = value; }
		}


		/// <summary>
		/// Vehicle ID displayed by the agency and used for any inquries
		/// </summary>
		[ImportAttribute("FileNumber")]
		[XmlElement()]
		public string FileNumber
		{
			get { return this.fileNumber; }
			set { this.fileNumber = value; }
		}

		/// <summary>
		///  Manufacturer of the vehicle
		/// </summary>
		[ImportAttribute("Manufacturer", UseContext = true)]
		[XmlElement()]
		public StringWithID Manufacturer
		{
			get { return this.manufacturer; }
			set { this.manufacturer = value; }
		}

		/// <summary>
		/// Makers part of the vehicle sort, e.g. 911/C4/Golf
		/// </summary>
		[ImportAttribute("Type", UseContext = true)]
		[XmlElement()]
		public StringWithID Type
		{
			get { return this.type; }
			set { this.type = value; }
		}

		/// <summary>
		/// Model definition for a specific vehicle after Type
		/// </summary>
		[ImportAttribute("SubType")]
		[XmlElement()]
		public string Model
		{
			get { return this.model; }
			set { this.model = value; }
		}
		
		/// <summary>
		/// VIN - Vehicle Index Number (chassis number)
		/// </summary>
		[ImportAttribute("VIN")]
		[XmlElement()]
		public string ChassisNumber
		{
			get { return this.chassisNumber; }
			set { this.chassisNumber = value; }
		}
		
		/// <summary>
		/// Date of the first registration of a vehicle
		/// </summary>
		/// <remarks>
		/// 00:00 Uhr ist Uhrzeit nicht bekannt (notes)
		/// </remarks>
		[ImportAttribute("FirstRegistrationDate")]
		[XmlElement()]
		public DateTime FirstRegistrationDate
		{
			get { return this.firstRegistrationDate; }
			// Unlike the other date properties, the flag follows the value here. Assigning
			// default(DateTime), 01/01/0001 00:00, clears FirstRegistrationDateSpecified, so the
			// element is left out of the XML. Any other date, midnight included, sets the flag.
			set { this.firstRegistrationDate = value; this.firstRegistrationDateSpecified = (!value.Equals(new DateTime()));
			}
		}
		/// <summary>
		/// Date of the first registration of a vehicle
		/// </summary>
		/// <remarks>
		/// 00:00 Uhr ist Uhrzeit nicht bekannt (notes)
		/// </remarks>
		[XmlIgnore()]
		public bool FirstRegistrationDateSpecified
		{
			get { return this.firstRegistrationDateSpecified; }
			set { this.firstRegistrationDateSpecified = value; }
		}
		/// <summary>
		/// Are primary registration documents available?
		/// </summary>
		[ImportAttribute("RegistrationDocumentAvailable")]
		[XmlElement()]
		public Boolean RegistrationDocumentsAvailable
		{
			get { return this.registrationDocumentsAvailable; }
			set { this.registrationDocumentsAvailable = value; this.registrationDocumentsAvailableSpecified = true; }
		}
		[XmlIgnore()]
		public Boolean RegistrationDocumentsAvailableSpecified
		{
			get { return this.registrationDocumentsAvailableSpecified; }
			set { this.registrationDocumentsAvailableSpecified = value; }
		}
		[XmlIgnore()]
		public string RegistrationDocumentsAvailableString
		{
			get
			{
				// Returns null when no value was supplied, so callers can tell "not supplied"
				// apart from "0".
				if (!this.RegistrationDocumentsAvailableSpecified)
				{ return null; }
				else
				{ return (this.RegistrationDocumentsAvailable ? "1" : "0"); }
			}
			set
			{
				if (value != null)
				{
					// The single | evaluates both comparisons; with strings the result is the same
					// as ||. "1" or "J" give true and "0" or "N" give false. Any other text
					// changes neither the value nor the flag. Null also leaves the flag alone, so
					// an earlier value survives.
					if (value == "1" | value == "J")
					{ this.RegistrationDocumentsAvailable = true; }
					else if (value == "0" | value == "N")
					{ this.RegistrationDocumentsAvailable = false; }
				}
			}
		}

		/// <summary>
		/// Color of the vehicle
		/// </summary>
		[ImportAttribute("Color")]
		[XmlElement()]
		public String Color
		{
			get { return this.color; }
			set { this.color = value; }
		}
				
		/// <summary>
		/// Type of an engine describing the way it works (diesel/petrol/gas power)
		/// </summary>
		[ImportAttribute("EngineType")]
		[XmlElement()]
		public String EngineType
		{
			get { return this.engineType; }
			set { this.engineType = value; }
		}
		
		/// <summary>
		/// Power of an engine as kW and Horse Power (hp)
		/// </summary>
		[ImportAttribute("EnginePower", UseContext = true)]
		[XmlElement()]
		public Measure Power
		{
			get { return this.power; }
			set { this.power = value; }
		}
		
		/// <summary>
		/// Capicity of a vehicles engine in CCM
		/// </summary>
		[ImportAttribute("EngineCapacity", UseContext = true)]
		[XmlElement()]
		public Measure CylinderCapacity
		{
			get { return this.cylinderCapacity; }
			set { this.cylinderCapacity = value; }
		}
		
		/// <summary>
		/// Distance that was driven by a vehicle in kilometers
		/// </summary>
		[ImportAttribute("Mileage", UseContext = true)]
		[XmlElement()]
		public Measure Mileage
		{
			get { return this.mileage; }
			set { this.mileage = value; }
		}
		
		/// <summary>
		/// Weight of the vehicle itself without further applied stuff (driver, load)
		/// </summary>
		[XmlElement()]
		public Measure EmptyWeight
		{
			get { return this.emptyWeight; }
			set { this.emptyWeight = value; }
		}
		
		/// <summary>
		/// Maximum weight a vehicle is able to handle
		/// </summary>
		[XmlElement()]
		public Measure MaximumWeight
		{
			get { return this.maximumWeight; }
			set { this.maximumWeight = value; }
		}
		
		/// <summary>
		/// Payload is the maximum weight that is possible to be stored on the vehicle
		/// Payload = MaximumWeight - EmptyWeight
		/// </summary>
		[XmlElement()]
		public Measure Payload
		{
			get { return this.payload; }
			set { this.payload = value; }
		}
		
		/// <summary>
		/// Wheelbase vehicles width in mm
		/// </summary>
		[XmlElement()]
		public Measure WheelBase
		{
			get { return this.wheelBase; }
			set { this.wheelBase = value; }
		}



		/// <summary>
		/// Mandatory, if Emission information is not éffective
		/// </summary>
		[ImportAttribute("Equipment", UseContext = true)]
		[XmlElement()]
		public StringWithUrl Equipment
		{
			get { return this.equipment; }
			set { this.equipment = value; }
		}
		
		/// <summary>
		/// Calculated costs of repairs as part of a claim for a damaged vehicle,
		/// when a decision has been taken to repair the vehicle
		/// </summary>
		[ImportAttribute("RepairCosts", UseContext = true)]
		[XmlElement()]
		public Cost CostOfRepairs
		{
			get { return this.costOfRepairs; }
			set { this.costOfRepairs = value; }
		}
		
		/// <summary>
		/// Calculated costs of spare parts as part of a claim for a damaged vehicle,
		/// when a decision has been taken to repair the vehicle.
		/// </summary>
		[ImportAttribute("SpareParts", UseContext = true)]
		[XmlElement()]
		public Cost CostOfSpareParts
		{
			get { return this.costOfSpareParts; }
			set { this.costOfSpareParts = value; }
		}
		
		/// <summary>
		/// Calculated costs of painting as part of a claim for a damaged vehicle,
		/// when a decision has been taken to repair the vehicle.
		/// </summary>
		[ImportAttribute("Lack", UseContext = true)]
		[XmlElement()]
		public Cost CostOfPainting
		{
			get { return this.costOfPainting; }
			set { this.costOfPainting = value; }
		}
		
		/// <summary>
		/// Calculated other costs as part of a claim for a damaged vehicle, when a decision has been
		/// taken to repair the vehicle.
		/// </summary>
		[ImportAttribute("AdditionalCosts", UseContext = true)]
		[XmlElement()]
		public Cost AdditionalCost
		{
			get { return this.additionalCost; }
			set { this.additionalCost = value; }
		}
		
		/// <summary>
		/// Calculated wage as part of a claim for a damaged vehicle, when a decision
		/// has been taken to repair the vehicle.
		/// </summary>
		[ImportAttribute("Wage", UseContext = true)]
		[XmlElement()]
		public Cost Wage
		{
			get { return this.wage; }
			set { this.wage = value; }
		}
		
				/// <summary>
		/// Replacement value for a comparable vehicle as well as the wheel of a vehicle.
		/// </summary>
		[ImportAttribute("ReplacementValue", UseContext = true)]
		[XmlElement()]
		public Cost ReplacementValue
		{
			get { return this.replacementValue; }
			set { this.replacementValue = value; }
		}

		/// <summary>
		/// Original price of the vehicle as published by the manufacturer.
		/// </summary>
		[XmlElement()]
		public Cost OriginalPrice
		{
			get { return this.originalPrice; }
			set { this.originalPrice = value; }
		}
		
		/// <summary>
		/// Price for extra equipment that realy has been installed in the
		///  vehicle and really influences the replacement value
		/// </summary>
		[XmlElement()]
		public Cost AdditionalEquipmentPrice
		{
			get { return this.additionalEquipmentPrice; }
			set { this.additionalEquipmentPrice = value; }
		}
		
		/// <summary>
		/// Net purchase price for the car dealer after deduction of any additional discounts (plus VAT).
		/// </summary>
		[ImportAttribute("DealerNetPurchasePrice", UseContext = true)]
		[XmlElement()]
		public Money DealerNetPurchasePrice
		{
			get { return this.dealerNetPurchasePrice; }
			set { this.dealerNetPurchasePrice = value; }
		}
		
		/// <summary>
		/// Gross/list purchase price for the car dealer after deduction of any additional
		/// discounts (plus VAT).
		/// </summary>
		[ImportAttribute("DealerGrossPurchasePrice", UseContext = true)]
		[XmlElement()]
		public Money DealerGrossPurchasePrice
		{
			get { return this.dealerGrossPurchasePrice; }
			set { this.dealerGrossPurchasePrice = value; }
		}
		
		/// <summary>
		/// Calculation as PDF-Document
		/// </summary>
		[ImportAttribute("Calculation", UseContext = true)]
		[XmlElement()]
		public StringWithUrl Calculation
		{
			get { return this.calculation; }
			set { this.calculation = value; }
		}
		
		/// <summary>
		/// Currency of repair calculation (ISO 4217)
		/// </summary>
		[XmlIgnore()]
		public string CalculationCurrency { get { return this.calculationCurrency; } set { this.calculationCurrency = value; } }
		
		/// <summary>
		/// Is it possible to show the figures incl. value-added tax in the expert's report during a representation in the document manager?
		/// </summary>
		[ImportAttribute("VATShowable")]
		[XmlElement()]
		public Boolean VATshowable
		{
			get { return this.vatShowable; }
			set { this.vatShowable = value; this.vatShowableSpecified = true; }
		}
		[XmlIgnore()]
		public Boolean VATshowableSpecified
		{
			get { return this.vatShowableSpecified; }
			set { this.vatShowableSpecified = value; }
		}
		[XmlIgnore()]
		public string VATshowableString
		{
			get
			{
				if (!this.VATshowableSpecified)
				{ return null; }
				else
				{ return (this.VATshowable ? "1" : "0"); }
			}
			set
			{
				if (value != null)
				{
					// Accepts the same four codes as RegistrationDocumentsAvailableString.
					// Unrecognised text is silently ignored.
					if (value == "1" | value == "J")
					{ this.VATshowable = true; }
					else if (value == "0" | value == "N")
					{ this.VATshowable = false; }
				}
			}
		}

		/// <summary>
		/// Tax rate for purpose of the repair calculation (real value, not index)
		/// </summary>
		[ImportAttribute("VatRate")]
		[XmlElement()]
		public decimal VatRate
		{
			// The rate is stored as given, with no range check; 19 means 19, not a lookup index.
			// Assigning 0 sets the flag, so a zero rate is written.
			get { return this.vatRate; }
			set { this.vatRate = value; this.vatRateSpecified = true; }
		}
		[XmlIgnore()]
		public Boolean VatRateSpecified
		{
			get { return this.vatRateSpecified; }
			set { this.vatRateSpecified = value; }
		}


		/// <summary>
		/// Status of VAT inclusion.
		/// </summary>
		/// <remarks>
		/// Ausweisbare Steuer
		/// </remarks>
		[ImportAttribute("Taxation")]
		[System.ComponentModel.DefaultValue(AlneTia.Data.Exchange.Import.Taxation.Unknown)]
		[XmlElement()]
		public Import.Taxation Taxation { get { return this.taxation; } set { this.taxation = value; } }
		
		/// <summary>
		/// Vehicle sales location
		/// </summary>
		[ImportAttribute("Location", UseContext = true)]
		[XmlElement()]
		public Location Location
		{
			get { return this.location; }
			set { this.location = value; }
		}
		
		/// <summary>
		/// vehicle platform AUTO-ID
		/// </summary>
		[ImportAttribute("Platform", UseContext = true)]
		[XmlElement()]
		public StringWithID Platform
		{
			get { return this.platform; }
			set { this.platform = value; }
		}
		/// <summary>
		/// Vehicle includes this number of storable doors
		/// </summary>
		[ImportAttribute("DoorCount")]
		[XmlElement()]
		public int NumberOfDoors
		{
			get { return this.numberOfDoors; }
			// Setting the count directly sets the flag even for 0. To omit the element, clear
			// NumberOfDoorsSpecified afterwards.
			set { this.numberOfDoors = value; this.numberOfDoorsSpecified = true; }
		}
		[XmlIgnore()]
		public Boolean NumberOfDoorsSpecified
		{
			get { return this.numberOfDoorsSpecified; }
			set { this.numberOfDoorsSpecified = value; }
		}
		[XmlIgnore()]
		public string NumberOfDoorsString
		{
			get
			{
				if (!this.NumberOfDoorsSpecified)
				{ return null; }
				else
				{ return this.NumberOfDoors.ToString(); }
			}
			set
			{
				if (value != null)
				{
					try
					{
						// Convert.ToInt32 parses with the current culture and accepts surrounding
						// whitespace. "3" gives 3 and sets the flag through the NumberOfDoors
						// setter; "3.5" raises FormatException.
						this.NumberOfDoors = Convert.ToInt32(value);
					}
					catch (FormatException)
					{
						// A text that is not a number, or falls outside Int32, clears
						// NumberOfDoorsSpecified instead of throwing. The previous door count
						// stays in the field but is no longer serialised.
						this.NumberOfDoorsSpecified = false;
					}
					catch (OverflowException)
					{
						this.NumberOfDoorsSpecified = false;
					}
				}
			}
		}
		
		/// <summary>
		/// Total number of previous owners
		/// </summary>
		[ImportAttribute("PreviousOwners")]
		[XmlElement()]
		public int NumberOfPreviousOwners
		{
			get { return this.numberOfPreviousOwners; }
			set {
					this.numberOfPreviousOwners = value;
					this.numberOfPreviousOwnersSpecified = true;
				}
		}
		[XmlIgnore()]
		public Boolean NumberOfPreviousOwnersSpecified
		{
			get { return this.numberOfPreviousOwnersSpecified; }
			set { this.numberOfPreviousOwnersSpecified = value; }
		}
		[XmlIgnore()]
		public string NumberOfPreviousOwnersString
		{
			get
			{
				if (!this.NumberOfPreviousOwnersSpecified)
				{ return null; }
				else
				{ return this.numberOfPreviousOwners.ToString(); }
			}
			set
			{
				// Unlike NumberOfDoorsString, a bad or overflowing text is not caught here.
				// FormatException or OverflowException reaches the caller, and the stored value
				// and flag stay unchanged.
				if ((value != null))
				{ this.NumberOfPreviousOwners = Convert.ToInt32(value); }
			}
		}

		/// <summary>
		/// Special VehicleType definition
		/// </summary>
		[ImportAttribute("VehicleType", UseContext = true)]
		[XmlElement()]
		public VehicleType VehicleType
		{
			get { return this.vehicleType; }
			set { this.vehicleType = value; }
		}
		
		/// <summary>
		/// Damage description
		/// </summary>
		/// <remarks>
		/// Übersendung als PDF (notes)
		/// </remarks>
		[ImportAttribute("DamageDescription", UseContext = true)]
		[XmlElement()]
		public StringWithUrl DamageDescription
		{
			get { return this.damageDescription; }
			set { this.damageDescription = value; }
		}
		
		/// <summary>
		/// Description of damage before the current damage of a vehicle
		/// </summary>
		/// <remarks>
		/// Maximale Länge: 500 Zeichen (notes)
		/// Vorschaden ist Löschen / Beschädigen auf einem vorherigen Schaden (ansonsten bitte in Reparaturkosten einkalkulieren) (notes)
		/// </remarks>
		[ImportAttribute("PreDamageDescription")]
		[XmlElement()]
		public string PreDamageDescription
		{
			get { return this.preDamageDescription; }
			set { this.preDamageDescription = value; }
		}
		
		/// <summary>
		/// Claim of a tail back in a traffic jam - not formally refered to a claim itself
		/// but it is wanted information
		/// </summary>
		[XmlElement()]
		public string TailBackClaim
		{
			get { return this.tailBackClaim; }
			set { this.tailBackClaim = value; }
		}
		
		/// <summary>
		/// It is decribes what kind of claim is discussed
		/// </summary>
		[XmlElement()]
		public ClaimTypeValue ClaimType
		{
			get { return this.claimType; }
			set { this.claimType = value; this.claimTypeSpecified = true; }
		}
		[XmlIgnore()]
		public Boolean ClaimTypeSpecified
		{
			get { return this.claimTypeSpecified; }
			set { this.claimTypeSpecified = value; }
		}
		
		/// <summary>
		/// The date on which the accident took place
		/// </summary>
		/// <remarks>
		/// Falls das Schadendatum nicht bekannt ist, dann 1.1.1900	
		/// Falls nur Monat und Jahr bekannt sind, dann den 1. des Monats	
		/// Uhrzeit ist nicht bekannt, daher immer 0 Uhr	
		/// </remarks>
		[ImportAttribute("DateOfClaim")]
		[XmlElement()]
		public DateTime DateOfClaim
		{
			get { return this.dateOfClaim; }
			// Any assigned date sets the flag, including default(DateTime), unlike
			// FirstRegistrationDate.
			set { this.dateOfClaim = value; this.dateOfClaimSpecified = true; }
		}
		[XmlIgnore()]
		public Boolean DateOfClaimSpecified
		{
			get { return this.dateOfClaimSpecified; }
			set { this.dateOfClaimSpecified = value; }
		}
		[XmlIgnore()]
		public string DateOfClaimString
		{
			get
			{
				if (!this.DateOfClaimSpecified)
				{ return null; }
				else
				{ return this.DateOfClaim.ToString(); }
			}
			set
			{
				// Convert.ToDateTime parses with the current culture, so the same text can give
				// different dates on machines with different regional settings. Unparseable text
				// throws FormatException. The getter's ToString() also depends on culture, so
				// reading and writing back only round-trip on the same culture.
				if (value != null)
				{ this.DateOfClaim = Convert.ToDateTime(value); }
			}
		}

		/// <summary>
		/// Code of the push positions entry.
		/// </summary>
		/// <remarks>
		/// Entweder es wird so übermittelt, wie sie in Unfallkreuzen zu sehen sind, die obere Reihe auf die erste,
		/// die untere Reihe auf die zweite Reihe oder nach der Matrix sowie durch Trennung  zwischen obern Reihe,
		/// Leerzeichen, untere Reihe (1. Reihe ..., Leerzeichen , 2. Reihe ...)
		/// </remarks>
		[ImportAttribute("PushAreaMatrix")]
		[XmlElement()]
		public string PushAreaMatrix
		{
			get { return this.pushAreaMatrix; }
			set { this.pushAreaMatrix = value; }
		}

		/// <summary>
		/// Vehicle related remarks
		/// </summary>
		[ImportAttribute("Remarks", UseContext = true)]
		[XmlElement()]
		public StringWithUrl VehicleRemarks
		{
			get { return this.vehicleRemarks; }
			set { this.vehicleRemarks = value; }
		}
		
		/// <summary>
		/// Statistic data
		/// </summary>
		[ImportAttribute("StatisticData", UseContext = true)]
		[XmlElement()]
		public StatisticData StatisticData
		{
			get { return this.statisticData; }
			set { this.statisticData = value; }
		}

		/// <summary>
		/// Vehicle classification
		/// </summary>
		public Classification Classification
		{
			get { return this.classification; }
			set { this.classification = value; }
		}
		
		/// <summary>
		/// Date of last safety inspection
		/// </summary>
		/// <remarks>
		/// Uhrzeit ist nicht bekannt, daher immer 0 Uhr.
		/// Falls nur Monat und Jahr bekannt sind, dann 1 als Tag angeben.
		/// </remarks>
		[ImportAttribute("HU")]
		[XmlElement()]
		public DateTime HU
		{
			get { return this.hu; }
			// Any assigned date sets the flag, including default(DateTime).
			set
			{ this.hu = value; this.huSpecified = true; }
		}
		[XmlIgnore()]
		public Boolean HUSpecified
		{
			get { return this.huSpecified; }
			set { this.huSpecified = value; }
		}
		
		/// <summary>
		/// Date of last Exhaust Emissions and Fuel Consumption Test
		/// </summary>
		/// <remarks>
		/// Uhrzeit nicht bekannt, daher immer 0 Uhr
		/// Falls nur Monat und Jahr bekannt sind, dann 1 als Tag angeben
		/// </remarks>
		[ImportAttribute("AU")]
		[XmlElement()]
		public DateTime AU
		{
			get { return this.au; }
			// Any assigned date sets the flag, including default(DateTime).
			set
			{ this.au = value; this.auSpecified = true; }
		}
		[XmlIgnore()]
		public Boolean AUSpecified
		{
			get { return this.auSpecified; }
			set { this.auSpecified = value; }
		}
		
		/// <summary>
		/// Date of next safety inspection
		/// </summary>
		/// <remarks>
		/// Uhrzeit nicht bekannt. immer 23:59:59 Uhr (notes)
		/// Wenn nicht bekannt, bitte das Attribut weglassen. Siehe HU. Wenn bei einer Besichtigung das Fahrzeug von &quot;keiner HU&quot; zu &quot;mit HU&quot; wechselt, dann bitte auch die Date einfügen. (notes)
		/// </remarks>
		public DateTime? NextSafetyInspection
		{
			get { return this.nextSafetyInspection; }
			set { this.nextSafetyInspection = value; }
		}

		/// <summary>
		/// List of photos
		/// </summary>
		[ImportAttribute("Images", UseContext = true)]
		[XmlArray()]
		[XmlArrayItem(ElementName = "Image", Type = typeof(Image))]
		public ImageCollection Images
		{
			get { return this.images; }
			set { this.images = value; }
		}
		
		/// <summary>
		/// Production year of a vehicle.
		/// </summary>
		[ImportAttribute("MakeYear")]
		[XmlElement()]
		public DateTime ProductionYear
		{
			get { return this.productionYear; }
			set { this.productionYear = value; this.productionYearSpecified = true; }
		}
		[XmlIgnore()]
		public  Boolean ProductionYearSpecified
		{
			get { return this.productionYearSpecified; }
			set { this.productionYearSpecified = value; }
		}
		[XmlIgnore()]
		public string ProductionYearString
		{
			get
			{
				if (!this.ProductionYearSpecified)
				{ return null; }
				else
				{ return this.ProductionYear.ToString(); }
			}
			set
			{
				// Parsing depends on culture as in DateOfClaimString, and a bad text throws. The
				// property holds a full DateTime, so a plain year such as "2010" may not parse
				// unless the culture accepts it.
				if (value != null)
				{ this.ProductionYear = Convert.ToDateTime(value); }
			}
		}

		/// <summary>
		/// Gearbox type the customer has to actively operate ('stick shift')
		/// </summary>
		[XmlElement()]
		[System.ComponentModel.DefaultValue(AlneTia.Data.Exchange.Import.GearCategory.Unknown)]
		public Import.GearCategory GearCategory
		{
			get { return this.gearCategory; }
			set{ this.gearCategory = value; }
		}
		
		/// <summary>
		/// Type of gearbox
		/// </summary>
		[ImportAttribute("GearType")]
		[XmlElement()]
		public StringWithID GearType
		{
			get { return this.gearType; }
			set { this.gearType = value; }
		}
		
		/// <summary>
		/// Upholstery of a vehicle (leather, velour, nappic, alcantara).
		/// </summary>
		[XmlElement()]
		public StringWithID Upholstery
		{
			get { return this.upholstery; }
			set { this.upholstery = value; }
		}
		
		/// <summary>
		/// Will the vehicle be used as an oldtimer or historic vehicle
		/// after the claim &quot;replacement of value&quot; has been settled
		/// </summary>
		[XmlElement()]
		public SaleCategoryValue SaleCategory
		{
			get { return this.saleCategory; }
			set { this.saleCategory = value; this.saleCategorySpecified = true; }
		}
		[XmlIgnore()]
		public Boolean SaleCategorySpecified
		{
			get { return this.saleCategorySpecified; }
			set { this.saleCategorySpecified = value; }
		}
		[XmlIgnore()]
		public string SaleCategoryString
		{
			get
			{
				if (!this.SaleCategorySpecified)
				{ return null; }
				else
				{
					return this.SaleCategory.ToString();
				}
			}
			set
			{
				if (value != null)
				{ this.SaleCategory = (SaleCategoryValue)Enum.Parse(typeof(SaleCategoryValue), value); }
			}
		}

		/// <summary>
		/// Will the vehicle be used as a delivery van or a commercial trade car
		/// after the claim &quot;replacement of value&quot; has been settled
		/// </summary>
		[XmlElement()]
		public UsageTypeValue UsageType
		{
			get { return this.usageType; }
			set { this.usageType = value; this.usageTypeSpecified = true; }
		}
		[XmlIgnore()]
		public Boolean UsageTypeSpecified
		{
			get { return this.usageTypeSpecified; }
			set { this.usageTypeSpecified = value; }
		}
		
		/// <summary>
		/// Indicator whether a recycling claim applies
		/// </summary>
		/// <remarks>
		/// X = Recycling
		/// </remarks>
		[XmlElement(ElementName = "toUtilization")]
		public Boolean Recycling
		{
			get { return this.recycling; }
			set { this.recycling = value; this.recyclingSpecified = true; }
		}
		[XmlIgnore()]
		public Boolean RecyclingSpecified
		{
			get { return this.recyclingSpecified; }
			set { this.recyclingSpecified = value; }
		}
		[XmlIgnore()]
		public string RecyclingString
		{
			get
			{
				if (!this.RecyclingSpecified)
				{ return null; }
				else
				{ return (this.Recycling ? "1" : "0"); }
			}
			set
			{
				// Only "1" gives true. Any other non-null text, including "J", gives false and
				// still sets RecyclingSpecified. The other flag strings leave the value untouched
				// for unknown text.
				if (value != null)
				{ this.Recycling = (value == "1" ? true : false); }
			}
		}

		/// <summary>
		/// An internal remark buthe insurance company like the match of a claim
		/// </summary>
		[XmlElement()]
		public String InternalRemarks
		{
			get { return this.internalRemarks; }
			set { this.internalRemarks = value; }
		}
		
		/// <summary>
		/// A user defined remark
		/// </summary>
		[XmlElement()]
		public String UserRemarks
		{
			get { return this.userRemarks; }
			set { this.userRemarks = value; }
		}

		/// <summary>
		/// Additional informations which are provided by the configuration manager
		/// during the appraisal or lear process
		/// </summary>
		[XmlElement()]
		public AdditionalInfo AdditionalInfo
		{
			get { return this.additionalInfo; }
			set { this.additionalInfo = value; }
		}
		
		/// <summary>
		/// Postal address of the owner
		/// </summary>
		[ImportAttribute("RegistrationNumber", UseContext = true)]
		[XmlElement()]
		public Address OwnerAddress
		{
			get { return this.ownerAddress; }
			set { this.ownerAddress = value; }
		}

		/// <summary>
		/// Postal address of the surveyor
		/// </summary>
		[XmlElement()]
		[ImportAttribute("ExpertPostCode", UseContext = true)]
		public Address ExpertAddress
		{
			get { return this.expertAddress; }
			set { this.expertAddress = value; }
		}

		/// <summary>
		/// Address of the vehicle location
		/// </summary>
		[XmlElement()]
		[ImportAttribute("LocationPostCode", UseContext = true)]
		public Address LocationAddress
		{
			get { return this.locationAddress; }
			set { this.locationAddress = value; }
		}

		/// <summary>
		/// The category EURO emission standards
		/// </summary>
		/// <remarks>
		/// Der Parameter wird nur bei Gutachten aus Frankreich bzw. Luxemburg übermittelt
		/// </remarks>
		[XmlElement()]
		public string PollutantCategory
		{
			get { return this.pollutantCategory; }
			set { this.pollutantCategory = value; }
		}

		/// <summary>
		/// List of vehiclr attributes (e.g. roof rack or cruise control)
		/// </summary>
		[XmlArray()]
		[XmlArrayItem(ElementName = "AttributeID")]
		public List<VehicleAttribute> Attributes
		{
			get { return this.attributes; }
			set { this.attributes = value; }
		}
		
		/// <summary>
		/// Translation elements of the vehicle (e.g. type) in different languages
		/// </summary>
		[XmlElement()]
		public VehicleTranslation VehicleTranslation { get { return this.vehicleTranslation; } set { this.vehicleTranslation = value; } }

		[XmlElement]
		public string DriveType { get { return this.driveType; } set { this.driveType = value; } }

		/// <summary>
		/// Nullable value with no Specified flag. Null is written as an element marked nil rather
		/// than left out.
		/// </summary>
		[XmlElement()]
		public int? EnvironmentSticker { get { return this.environmentSticker; } set { this.environmentSticker = value; } }

		[XmlElement()]
		public Import.EnergyEfficiency? EnergyEfficiency { get { return this.energyEfficiency; } set { this.energyEfficiency = value; } }

		/// <summary>
		/// Wrapper element Documents holding Document items. The list starts empty, never null,
		/// unless it is replaced.
		/// </summary>
		[XmlArray(ElementName = "Documents")]
		[XmlArrayItem(ElementName = "Document")]
		public List<ImportVehicle.ImportDocument> Documents { get { return this.documents; } set { this.documents = value; } }

		

		/// <summary>
		/// No backing field is created in the constructor, so it stays null until it is assigned or
		/// deserialised.
		/// </summary>
		[XmlElement()]
		public ImportVehicle.ForeignRegistration ForeignRegistration { get; set; }

		#region NumberOfSeats
		[XmlElement()]
		public System.Nullable<int> NumberOfSeats
		{
			get { return this.numberOfSeats; }
			// Assigning null still sets NumberOfSeatsSpecified, so an element marked nil is
			// written. Clear the flag to omit it.
			set { this.numberOfSeats = value; this.numberOfSeatsSpecified = true; }
		} private int? numberOfSeats;
		private bool numberOfSeatsSpecified;

		[XmlIgnore()]
		public bool NumberOfSeatsSpecified
		{
			get { return this.numberOfSeatsSpecified; }
			set { this.numberOfSeatsSpecified = value; }
		}
		#endregion NumberOfSeats

		/// <summary>
		/// Not created in the constructor, unlike the other Measure members, so it stays null and
		/// has no unit until assigned.
		/// </summary>
		[XmlElement]
		public Measure Emission { get; set; }
		#endregion
	}


	#endregion
}
