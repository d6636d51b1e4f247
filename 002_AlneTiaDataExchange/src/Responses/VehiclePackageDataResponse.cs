/*
 * Models the package data response. VehiclePackageDataResponse passes version 3.0.0 to its
 * Response base and carries a DataVehiclePackageCollection. Its items are DataVehiclePackage
 * objects, which extend the request-side VehiclePackage with last-minute and Phoenix flags and a
 * Status. A package's vehicles stay in the base package's VehicleCollection, but the serializer is
 * told to read and write them as DataVehicle, which adds an image count, offerer details and a
 * ShowOfferer flag. Both collection classes keep each item's Index equal to its one-based position
 * when items are added, inserted or removed through them.
 */
using System;
using System.Collections;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

using AlneTia.Data.Exchange.Responses;
using AlneTia.Data.Exchange.Common;
using AlneTia.Data.Exchange.Requests;

namespace AlneTia.Data.Exchange.Responses
{
    #region VehiclePackageDataResponse

    [Serializable]
    [XmlRoot]
    public class VehiclePackageDataResponse : Responses.Response
    {
        /// <summary>
        /// Passed to the Response base constructor as major, minor and revision numbers.
        /// </summary>
        private const int VersionMajor = 3;
        private const int VersionMinor = 0;
        private const int VersionRevision = 0;

        private DataVehiclePackageCollection vehiclePackages;

        public VehiclePackageDataResponse() : base(VersionMajor, VersionMinor, VersionRevision)
        {
            vehiclePackages = new DataVehiclePackageCollection();
        }

        #region Properties

        /// <summary>
        /// Each package is written as a VehiclePackage element and created as a DataVehiclePackage
        /// when read.
        /// </summary>
        [XmlArray]
        [XmlArrayItem(ElementName="VehiclePackage", Type = typeof(DataVehiclePackage))]
        public DataVehiclePackageCollection VehiclePackages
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
    #region DataVehiclePackage


    [System.SerializableAttribute()]
    [XmlType(TypeName="ResponseDataVehiclePackage")]
    public class DataVehiclePackage : AlneTia.Data.Exchange.Requests.VehiclePackage
    {
        /// <summary>
        /// Both flags are nullable, so each flag's element is left out while it has no value.
        /// </summary>
        private Nullable<bool> isLastMinute;
        private Nullable<bool> isPhoenix;
        private Status status;

        public DataVehiclePackage()
        {
            status = new Status();
        }

        [XmlElement]
        public Nullable<bool> IsLastMinute
        {
            get
            {
                return isLastMinute;
            }
            set
            {
                isLastMinute = value;
            }
        }

        [XmlElement]
        public Nullable<bool> IsPhoenix
        {
            get
            {
                return isPhoenix;
            }
            set
            {
                isPhoenix = value;
            }
        }

        [XmlElement]
        public Status Status
        {
            get
            {
                return status;
            }
            set
            {
                status = value;
            }
        }

        /// <summary>
        /// Hides the inherited Vehicles to attach a new XML mapping: items are written as Vehicle
        /// elements and created as DataVehicle when read. The getter and setter go straight to
        /// base.Vehicles, so both views share one collection.
        /// </summary>
        [XmlArray]
        [XmlArrayItem(ElementName = "Vehicle", Type=typeof(DataVehicle))]
        public new AlneTia.Data.Exchange.Requests.VehicleCollection Vehicles
        {
            get
            {
                return base.Vehicles;
            }
            set
            {
                base.Vehicles = value;
            }
        }
    }

    #endregion
    #region DataVehiclePackageCollection

    [System.SerializableAttribute()]
    public class DataVehiclePackageCollection : System.Collections.CollectionBase
    {
        #region Methods
        /// <summary>
        /// Sets Index to the one-based position that List.Add reports. Example: appending to a
        /// collection of 2 puts the package in slot 2 and gives it Index 3. CollectionBase refuses
        /// a null argument before Index is touched.
        /// </summary>
        public DataVehiclePackage Add(DataVehiclePackage vehiclePackage)
        {
            vehiclePackage.Index = List.Add(vehiclePackage) + 1;
            return vehiclePackage;
        }

        /// <summary>
        /// Creates and appends an empty package. After the append, Count equals its position plus
        /// one, so Index ends at the same value Add(vehiclePackage) gave it.
        /// </summary>
        public DataVehiclePackage Add()
        {
            DataVehiclePackage dataVehiclePackage = Add(new DataVehiclePackage());
            dataVehiclePackage.Index = this.Count;
            return dataVehiclePackage;
        }

        /// <summary>
        /// The index parameter is zero-based while Index is one-based. Example: with items at Index
        /// 1, 2 and 3, an insert at 1 gives the new item Index 2, and the loop moves the old second
        /// and third items to 3 and 4. Earlier items keep their numbers.
        /// </summary>
        public void Insert(int index, DataVehiclePackage vehiclePackage)
        {
            List.Insert(index, vehiclePackage);
            vehiclePackage.Index = index + 1;
            updateIndexProperties(index + 1);
        }

        /// <summary>
        /// Renumbers every item from position 0, so all items after the removed one shift down by
        /// one. An item not in the list makes CollectionBase throw ArgumentException.
        /// </summary>
        public void Remove(DataVehiclePackage vehiclePackage)
        {
            List.Remove(vehiclePackage);
            updateIndexProperties(0);
        }

        #endregion
        #region Accessors

        /// <summary>
        /// Replacing an item through the setter leaves its Index as it was. Only Add, Insert and
        /// Remove renumber.
        /// </summary>
        public DataVehiclePackage this[int index]
        {
            get { return (DataVehiclePackage) List[index]; }
            set { List[index] = value; }
        }
        #endregion
        #region Other Methods

        /// <summary>
        /// Writes i + 1 into Index for each position from startIndex to the end. A startIndex at or
        /// past Count does nothing.
        /// </summary>
        private void updateIndexProperties(int startIndex)
        {
            for (int i = startIndex; i < this.Count; i++)
                this[i].Index = i + 1;
        }
        #endregion
    }
    #endregion
    #region DataVehicle
    [System.SerializableAttribute()]
    [XmlType()]
    public class DataVehicle : AlneTia.Data.Exchange.Requests.Vehicle
    {
        private int numberOfImages;
        private bool numberOfImagesSpecified;
        private string offererCountry;
        private bool showOfferer;
        private bool showOffererSpecified;
        private string offererName;
        private string offererLogo;

        /// <summary>
        /// Hides the base owner property by casting the inherited ownerPackage field. Null comes
        /// back as null, and an owner that isn't a DataVehiclePackage throws InvalidCastException.
        /// The property is kept out of XML.
        /// </summary>
        [XmlIgnore]
        public new DataVehiclePackage OwnerDataPackage
        {
            get
            {
                return (DataVehiclePackage) ownerPackage;
            }
            set
            {   
                this.ownerPackage = value;
            }
        }

        /// <summary>
        /// Setting the count, even to 0, also marks it as specified, and the serializer writes the
        /// element only while NumberOfImagesSpecified is true. Example: a new DataVehicle leaves
        /// NumberOfImages out of the XML, and after NumberOfImages = 0 it writes 0.
        /// </summary>
        [XmlElement()]
        public int NumberOfImages
        {
            get
            {
                return this.numberOfImages;
            }
            set
            {
                this.numberOfImages = value;
                this.numberOfImagesSpecified = true;
            }
        }

        /// <summary>
        /// Companion flag that follows the serializer's Specified naming rule. Setting it to false
        /// drops the element again without clearing the stored count.
        /// </summary>
        [XmlIgnore()]
        public bool NumberOfImagesSpecified
        {
            get
            {
                return this.numberOfImagesSpecified;
            }
            set
            {
                this.numberOfImagesSpecified = value;
            }
        }

        /// <summary>
        /// Has no attribute, so the serializer still maps it to an element by default, left out
        /// while null.
        /// </summary>
        public string OffererCountry
        {
            get
            {
                return this.offererCountry;
            }
            set
            {
                this.offererCountry = value;
            }
        }

        /// <summary>
        /// Like NumberOfImages, any assignment marks ShowOfferer as specified, so false is written
        /// only after it has been set.
        /// </summary>
        [XmlElement()]
        public bool ShowOfferer
        {
            get
            {
                return this.showOfferer;
            }
            set
            {
                this.showOfferer = value;
                this.showOffererSpecified = true;
            }
        }

        [XmlIgnore()]
        public bool ShowOffererSpecified
        {
            get
            {
                return this.showOffererSpecified;
            }
            set
            {
                this.showOffererSpecified = value;
            }
        }

        /// <summary>
        /// Text view of ShowOfferer, used in code and not in XML. It returns null while the flag is
        /// unspecified, otherwise "1" for true and "0" for false.
        /// </summary>
        [XmlIgnore()]
        public string ShowOffererString
        {
            get
            {
                if (!ShowOffererSpecified)
                    return null;

                if (!ShowOfferer)
                    return "0";
                else
                    return "1";
            }
            // Accepts only "1" and "0". Null or any other text, "true" included, leaves
            // ShowOfferer and its specified flag unchanged.
            set
            {
                if (value != null)
                {
                    if (value == "1")
                    {
                        ShowOfferer = true;
                        return;
                    }
                    else if (value == "0")
                    {
                        ShowOfferer = false;
                    }
                }
            }
        }
        public string OffererName
        {
            get
            {
                return offererName;
            }
            set
            {
                offererName = value;
            }
        }
        public string OffererLogo
        {
            get
            {
                return offererLogo;
            }
            set
            {
                offererLogo = value;
            }
        }
    } //DataVehicle

    #endregion
    #region DataVehicleCollection

    /// <summary>
    /// Follows the same numbering rules as DataVehiclePackageCollection, applied to DataVehicle
    /// items.
    /// </summary>
    [System.SerializableAttribute()]
    public class DataVehicleCollection : System.Collections.CollectionBase
    {
        #region Methods
        public DataVehicle Add(DataVehicle vehicle)
        {
            vehicle.Index = List.Add(vehicle) + 1;
            return vehicle;
        }

        public DataVehicle Add()
        {
            DataVehicle vehicle = Add(new DataVehicle());
            vehicle.Index = this.Count;
            return vehicle;
        }

        public void Insert(int index, DataVehicle vehicle)
        {
            List.Insert(index, vehicle);
            vehicle.Index = index + 1;
            updateIndexProperties(index + 1);
        }

        public void Remove(DataVehicle vehicle)
        {
            List.Remove(vehicle);
            updateIndexProperties(0);
        }

        #endregion
        #region Accessors

        public DataVehicle this[int index]
        {
            get { return (DataVehicle) List[index]; }
            set { List[index] = value; }
        }
        #endregion
        #region Other Methods

        private void updateIndexProperties(int startIndex)
        {
            for (int i = startIndex; i < this.Count; i++)
                this[i].Index = i + 1;
        }
        #endregion
    } //DataVehicleCollection
    #endregion
}
