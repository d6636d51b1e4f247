/*
 * Describes the search criteria for one vehicle in a market analysis request, shaped as XML for
 * XmlSerializer. VehiclePackage holds scalar fields plus a set of small nested types. Most nested
 * types pair element text with attributes such as Rank, Unit or Deviation, while Power, Mileage
 * and ResultsBoundary carry their range values as child elements. The VehiclePackage constructor
 * creates every nested object, and several nested constructors set default values. A fresh package
 * therefore already serializes with those elements and values. When reading, XmlSerializer keeps a
 * default wherever the matching attribute is absent, because it fills in the object that the
 * constructor built.
 */
using System;
using System.Xml.Serialization;

namespace AlneTia.Data.Exchange.Requests.MarketAnalysis
{
    [Serializable]
    [XmlType( TypeName = "VehiclePackage" )]
    public class VehiclePackage
    {
        /// <summary>
        /// XmlSerializer omits a null reference but writes any non-null object. Because each nested
        /// object is created here, every one of these elements appears in the output even when its
        /// members are unset. A caller that sets one of them to null drops that element.
        /// </summary>
        public VehiclePackage()
        {
            this.Color = new Color();
            this.CreateOverviewDocument = new CreateOverviewDocument();
            this.CylinderCapacity = new CylinderCapacity();
            this.Email = new Email();
            this.EngineType = new EngineType();
            this.ManufacturerDate = new ManufacturerDate();
            this.Mileage = new Mileage();
            this.Platform = new Platform();
            this.Postcode = new Postcode();
            this.Power = new Power();
            this.ResultsBoundary = new ResultsBoundary();
            this.Equipments = new Equipments();
        }


        /// <summary>
        /// Written as an attribute on the VehiclePackage element rather than as a child element. As
        /// an int it is always written, with 0 when unset.
        /// </summary>
        private int index;
        [XmlAttribute]
        public int Index
        {
            get { return index; }
            set { index = value; }
        }

        /// <summary>
        /// This string and the other string properties below stay null until set, and XmlSerializer
        /// leaves a null string element out of the XML entirely.
        /// </summary>
        private String alnetiaPackageID;
        [XmlElement]
        public String AlneTiaPackageID
        {
            get { return alnetiaPackageID; }
            set { alnetiaPackageID = value; }
        }

        private String localPackageID;
        [XmlElement]
        public String LocalPackageID
        {
            get { return localPackageID; }
            set { localPackageID = value; }
        }

        private string languageCode;
        [XmlElement]
        public string LanguageCode
        {
            get { return languageCode; }
            set { languageCode = value; }
        }

        private String fileNumber;
        [XmlElement( "FileNumber" )]
        public String FileNumber
        {
            get { return fileNumber; }
            set { fileNumber = value; }
        }

        private String carType;
        [ XmlElement( "CarType" ) ]
        public String CarType
        {
            get { return carType; }
            set { carType = value; }
        }

        private String manufacturer;
        [ XmlElement( "Manufacturer" ) ]
        public String Manufacturer
        {
            get { return manufacturer; }
            set { manufacturer = value; }
        }

        private String type;
        [ XmlElement( "Type" ) ]
        public String Type
        {
            get { return type; }
            set { type = value; }
        }

        /// <summary>
        /// Serialized as a Platform element whose text comes from Platform.Value and whose Rank
        /// becomes an attribute.
        /// </summary>
        private Platform platform;
        [ XmlElement( "Platform" ) ]
        public Platform Platform
        {
            get { return platform; }
            set { platform = value; }
        }

        /// <summary>
        /// Unlike the text-valued criteria, Power carries its range as FromPower and ToPower child
        /// elements, alongside its Rank, Unit and Deviation attributes.
        /// </summary>
        private Power power;
        [ XmlElement( "Power" ) ]
        public Power Power
        {
            get { return power; }
            set { power = value; }
        }

        private CylinderCapacity cylinderCapacity;
        [ XmlElement( "CylinderCapacity" ) ]
        public CylinderCapacity CylinderCapacity
        {
            get { return cylinderCapacity; }
            set { cylinderCapacity = value; }
        }

        private EngineType engineType;
        [ XmlElement( "EngineType" ) ]
        public EngineType EngineType
        {
            get { return engineType; }
            set { engineType = value; }
        }

        private Color color;
        [ XmlElement( "Color" ) ]
        public Color Color
        {
            get { return color; }
            set { color = value; }
        }

        /// <summary>
        /// Its Value is a DateTime written as element text, so a package whose date was never set
        /// still sends DateTime's default value.
        /// </summary>
        private ManufacturerDate manufacturerDate;
        [ XmlElement( "ManufacturerDate" ) ]
        public ManufacturerDate ManufacturerDate
        {
            get { return manufacturerDate; }
            set { manufacturerDate = value; }
        }

        private Mileage mileage;
        [ XmlElement( "Mileage" ) ]
        public Mileage Mileage
        {
            get { return mileage; }
            set { mileage = value; }
        }

        /// <summary>
        /// A plain int with no Specified companion, so it is always written, with 0 when unset; a
        /// reader cannot tell 0 from a missing element.
        /// </summary>
        private int numberOfDoors;
        [ XmlElement( "NumberOfDoors" ) ]
        public int NumberOfDoors
        {
            get { return numberOfDoors; }
            set { numberOfDoors = value; }
        }

        /// <summary>
        /// ElementName = "Equipments" gives the same element name as the positional form used on
        /// the other properties.
        /// </summary>
        private Equipments equipments;
        [XmlElement(ElementName = "Equipments")]
        public Equipments Equipments
        {
            get { return equipments; }
            set { equipments = value; }
        }

        private string country;
        [ XmlElement( "Country" ) ]
        public string Country
        {
            get { return country; }
            set { country = value; }
        }

        private Postcode postcode;
        [ XmlElement( "Postcode" ) ]
        public Postcode Postcode
        {
            get { return postcode; }
            set { postcode = value; }
        }

        /// <summary>
        /// This flag and the three below are bools with no Specified companion. Each one is always
        /// written, as false when unset, so an absent element and false look the same to a reader.
        /// </summary>
        private bool vatClaimable;
        [ XmlElement( "VatClaimable" ) ]
        public bool VatClaimable
        {
            get { return vatClaimable; }
            set { vatClaimable = value; }
        }

        private bool accidentCar;
        [ XmlElement( "AccidentCar" ) ]
        public bool AccidentCar
        {
            get { return accidentCar; }
            set { accidentCar = value; }
        }

        private bool onlyDealerCars;
        [ XmlElement( "OnlyDealerCars" ) ]
        public bool OnlyDealerCars
        {
            get { return onlyDealerCars; }
            set { onlyDealerCars = value; }
        }

        private bool onlyPrivateOffers;
        [ XmlElement( "OnlyPrivateOffers" ) ]
        public bool OnlyPrivateOffers
        {
            get { return onlyPrivateOffers; }
            set { onlyPrivateOffers = value; }
        }

        /// <summary>
        /// A bare XmlElement attribute takes the element name from the property,
        /// CreateOverviewDocument. The lowercase TypeName on the class names only its XML type, not
        /// this element.
        /// </summary>
        private CreateOverviewDocument createOverviewDocument;
        [ XmlElement ]
        public CreateOverviewDocument CreateOverviewDocument
        {
            get { return createOverviewDocument; }
            set { createOverviewDocument = value; }
        }

        private string format;
        [ XmlElement( "Format" ) ]
        public string Format
        {
            get { return format; }
            set { format = value; }
        }

        private bool picturesEmbedded;
        [ XmlElement( "PicturesEmbedded" ) ]
        public bool PicturesEmbedded
        {
            get { return picturesEmbedded; }
            set { picturesEmbedded = value; }
        }

        private Email email;
        [ XmlElement( "Email" ) ]
        public Email Email
        {
            get { return email; }
            set { email = value; }
        }

        /// <summary>
        /// Because the constructor creates this object, its MinResults and MaxResults children are
        /// always written, as 0 unless set.
        /// </summary>
        private ResultsBoundary resultsBoundary;
        [ XmlElement( "ResultsBoundary" ) ]
        public ResultsBoundary ResultsBoundary
        {
            get { return resultsBoundary; }
            set { resultsBoundary = value; }
        }

        private bool useDefaultRanking;
        [ XmlElement( "UseDefaultRanking" ) ]
        public bool UseDefaultRanking
        {
            get { return useDefaultRanking; }
            set { useDefaultRanking = value; }
        }

        private string schwackeID;
        [ XmlElement( "SchwackeID" ) ]
        public string SchwackeID
        {
            get { return schwackeID; }
            set { schwackeID = value; }
        }

        private string kba2;
        [ XmlElement( "KBA2" ) ]
        public string KBA2
        {
            get { return kba2; }
            set { kba2 = value; }
        }

        private string kba3;
        [ XmlElement( "KBA3" ) ]
        public string KBA3
        {
            get { return kba3; }
            set { kba3 = value; }
        }

        private string targetFile;
        [ XmlElement( "TargetFile" ) ]
        public string TargetFile
        {
            get { return targetFile; }
            set { targetFile = value; }
        }

        private string kindOfRequest;
        [ XmlElement( "KindOfRequest" ) ]
        public string KindOfRequest
        {
            get { return kindOfRequest; }
            set { kindOfRequest = value; }
        }


    }

    /// <summary>
    /// A text-valued criterion with a Rank attribute, which is omitted while null. EngineType,
    /// Color and Postcode follow the same Rank-plus-text layout.
    /// </summary>
    [Serializable]
    [XmlType( TypeName = "Platform" )]
    public class Platform
    {
        private string rank;
        [XmlAttribute]
        public string Rank
        {
            get { return rank; }
            set { rank = value; }
        }

        /// <summary>
        /// The field is named value, so the accessors must write this.value; inside the setter, a
        /// bare value refers to the setter's implicit parameter.
        /// </summary>
        private string value;
        [XmlText]
        public string Value
        {
            get { return this.value; }
            set { this.value = value; }
        }
    }

    [Serializable]
    [XmlType(TypeName = "Power")]
    public class Power
    {
        /// <summary>
        /// Unit starts as an empty string, so the Unit attribute is written empty rather than left
        /// out, and Deviation starts as the string "10". Both values survive deserialization
        /// whenever the XML lacks those attributes.
        /// </summary>
        public Power()
        {
            this.Unit = string.Empty;
            this.Deviation = "10";
        }

        private string rank;
        [XmlAttribute]
        public string Rank
        {
            get { return rank; }
            set { rank = value; }
        }

        private string unit;
        [XmlAttribute]
        public string Unit
        {
            get { return unit; }
            set { unit = value; }
        }

        private string deviation;
        [XmlAttribute]
        public string Deviation
        {
            get { return deviation; }
            set { deviation = value; }
        }

        /// <summary>
        /// These auto-properties stay null, and are omitted, until set. Once both are set, the
        /// Power element gets FromPower and ToPower children after its attributes.
        /// </summary>
        [XmlElement]
        public string FromPower { get; set; }

        [XmlElement]
        public string ToPower { get; set; }
    }

    [Serializable]
    [XmlType( TypeName = "CylinderCapacity" )]
    public class CylinderCapacity
    {
        /// <summary>
        /// An empty Unit keeps the attribute present in the output. The capacity itself travels as
        /// element text in Value.
        /// </summary>
        public CylinderCapacity()
        {
            this.Unit = string.Empty;
        }

        private string unit;
        [XmlAttribute]
        public string Unit
        {
            get { return unit; }
            set { unit = value; }
        }

        private string value;
        [XmlText]
        public string Value
        {
            get { return this.value; }
            set { this.value = value; }
        }
    }

    [ Serializable ]
    [ XmlType( TypeName = "EngineType" ) ]
    public class EngineType
    {
        private string rank;
        [ XmlAttribute ]
        public string Rank
        {
            get { return rank; }
            set { rank = value; }
        }

        private string value;
        [XmlText]
        public string Value
        {
            get { return this.value; }
            set { this.value = value; }
        }

    }

    [Serializable]
    [XmlType( TypeName = "Color" )]
    public class Color
    {
        private string rank;
        [ XmlAttribute ]
        public string Rank
        {
            get { return rank; }
            set { rank = value; }
        }

        /// <summary>
        /// A bool attribute is always written, so every Color element carries Metallic="false"
        /// unless it is set to true.
        /// </summary>
        private bool metallic;
        [ XmlAttribute ]
        public bool Metallic
        {
            get { return metallic; }
            set { metallic = value; }
        }

        private string value;
        [XmlText]
        public string Value
        {
            get { return this.value; }
            set { this.value = value; }
        }

    }

    [Serializable]
    [XmlType( TypeName = "ManufacturerDate" )]
    public class ManufacturerDate
    {
        /// <summary>
        /// Deviation is a string preset to "1", while DeviationMonth is an int preset to 6. The int
        /// attribute is always written, but the string can be dropped by setting it to null.
        /// </summary>
        public ManufacturerDate()
        {
            this.Deviation = "1";
            this.DeviationMonth = 6;
        }

        private string rank;
        [ XmlAttribute ]
        public string Rank
        {
            get { return rank; }
            set { rank = value; }
        }

        private string deviation;
        [ XmlAttribute ]
        public string Deviation
        {
            get { return deviation; }
            set { deviation = value; }
        }

        private int deviationMonth;
        [ XmlAttribute ]
        public int DeviationMonth
        {
            get { return deviationMonth; }
            set { deviationMonth = value; }
        }

        /// <summary>
        /// A DateTime used as element text is written in the XML Schema dateTime form.
        /// </summary>
        private DateTime value;
        [XmlText]
        public DateTime Value
        {
            get { return this.value; }
            set { this.value = value; }
        }

    }

    [Serializable]
    [XmlType( TypeName = "Mileage" )]
    public class Mileage
    {
        /// <summary>
        /// As in Power, Unit starts empty so that the attribute is still written, and Deviation
        /// defaults to the string "15000". The range bounds come from the FromMileage and ToMileage
        /// children.
        /// </summary>
        public Mileage()
        {
            this.Unit = string.Empty;
            this.Deviation = "15000";
        }

        private string rank;
        [ XmlAttribute ]
        public string Rank
        {
            get { return rank; }
            set { rank = value; }
        }

        private string unit;
        [ XmlAttribute ]
        public string Unit
        {
            get { return unit; }
            set { unit = value; }
        }

        private string deviation;
        [ XmlAttribute ]
        public string Deviation
        {
            get { return deviation; }
            set { deviation = value; }
        }
        
        [XmlElement]
        public string FromMileage { get; set; }

        [ XmlElement ]
        public string ToMileage { get; set; }
    }

    [Serializable]
    [XmlType( TypeName = "Postcode" )]
    public class Postcode
    {
        /// <summary>
        /// Radius defaults to the string "10". Setting Incremental to false repeats the bool
        /// default, but it makes explicit the value that is always written as an attribute.
        /// </summary>
        public Postcode()
        {
            this.Radius = "10";
            this.Incremental = false;
        }

        private string rank;
        [ XmlAttribute ]
        public string Rank
        {
            get { return rank; }
            set { rank = value; }
        }

        private bool incremental;
        [ XmlAttribute]
        public bool Incremental
        {
            get { return incremental; }
            set { incremental = value; }
        }

        private string radius;
        [XmlAttribute]
        public string Radius
        {
            get { return radius; }
            set { radius = value; }
        }

        private string value;
        [XmlText]
        public string Value
        {
            get { return this.value; }
            set { this.value = value; }
        }
    }

    [Serializable]
    [XmlType( TypeName = "createOverviewDocument" )]
    public class CreateOverviewDocument
    {
        /// <summary>
        /// Embedded is an attribute and Value is the element text. Both are bools, so the element
        /// always reads as true or false with an Embedded flag.
        /// </summary>
        private bool embedded;
        [ XmlAttribute ]
        public bool Embedded
        {
            get { return embedded; }
            set { embedded = value; }
        }

        private bool value;
        [XmlText]
        public bool Value
        {
            get { return this.value; }
            set { this.value = value; }
        }


    }

    [Serializable]
    [XmlType( TypeName = "Email" )]
    public class Email
    {
        /// <summary>
        /// Receiver and Format are string attributes, omitted while null, and the text of the Email
        /// element is a bool written as true or false.
        /// </summary>
        private string receiver;
        [ XmlAttribute ]
        public string Receiver
        {
            get { return receiver; }
            set { receiver = value; }
        }

        private string format;
        [ XmlAttribute ]
        public string Format
        {
            get { return format; }
            set { format = value; }
        }

        private bool value;
        [XmlText]
        public bool Value
        {
            get { return this.value; }
            set { this.value = value; }
        }
    }

    /// <summary>
    /// Has no attributes and no text, only two int child elements. Both ints are always written, as
    /// 0 unless set.
    /// </summary>
    [Serializable]
    [XmlType( TypeName = "ResultsBoundary" )]
    public class ResultsBoundary
    {
        [XmlElement]
        public int MinResults { get; set; }

        [XmlElement]
        public int MaxResults { get; set; }
    }
}
