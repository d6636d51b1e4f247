/*
 * Data holder for a response sent as XML: the searched vehicle as AOCarInfo, the best DAT vehicle
 * as DATCarInfo with its Europa code, a list of codes, gross list price figures, quality, validity
 * and a request count. Its properties are plain get/set accessors with no logic. The constructor
 * seeds the two vehicle objects and the best code so they are not null at first. CarInfoBase
 * carries the string fields both vehicle kinds share; AOCarInfo adds an object ID and first
 * registration, and DATCarInfo adds engine, gearbox, production dates and list price.
 */
using System;
using System.Collections.ObjectModel;
using System.Xml.Serialization;

namespace AlneTia.Data.Exchange.Responses
{
    /// <summary>
    /// Antwort 
    /// </summary>
    public class VehicleMatcherResponse : Response
    {
        #region Fields

        /// <summary>
        /// Version 2.0.0 is handed to the Response base constructor.
        /// </summary>
        private const int VersionMajor = 2;
        private const int VersionMinor = 0;
        private const int VersionRevision = 0;

        private AOCarInfo searchVehicle;
        private int minDATRecords;
        private int quality;
        private bool valid;
        private string bestDATEuropaCode;
        private DATCarInfo bestDATVehicle;
        /// <summary>
        /// Not created by the constructor, so it stays null until assigned; a null list is left out
        /// of the XML, while an empty one writes an empty DATEurpaCodeList element.
        /// </summary>
        private Collection<string> datEurpaCodeList;
        /// <summary>
        /// Stored as given; nothing in this class computes minimum, average or maximum from the
        /// codes or vehicles.
        /// </summary>
        private int minOriginalPriceGross;
        private int avgOriginalPriceGross;
        private int maxOriginalPriceGross;
        private int countOfRequests;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// SearchVehicle and BestDATVehicle start as empty objects and BestDATEuropaCode as an
        /// empty string, so callers can set nested values directly and a fresh response writes
        /// these elements rather than omitting them.
        /// </summary>
        public VehicleMatcherResponse()
            : base(VersionMajor, VersionMinor, VersionRevision)
        {
            SearchVehicle = new AOCarInfo();

            BestDATVehicle = new DATCarInfo();
            BestDATEuropaCode = string.Empty;
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// The element is named SearchVehicle and typed AOCarInfo, so its CarInfoBase fields are
        /// written first, then ObjectID and FirstRegistration.
        /// </summary>
        [XmlElement("SearchVehicle")]
        public AOCarInfo SearchVehicle
        {
            get { return this.searchVehicle; }
            set { this.searchVehicle = value; }
        }

        /// <summary>
        /// Anzahl Anfragen an DAT
        /// </summary>
        public int CountOfRequests
        {
            // No XmlElement attribute, but as a public read/write property it is still written as
            // an element under its own name.
            get { return this.countOfRequests; }
            set { this.countOfRequests = value; }
        }

        [XmlElement]
        public int MinDATRecords
        {
            get { return this.minDATRecords; }
            set { this.minDATRecords = value; }
        }

        [XmlElement]
        public string BestDATEuropaCode
        {
            get { return this.bestDATEuropaCode; }
            set { this.bestDATEuropaCode = value; }
        }

        [XmlElement("BestDATVehicle")]
        public DATCarInfo BestDATVehicle
        {
            get { return this.bestDATVehicle; }
            set { this.bestDATVehicle = value; }
        }

        /// <summary>
        /// Stored as is; no range is enforced here.
        /// </summary>
        public int Quality
        {
            get { return this.quality; }
            set { this.quality = value; }
        }

        [XmlElement]
        public bool Valid
        {
            get { return this.valid; }
            set { this.valid = value; }
        }

        /// <summary>
        /// Liste der DAT Europa Codes
        /// </summary>
        [XmlArray]
        [XmlArrayItem(ElementName = "DATEurpaCode")]
        public Collection<string> DATEurpaCodeList
        {
            // XmlArray wraps the list in a DATEurpaCodeList element, and each string becomes a
            // DATEurpaCode child.
            get { return this.datEurpaCodeList; }
            set { this.datEurpaCodeList = value; }
        }

        /// <summary>
        /// Minimaler Listenpreis
        /// </summary>
        public int MinOriginalPriceGross
        {
            get { return this.minOriginalPriceGross; }
            set { this.minOriginalPriceGross = value; }
        }

        /// <summary>
        /// Maximaler Listenpreis
        /// </summary>
        public int MaxOriginalPriceGross
        {
            get { return this.maxOriginalPriceGross; }
            set { this.maxOriginalPriceGross = value; }
        }

        /// <summary>
        /// Durchschnittlicher Listenpreis
        /// </summary>
        public int AvgOriginalPriceGross
        {
            get { return this.avgOriginalPriceGross; }
            set { this.avgOriginalPriceGross = value; }
        }

        #endregion Properties
    }

    /// <summary>
    /// Every field is a string, including numeric-looking ones such as EngineVolume, Power and
    /// NumberOfDoors, so values travel as text exactly as set.
    /// </summary>
    public class CarInfoBase
    {
        #region Fields

        private string manufacturer;
        private string type;
        private string model;

        private string manufacturerKeyNumber;
        private string typeKeyNumber;

        private string engineType;
        private string engineVolume;
        private string power;
        private string powerUnit;
        private string numberOfDoors;
        private string platform;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Each of the eleven string fields is set to an empty string, so each element is written
        /// even if never assigned.
        /// </summary>
        public CarInfoBase()
        {
            // Chained assignment evaluates right to left, storing the same empty string in Model,
            // Type and Manufacturer.
            Manufacturer = Type = Model = string.Empty;

            EngineType = EngineVolume = Power = PowerUnit = string.Empty;

            NumberOfDoors = string.Empty;
            ManufacturerKeyNumber = TypeKeyNumber = string.Empty;

            Platform = string.Empty;
        }

        #endregion Constructors

        #region Properties

        [XmlElement]
        public string Manufacturer
        {
            get { return this.manufacturer; }
            set { this.manufacturer = value; }
        }

        [XmlElement]
        public string Type
        {
            get { return this.type; }
            set { this.type = value; }
        }

        [XmlElement]
        public string Model
        {
            get { return this.model; }
            set { this.model = value; }
        }

        [XmlElement]
        public string ManufacturerKeyNumber
        {
            get { return this.manufacturerKeyNumber; }
            set { this.manufacturerKeyNumber = value; }
        }

        [XmlElement]
        public string TypeKeyNumber
        {
            get { return this.typeKeyNumber; }
            set { this.typeKeyNumber = value; }
        }

        [XmlElement]
        public string EngineType
        {
            get { return this.engineType; }
            set { this.engineType = value; }
        }

        [XmlElement]
        public string EngineVolume
        {
            get { return this.engineVolume; }
            set { this.engineVolume = value; }
        }

        [XmlElement]
        public string Power
        {
            get { return this.power; }
            set { this.power = value; }
        }

        [XmlElement]
        public string PowerUnit
        {
            get { return this.powerUnit; }
            set { this.powerUnit = value; }
        }

        [XmlElement]
        public string NumberOfDoors
        {
            get { return this.numberOfDoors; }
            set { this.numberOfDoors = value; }
        }

        [XmlElement]
        public string Platform
        {
            get { return this.platform; }
            set { this.platform = value; }
        }
        #endregion Properties
    }

    public class AOCarInfo : CarInfoBase
    {
        #region Constructors

        /// <summary>
        /// The base constructor runs first and empties the shared strings.
        /// </summary>
        public AOCarInfo()
        {
            ObjectID = string.Empty;
            // DateTime is not nullable, so MinValue stands for unset; the element is still
            // written, holding MinValue's text.
            FirstRegistration = DateTime.MinValue;
        }

        #endregion Constructors

        #region Properties

        [XmlElement]
        public string ObjectID
        {
            get { return this.objectID; }
            set { this.objectID = value; }
        }

        [XmlElement]
        public DateTime FirstRegistration
        {
            get { return this.firstRegistration; }
            set { this.firstRegistration = value; }
        }

        #endregion Properties

        #region Fields

        private string objectID;
        private DateTime firstRegistration;

        #endregion Fields
    }

    public class DATCarInfo : CarInfoBase
    {
        #region Constructors

        public DATCarInfo()
        {
            // OriginalPriceGross is text here, unlike the integer price figures on
            // VehicleMatcherResponse; nothing in this code converts between them.
            EngineDescription = GearBoxTypes = GearBoxName = OriginalPriceGross = string.Empty;

            // Both production dates use MinValue as the unset value and, being DateTime, are
            // always written.
            ProductionStart = ProductionEnd = DateTime.MinValue;
        }

        #endregion Constructors

        #region Properties

        [XmlElement]
        public string EngineDescription
        {
            get { return this.engineDescription; }
            set { this.engineDescription = value; }
        }

        [XmlElement]
        public string GearBoxTypes
        {
            get { return this.gearBoxTypes; }
            set { this.gearBoxTypes = value; }
        }

        [XmlElement]
        public string GearBoxName
        {
            get { return this.gearBoxName; }
            set { this.gearBoxName = value; }
        }

        [XmlElement]
        public DateTime ProductionStart
        {
            get { return this.productionStart; }
            set { this.productionStart = value; }
        }

        [XmlElement]
        public DateTime ProductionEnd
        {
            get { return this.productionEnd; }
            set { this.productionEnd = value; }
        }

        [XmlElement]
        public string OriginalPriceGross
        {
            get { return this.originalPriceGross; }
            set { this.originalPriceGross = value; }
        }

        #endregion Properties

        #region Fields

        private string engineDescription;
        private string gearBoxTypes;
        private string gearBoxName;

        private DateTime productionStart;
        private DateTime productionEnd;

        private string originalPriceGross;

        #endregion Fields
    }
}
