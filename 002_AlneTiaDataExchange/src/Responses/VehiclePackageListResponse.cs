/*
 * Models the package list response, a summary view whose package and vehicle classes have no base
 * class. VehiclePackageListResponse passes version 3.0.0 to its Response base and holds a
 * ListVehiclePackageCollection of ListVehiclePackage items, each with its own
 * ListVehicleCollection of ListVehicle items. Optional value-type members follow the serializer's
 * Specified convention: assigning the value sets a companion flag, and the element or attribute is
 * written only while that flag is true. Both collections keep every item's one-based Index in step
 * with its position on Add, Insert and Remove. Constructors create the nested objects, so the
 * members a new instance leaves null are its strings and, on ListVehicle, OwnerPackage.
 */
#region Using Directives

using System;
using System.Collections;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

using AlneTia.Data.Exchange.Responses;
using AlneTia.Data.Exchange.Common;
using AlneTia.Data.Exchange.Requests;

#endregion

namespace AlneTia.Data.Exchange.Responses
{
    #region VehiclePackageListResponse

    [Serializable]
    [XmlRoot]
    public class VehiclePackageListResponse : Response
    {
        /// <summary>
        /// Handed to the base constructor as 3.0.0, the same numbers VehiclePackageDataResponse
        /// uses.
        /// </summary>
        private const int VersionMajor = 3;
        private const int VersionMinor = 0;
        private const int VersionRevision = 0;
        
        private ListVehiclePackageCollection vehiclePackages;

        public VehiclePackageListResponse() : base(VersionMajor, VersionMinor, VersionRevision)
        {
            vehiclePackages = new ListVehiclePackageCollection();
        }

        #region Properties

        /// <summary>
        /// Items are written as VehiclePackage elements and created as ListVehiclePackage when
        /// read.
        /// </summary>
        [XmlArray]
        [XmlArrayItem(ElementName="VehiclePackage", Type = typeof(ListVehiclePackage))]
        public ListVehiclePackageCollection VehiclePackages
        {
            get
            {
                return vehiclePackages;
            }
            set
            {
                vehiclePackages = value;
            }
        }
        #endregion
    }

    #endregion
    #region ListVehiclePackage

    [SerializableAttribute()]
    [XmlType()]
    public class ListVehiclePackage
    {
        private int index;
        private bool indexSpecified;
        private string localPackageID;
        private string alneTiaPackageID;
        private string fileNumber;
        private System.DateTime offerValidFrom;
        private bool offerValidFromSpecified;
        private System.DateTime offerValidUntil;
        private bool offerValidUntilSpecified;
        private string contactName;
        private string offererUserID;
        private Generator offererGenerator;
        private int numberOfBids;
        private bool numberOfBidsSpecified;
        private AlneTia.Data.Exchange.Requests.Cost maxBid;
        private ListVehicleCollection vehicles;

        /// <summary>
        /// Goes through the property setters, which only store the values. OffererGenerator, MaxBid
        /// and Vehicles start as fresh, empty objects.
        /// </summary>
        public ListVehiclePackage()
        {
            this.OffererGenerator = new Generator();
            this.MaxBid = new AlneTia.Data.Exchange.Requests.Cost();
            this.Vehicles = new ListVehicleCollection();
        }    

        /// <summary>
        /// Written as an attribute on the package element. Any assignment, including the ones the
        /// collection makes, sets IndexSpecified. A package added to a ListVehiclePackageCollection
        /// therefore carries its position unless IndexSpecified is cleared afterwards.
        /// </summary>
        [XmlAttribute()]
        public int Index
        {
            get
            {
                return this.index;
            }
            set
            {
                this.index = value;
                this.indexSpecified = true;
            }
        }

        /// <summary>
        /// Serializer companion of Index: false suppresses the attribute. A newly constructed
        /// package starts with it false until an Index is assigned.
        /// </summary>
        [XmlIgnore()]
        public bool IndexSpecified
        {
            get
            {
                return this.indexSpecified;
            }
            set
            {
                this.indexSpecified = value;
            }
        }

        [XmlElement()]
        public string LocalPackageID
        {
            get
            {
                return this.localPackageID;
            }
            set
            {
                this.localPackageID = value;
            }
        }

        [XmlElement()]
        public string AlneTiaPackageID
        {
            get
            {
                return this.alneTiaPackageID;
            }
            set
            {
                this.alneTiaPackageID = value;
            }
        }

        [XmlElement()]
        public string FileNumber
        {
            get
            {
                return this.fileNumber;
            }
            set
            {
                this.fileNumber = value;
            }
        }

        /// <summary>
        /// OfferValidFromSpecified marks whether a date exists. While it is false, the element is
        /// skipped and the getter returns DateTime.MinValue.
        /// </summary>
        [XmlElement()]
        public System.DateTime OfferValidFrom
        {
            get
            {
                return this.offerValidFrom;
            }
            set
            {
                this.offerValidFrom = value;
                this.offerValidFromSpecified = true;
            }
        }

        [XmlIgnore()]
        public bool OfferValidFromSpecified
        {
            get
            {
                return this.offerValidFromSpecified;
            }
            set
            {
                this.offerValidFromSpecified = value;
            }
        }

        /// <summary>
        /// Follows the same pattern as OfferValidFrom. The two dates are flagged separately, so
        /// either can be present without the other.
        /// </summary>
        [XmlElement()]
        public System.DateTime OfferValidUntil
        {
            get
            {
                return this.offerValidUntil;
            }
            set
            {
                this.offerValidUntil = value;
                this.offerValidUntilSpecified = true;
            }
        }

        [XmlIgnore()]
        public bool OfferValidUntilSpecified
        {
            get
            {
                return this.offerValidUntilSpecified;
            }
            set
            {
                this.offerValidUntilSpecified = value;
            }
        }

        [XmlElement()]
        public string ContactName
        {
            get
            {
                return this.contactName;
            }
            set
            {
                this.contactName = value;
            }
        }

        [XmlElement()]
        public string OffererUserID
        {
            get
            {
                return this.offererUserID;
            }
            set
            {
                this.offererUserID = value;
            }
        }

        /// <summary>
        /// Starts as a new Generator from the constructor. Assigning null removes the element from
        /// the output.
        /// </summary>
        [XmlElement()]
        public Generator OffererGenerator
        {
            get
            {
                return this.offererGenerator;
            }
            set
            {
                this.offererGenerator = value;
            }
        }

        /// <summary>
        /// A count of 0 is still written once assigned, because the setter raises
        /// NumberOfBidsSpecified whatever the value.
        /// </summary>
        [XmlElement()]
        public int NumberOfBids
        {
            get
            {
                return this.numberOfBids;
            }
            set
            {
                this.numberOfBids = value;
                this.numberOfBidsSpecified = true;
            }
        }

        [XmlIgnore()]
        public bool NumberOfBidsSpecified
        {
            get
            {
                return this.numberOfBidsSpecified;
            }
            set
            {
                this.numberOfBidsSpecified = value;
            }
        }

        /// <summary>
        /// Uses the request-side Cost type, created empty by the constructor.
        /// </summary>
        [XmlElement()]
        public AlneTia.Data.Exchange.Requests.Cost MaxBid
        {
            get
            {
                return this.maxBid;
            }
            set
            {
                this.maxBid = value;
            }
        }

        /// <summary>
        /// Vehicles are written as Vehicle elements inside a Vehicles wrapper and created as
        /// ListVehicle when read.
        /// </summary>
        [XmlArray()]
        [XmlArrayItem(ElementName="Vehicle", Type=typeof(ListVehicle))]
        public ListVehicleCollection Vehicles
        {
            get
            {
                return this.vehicles;
            }
            set
            {
                this.vehicles = value;
            }
        }
    }
    #endregion
    #region ListVehiclePackageCollection

    [System.SerializableAttribute()]
    public class ListVehiclePackageCollection : System.Collections.CollectionBase
    {
        #region Methods
        /// <summary>
        /// Sets the package's Index to its one-based position from List.Add. Example: the first
        /// package added to an empty collection goes into slot 0 and gets Index 1.
        /// </summary>
        public ListVehiclePackage Add(ListVehiclePackage vehiclePackage)
        {
            vehiclePackage.Index = List.Add(vehiclePackage) + 1;
            return vehiclePackage;
        }

        /// <summary>
        /// Appends a fresh package. After the append, Count equals its slot plus one, so Index ends
        /// at the same value Add(vehiclePackage) gave it.
        /// </summary>
        public ListVehiclePackage Add()
        {
            ListVehiclePackage vehiclePackage = Add(new ListVehiclePackage());
            vehiclePackage.Index = this.Count;
            return vehiclePackage;
        }

        /// <summary>
        /// Example: with packages at Index 1 and 2, an insert at 0 gives the new package Index 1,
        /// and the loop renumbers the former two to 2 and 3. An index below 0 or above Count makes
        /// CollectionBase throw before any Index changes.
        /// </summary>
        public void Insert(int index, ListVehiclePackage vehiclePackage)
        {
            List.Insert(index, vehiclePackage);
            vehiclePackage.Index = index + 1;
            updateIndexProperties(index + 1);
        }

        /// <summary>
        /// Renumbers from position 0 after the removal. Example: removing the package with Index 2
        /// from 1, 2, 3 leaves 1 and 2. A package not in the list makes CollectionBase throw
        /// ArgumentException, and nothing is renumbered.
        /// </summary>
        public void Remove(ListVehiclePackage vehiclePackage)
        {
            List.Remove(vehiclePackage);
            updateIndexProperties(0);
        }

        #endregion
        #region Accessors

        /// <summary>
        /// The setter swaps the item in place without renumbering, so the new package keeps
        /// whatever Index it already had.
        /// </summary>
        public ListVehiclePackage this[int index]
        {
            get { return (ListVehiclePackage) List[index]; }
            set { List[index] = value; }
        }
        #endregion
        #region Other Methods

        /// <summary>
        /// Rewrites Index as i + 1 from startIndex through the last item. When startIndex equals
        /// Count, as after an insert at the end, the loop doesn't run.
        /// </summary>
        private void updateIndexProperties(int startIndex)
        {
            for (int i = startIndex; i < this.Count; i++)
                this[i].Index = i + 1;
        }
        #endregion
    }
    #endregion
    #region ListVehicle

    [SerializableAttribute()]
    public class ListVehicle
    {
        /// <summary>
        /// Back reference to the owning package, kept out of XML. The collection methods here never
        /// set it, so it stays null until assigned.
        /// </summary>
        private ListVehiclePackage ownerPackage;
        private string alneTiaVehicleID;
        private int index;
        private bool indexSpecified;
        private StringWithID manufacturer;
        private StringWithID type;
        private string model;
        private string chassisNumber;
        private System.DateTime firstRegistrationDate;
        private bool firstRegistrationDateSpecified;
        private AlneTia.Data.Exchange.Requests.Cost costOfRepairs;
        private AlneTia.Data.Exchange.Requests.Cost replacementValue;
        private AlneTia.Data.Exchange.Requests.Location location;
        private StringWithID vehicleType;
        private int numberOfPhotos;
        private bool numberOfPhotosSpecified;

        /// <summary>
        /// Creates every nested object up front, so members such as Manufacturer or Location can be
        /// filled in without a null check. The ID, model and chassis number strings stay null.
        /// </summary>
        public ListVehicle()
        {
            this.manufacturer = new StringWithID();
            this.type = new StringWithID();
            this.costOfRepairs = new AlneTia.Data.Exchange.Requests.Cost();
            this.replacementValue = new AlneTia.Data.Exchange.Requests.Cost();
            this.location = new AlneTia.Data.Exchange.Requests.Location();
            this.vehicleType = new StringWithID();
        }
        
        [XmlIgnore()]
        public ListVehiclePackage OwnerPackage
        {
            get
            {
                return this.ownerPackage;
            }
            set
            {
                this.ownerPackage = value;
            }
        }

        [XmlElement()]
        public string AlneTiaVehicleID
        {
            get
            {
                return this.alneTiaVehicleID;
            }
            set
            {
                this.alneTiaVehicleID = value;
            }
        }

        /// <summary>
        /// Attribute that holds the one-based position ListVehicleCollection assigns. The setter
        /// also raises IndexSpecified.
        /// </summary>
        [XmlAttribute()]
        public int Index
        {
            get
            {
                return this.index;
            }
            set
            {
                this.index = value;
                this.indexSpecified = true;
            }
        }

        [XmlIgnore()]
        public bool IndexSpecified
        {
            get
            {
                return this.indexSpecified;
            }
            set
            {
                this.indexSpecified = value;
            }
        }

        [XmlElement()]
        public StringWithID Manufacturer
        {
            get
            {
                return this.manufacturer;
            }
            set
            {
                this.manufacturer = value;
            }
        }

        [XmlElement()]
        public StringWithID Type
        {
            get
            {
                return this.type;
            }
            set
            {
                this.type = value;
            }
        }

        [XmlElement()]
        public string Model
        {
            get
            {
                return this.model;
            }
            set
            {
                this.model = value;
            }
        }

        [XmlElement()]
        public string ChassisNumber
        {
            get
            {
                return this.chassisNumber;
            }
            set
            {
                this.chassisNumber = value;
            }
        }

        /// <summary>
        /// Unless FirstRegistrationDateSpecified is set, this element is left out and the getter
        /// returns DateTime.MinValue.
        /// </summary>
        [XmlElement()]
        public System.DateTime FirstRegistrationDate
        {
            get
            {
                return this.firstRegistrationDate;
            }
            set
            {
                this.firstRegistrationDate = value;
                this.firstRegistrationDateSpecified = true;
            }
        }

        [XmlIgnore()]
        public bool FirstRegistrationDateSpecified
        {
            get
            {
                return this.firstRegistrationDateSpecified;
            }
            set
            {
                this.firstRegistrationDateSpecified = value;
            }
        }

        /// <summary>
        /// Both cost members use the request-side Cost type and start as empty instances.
        /// </summary>
        [XmlElement()]
        public AlneTia.Data.Exchange.Requests.Cost CostOfRepairs
        {
            get
            {
                return this.costOfRepairs;
            }
            set
            {
                this.costOfRepairs = value;
            }
        }

        [XmlElement()]
        public AlneTia.Data.Exchange.Requests.Cost ReplacementValue
        {
            get
            {
                return this.replacementValue;
            }
            set
            {
                this.replacementValue = value;
            }
        }

        [XmlElement()]
        public AlneTia.Data.Exchange.Requests.Location Location
        {
            get
            {
                return this.location;
            }
            set
            {
                this.location = value;
            }
        }

        [XmlElement()]
        public StringWithID VehicleType
        {
            get
            {
                return this.vehicleType;
            }
            set
            {
                this.vehicleType = value;
            }
        }

        /// <summary>
        /// Assigning any count, 0 included, makes NumberOfPhotosSpecified true, and the element
        /// then appears in the output.
        /// </summary>
        [XmlElement()]
        public int NumberOfPhotos
        {
            get
            {
                return this.numberOfPhotos;
            }
            set
            {
                this.numberOfPhotos = value;
                this.numberOfPhotosSpecified = true;
            }
        }

        /// <summary>
        /// Clearing this flag drops the NumberOfPhotos element but keeps the stored count.
        /// </summary>
        [XmlIgnore()]
        public bool NumberOfPhotosSpecified
        {
            get
            {
                return this.numberOfPhotosSpecified;
            }
            set
            {
                this.numberOfPhotosSpecified = value;
            }
        }
    }
    #endregion
    #region ListVehicleCollection

    /// <summary>
    /// Follows the same numbering rules as ListVehiclePackageCollection, for the vehicles of one
    /// package.
    /// </summary>
    [System.SerializableAttribute()]
    public class ListVehicleCollection : System.Collections.CollectionBase
    {
        #region Methods
        /// <summary>
        /// Index is the slot from List.Add plus one. OwnerPackage is not touched.
        /// </summary>
        public ListVehicle Add(ListVehicle vehicle)
        {
            vehicle.Index = List.Add(vehicle) + 1;
            return vehicle;
        }

        public ListVehicle Add()
        {
            ListVehicle vehicle = Add(new ListVehicle());
            vehicle.Index = this.Count;
            return vehicle;
        }

        /// <summary>
        /// Shifts Index up by one for every vehicle after the inserted one. Example: an insert at 2
        /// into 1, 2, 3 gives the new vehicle 3 and the former third vehicle 4.
        /// </summary>
        public void Insert(int index, ListVehicle vehicle)
        {
            List.Insert(index, vehicle);
            vehicle.Index = index + 1;
            updateIndexProperties(index + 1);
        }

        /// <summary>
        /// Renumbers the whole list from 0, so no gap is left where the vehicle was.
        /// </summary>
        public void Remove(ListVehicle vehicle)
        {
            List.Remove(vehicle);
            updateIndexProperties(0);
        }

        #endregion
        #region Accessors

        /// <summary>
        /// Setting through the indexer replaces the item without renumbering.
        /// </summary>
        public ListVehicle this[int index]
        {
            get { return (ListVehicle) List[index]; }
            set { List[index] = value; }
        }
        #endregion
        #region Other Methods

        /// <summary>
        /// Loops from startIndex to Count - 1, writing i + 1 into each Index.
        /// </summary>
        private void updateIndexProperties(int startIndex)
        {
            for (int i = startIndex; i < this.Count; i++)
                this[i].Index = i + 1;
        }
        #endregion
    } //ListVehicleCollection

    #endregion
}
