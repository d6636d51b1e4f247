/*
 * Describes one vehicle package of a request as an XmlSerializer type named RequestVehiclePackage.
 * The constructor pre-creates every child object, so those elements are serialized even when left
 * empty. Value-type members pair with XxxSpecified flags that their setters raise and that
 * XmlSerializer checks before writing. A few properties derive their values: FileNumber falls back
 * to the first vehicle, the Utc property converts times, and TradeTypeString parses enum names.
 * The vehicle collection is constructed with this package as its argument.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using AlneTia.Data.Exchange.Import;

namespace AlneTia.Data.Exchange.Requests
{
    [Serializable]
    [XmlType(TypeName = "RequestVehiclePackage")]
    public class VehiclePackage
    {
        private int index;
        private bool indexSpecified;
        private bool cancel;
        private bool cancelSpecified;
        private ImportControl importControl;
        private bool includeForecast;
        private string localPackageID;
        private string alneTiaPackageID;
        private string fileNumber;
        private string offererUserID;
        private Generator generator;
        private Purchaser purchaser;
        private Adress adress;
        private Adress neutralAddress;
        private VehiclePackageType vehiclePackageType;
        private PaymentInstructions paymentInstructions;
        /// <summary>
        /// Nullable instead of a Specified flag. Null means no entry date was given.
        /// </summary>
        private DateTime? entryDate;
        private DateTime offerValidFrom;
        private bool offerValidFromSpecified;
        private DateTime offerValidUntil;
        private bool offerValidUntilSpecified;
        private DateTime bidBindingEndDate;
        private bool bidBindingEndDateSpecified;
        private string bidCurrency;
        private StringWithUrl vehiclePackageRemarks;
        private PostProcessing postProcessing;
        private string marketID;
        private bool localMarket;
        private bool localMarketSpecified;
        private string languageCode;
        private TradeTypeValue tradeType;
        private bool tradeTypeSpecified;
        private OwnerInfoValue ownerInfo;
        private bool ownerInfoSpecified;
        private Fleet fleet;
        private VehicleCollection vehicles;
        private bool salvageValueFastDetermination;
        private bool salvageValueFastDeterminationSpecified;

        /// <summary>
        /// Every child object is allocated here, so getters never return null unless a caller
        /// assigns null.
        /// </summary>
        public VehiclePackage()
        {
            this.generator = new Generator();
            this.purchaser = new Purchaser();
            this.adress = new Adress();
            this.neutralAddress = new Adress();
            this.vehiclePackageType = new VehiclePackageType();
            this.paymentInstructions = new PaymentInstructions();
            this.vehiclePackageRemarks = new StringWithUrl();
            this.postProcessing = new PostProcessing();
            this.fleet = new Fleet();
            // The collection receives this package at construction.
            this.vehicles = new VehicleCollection(this);

            // Assigns the field directly and leaves ownerInfoSpecified false. This default is
            // therefore not serialized until the OwnerInfo setter runs.
            this.ownerInfo = OwnerInfoValue.OwnerUnknown;
        }

        /// <summary>
        /// XML attribute that is emitted only once a setter has marked it as specified.
        /// </summary>
        [XmlAttribute]
        public int Index
        {
            get { return index; }
            set
            {
                index = value;
                indexSpecified = true;
            }
        }

        [XmlIgnore]
        public bool IndexSpecified
        {
            get { return indexSpecified; }
            set { this.indexSpecified = value; }
        }

        [XmlAttribute]
        public bool Cancel
        {
            get { return this.cancel; }
            set
            {
                this.cancel = value;
                this.cancelSpecified = true;
            }
        }

        [XmlIgnore]
        public bool CancelSpecified
        {
            get { return this.cancelSpecified; }
            set { this.cancelSpecified = value; }
        }

        /// <summary>
        /// XmlSerializer omits the attribute when it equals ImportControl.Always. DefaultValue does
        /// not initialize the field, which starts at the enum's zero value.
        /// </summary>
        [XmlAttribute]
        [DefaultValue(ImportControl.Always)]
        public ImportControl ImportControl
        {
            get { return this.importControl; }
            set { this.importControl = value; }
        }

        /// <summary>
        /// False is the default, so the attribute is written only when this value is true.
        /// </summary>
        [XmlAttribute]
        [DefaultValue(false)]
        public bool IncludeForecast
        {
            get { return this.includeForecast; }
            set { this.includeForecast = value; }
        }

        [XmlElement]
        public string LocalPackageID
        {
            get { return this.localPackageID; }
            set { this.localPackageID = value; }
        }

        [XmlElement]
        public string AlneTiaPackageID
        {
            get { return this.alneTiaPackageID; }
            set { this.alneTiaPackageID = value; }
        }

        /// <summary>
        /// Element emitted only after the setter or the Specified property enables it. Assigning
        /// false through the setter still emits it.
        /// </summary>
        [XmlElement]
        public bool SalvageValueFastDetermination
        {
            get { return salvageValueFastDetermination; }
            set
            {
                salvageValueFastDetermination = value;
                salvageValueFastDeterminationSpecified = true;
            }
        }

        [XmlIgnore]
        public bool SalvageValueFastDeterminationSpecified
        {
            get { return salvageValueFastDeterminationSpecified; }
            set { salvageValueFastDeterminationSpecified = value; }
        }

        /// <summary>
        /// Falls back to the first vehicle's file number when its own value is null or empty and at
        /// least one vehicle exists. For example, with no value set and vehicles[0].FileNumber
        /// "A1", this returns "A1", and that is what gets serialized.
        /// </summary>
        [XmlElement]
        public string FileNumber
        {
            get
            {
                if (string.IsNullOrEmpty(fileNumber) && vehicles.Count > 0)
                {
                    return vehicles[0].FileNumber;
                }
                else
                {
                    return this.fileNumber;
                }
            }
            set { this.fileNumber = value; }
        }

        /// <summary>
        /// Auto-property with no Specified flag. It is written whenever it is non-null.
        /// </summary>
        [XmlElement]
        public string InternalReference { get; set; }

        [XmlElement]
        public string OffererUserID
        {
            get { return this.offererUserID; }
            set { this.offererUserID = value; }
        }

        [XmlElement]
        public Generator Generator
        {
            get { return this.generator; }
            set { this.generator = value; }
        }

        [XmlElement]
        public Purchaser Purchaser
        {
            get { return this.purchaser; }
            set { this.purchaser = value; }
        }

        [XmlElement]
        public Adress Adress
        {
            get { return this.adress; }
            set { this.adress = value; }
        }

        /// <summary>
        /// Constructed but excluded from XML, so it is only available to code.
        /// </summary>
        [XmlIgnore]
        public Adress NeutralAddress
        {
            get { return this.neutralAddress; }
            set { this.neutralAddress = value; }
        }

        [XmlElement]
        public VehiclePackageType VehiclePackageType
        {
            get { return this.vehiclePackageType; }
            set { this.vehiclePackageType = value; }
        }

        [XmlElement]
        public PaymentInstructions PaymentInstructions
        {
            get { return this.paymentInstructions; }
            set { this.paymentInstructions = value; }
        }

        [XmlElement]
        public DateTime? EntryDate
        {
            get { return this.entryDate; }
            set { this.entryDate = value; }
        }

        [XmlElement]
        public DateTime OfferValidFrom
        {
            get { return this.offerValidFrom; }
            set
            {
                this.offerValidFrom = value;
                this.offerValidFromSpecified = true;
            }
        }

        [XmlIgnore]
        public bool OfferValidFromSpecified
        {
            get { return this.offerValidFromSpecified; }
            set { this.offerValidFromSpecified = value; }
        }

        [XmlElement]
        public DateTime OfferValidUntil
        {
            get { return this.offerValidUntil; }
            set
            {
                this.offerValidUntil = value;
                this.offerValidUntilSpecified = true;
            }
        }

        [XmlIgnore]
        public bool OfferValidUntilSpecified
        {
            get { return this.offerValidUntilSpecified; }
            set { this.offerValidUntilSpecified = value; }
        }

        /// <summary>
        /// UTC view of offerValidUntil. The getter uses ToUniversalTime, and the setter stores
        /// ToLocalTime and raises the Specified flag.
        /// </summary>
        [XmlIgnore]
        public DateTime OfferValidUntilUtc
        {
            get { return this.offerValidUntil.ToUniversalTime(); }
            set
            {
                this.offerValidUntil = value.ToLocalTime();
                this.offerValidUntilSpecified = true;
            }
        }

        /// <summary>
        /// Element emitted only after the setter or BidBindingEndDateSpecified enables it.
        /// </summary>
        [XmlElement]
        public DateTime BidBindingEndDate
        {
            get { return this.bidBindingEndDate; }
            set
            {
                this.bidBindingEndDate = value;
                this.bidBindingEndDateSpecified = true;
            }
        }

        [XmlIgnore]
        public bool BidBindingEndDateSpecified
        {
            get { return this.bidBindingEndDateSpecified; }
            set { this.bidBindingEndDateSpecified = value; }
        }

        [XmlElement]
        public string BidCurrency
        {
            get { return this.bidCurrency; }
            set { this.bidCurrency = value; }
        }

        [XmlElement]
        public StringWithUrl VehiclePackageRemarks
        {
            get { return this.vehiclePackageRemarks; }
            set { this.vehiclePackageRemarks = value; }
        }

        [XmlElement]
        public PostProcessing PostProcessing
        {
            get { return this.postProcessing; }
            set { this.postProcessing = value; }
        }

        [XmlElement]
        public string MarketID
        {
            get { return this.marketID; }
            set { this.marketID = value; }
        }

        [XmlElement]
        public bool LocalMarket
        {
            get { return this.localMarket; }
            set
            {
                this.localMarket = value;
                this.localMarketSpecified = true;
            }
        }

        [XmlIgnore]
        public bool LocalMarketSpecified
        {
            get { return this.localMarketSpecified; }
            set { this.localMarketSpecified = value; }
        }

        /// <summary>
        /// Lowercases with the current culture on every set, including during deserialization, so
        /// incoming codes are stored in lowercase. Assigning null throws NullReferenceException.
        /// </summary>
        [XmlElement]
        public string LanguageCode
        {
            get { return this.languageCode; }
            set { this.languageCode = value.ToLower(); }
        }

        [XmlElement]
        public TradeTypeValue TradeType
        {
            get { return this.tradeType; }
            set
            {
                this.tradeType = value;
                this.tradeTypeSpecified = true;
            }
        }

        [XmlIgnore]
        public bool TradeTypeSpecified
        {
            get { return this.tradeTypeSpecified; }
            set { this.tradeTypeSpecified = value; }
        }

        /// <summary>
        /// String bridge to TradeType. It returns null while no trade type has been specified. A
        /// null assignment is ignored, and any other string goes through case-sensitive Enum.Parse,
        /// which throws ArgumentException for unknown names and also accepts numeric strings.
        /// </summary>
        [XmlIgnore]
        public string TradeTypeString
        {
            get
            {
                if (!TradeTypeSpecified)
                    return null;
                return TradeType.ToString();
            }
            set
            {
                if (value != null)
                    TradeType = (TradeTypeValue)Enum.Parse(typeof(TradeTypeValue), value);
            }
        }

        /// <summary>
        /// Serialized only once set through this setter. The constructor's OwnerUnknown does not
        /// raise the flag.
        /// </summary>
        [XmlElement]
        public OwnerInfoValue OwnerInfo
        {
            get { return this.ownerInfo; }
            set
            {
                this.ownerInfo = value;
                this.ownerInfoSpecified = true;
            }
        }

        [XmlIgnore]
        public bool OwnerInfoSpecified
        {
            get { return this.ownerInfoSpecified; }
            set { this.ownerInfoSpecified = value; }
        }

        /// <summary>
        /// Has no XML attribute, so XmlSerializer writes it as an element named Fleet by default.
        /// </summary>
        public Fleet Fleet
        {
            get { return this.fleet; }
            set { this.fleet = value; }
        }

        /// <summary>
        /// XmlArray wraps the items in a Vehicles element, with each item written as a Vehicle
        /// element. The same items back the FileNumber fallback.
        /// </summary>
        [XmlArray]
        [XmlArrayItem(ElementName = "Vehicle", Type = typeof(Vehicle))]
        public VehicleCollection Vehicles
        {
            get { return this.vehicles; }
            set { this.vehicles = value; }
        }


    }
}
