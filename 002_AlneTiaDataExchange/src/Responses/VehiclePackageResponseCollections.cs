/*
 * Provides typed wrappers over CollectionBase for response data. FeedbackInfoCollection only adds
 * casting accessors and keeps no position data. VehicleCollection and VehiclePackageCollection
 * also keep each item's one-based Index in line with its place in the list. For those two, Add,
 * Insert and Remove renumber as needed, while the indexer setter swaps an item without
 * renumbering.
 */
using System;
using System.Collections;
using System.Xml.Schema;
using System.Xml.Serialization;
using AlneTia.Data.Exchange.Common;
using AlneTia.Data.Exchange.Requests;
using AlneTia.Data.Exchange.Responses;

namespace AlneTia.Data.Exchange.Responses
{
    #region FeedbackInfoCollection

    [Serializable]
    [XmlType()]
    public class FeedbackInfoCollection : System.Collections.CollectionBase
    {
        #region Accessors
        public FeedbackInfo this[int index]
        {
            get { return (FeedbackInfo) List[index]; }
            set { List[index] = value; }
        }
        #endregion
        #region Public Methods

        /// <summary>
        /// Returns the same object it was given, so the caller can keep using it. CollectionBase
        /// refuses null.
        /// </summary>
        public FeedbackInfo Add(FeedbackInfo obj)
        {
            List.Add(obj);
            return obj;
        }

        /// <summary>
        /// Appends a new, empty FeedbackInfo and hands it back to be filled in.
        /// </summary>
        public FeedbackInfo Add()
        {
            return Add(new FeedbackInfo());
        }

        public void Insert(int index, FeedbackInfo obj)
        {
            List.Insert(index, obj);
        }

        public void Remove(FeedbackInfo obj)
        {
            List.Remove(obj);
        }
        #endregion
    }
    #endregion
    #region VehicleCollection

    [System.SerializableAttribute()]
    public class VehicleCollection : System.Collections.CollectionBase
    {
        #region Methods
        /// <summary>
        /// Index is the zero-based slot from List.Add plus one. Example: the third vehicle added
        /// gets Index 3.
        /// </summary>
        public Vehicle Add(Vehicle vehicle)
        {
            vehicle.Index = List.Add(vehicle) + 1;
            return vehicle;
        }

        public Vehicle Add()
        {
            Vehicle vehicle = Add(new Vehicle());
            vehicle.Index = this.Count;
            return vehicle;
        }

        /// <summary>
        /// Sets the inserted vehicle's Index to index + 1, then moves every later item up by one.
        /// </summary>
        public void Insert(int index, Vehicle vehicle)
        {
            List.Insert(index, vehicle);
            vehicle.Index = index + 1;
            updateIndexProperties(index + 1);
        }

        /// <summary>
        /// Renumbers all items from 0, closing the gap the removed vehicle left.
        /// </summary>
        public void Remove(Vehicle vehicle)
        {
            List.Remove(vehicle);
            updateIndexProperties(0);
        }

        #endregion
        #region Accessors

        public Vehicle this[int index]
        {
            get { return (Vehicle) List[index]; }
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
    } //VehicleCollection
    #endregion
    #region VehiclePackageCollection

    [System.SerializableAttribute()]
    public class VehiclePackageCollection : System.Collections.CollectionBase
    {
        #region Methods
        /// <summary>
        /// Mirrors VehicleCollection: positions are one-based and renumbered after Insert and
        /// Remove.
        /// </summary>
        public VehiclePackage Add(VehiclePackage vehiclePackage)
        {
            vehiclePackage.Index = List.Add(vehiclePackage) + 1;
            return vehiclePackage;
        }

        public VehiclePackage Add()
        {
            VehiclePackage vehiclePackage = Add(new VehiclePackage());
            vehiclePackage.Index = this.Count;
            return vehiclePackage;
        }

        public void Insert(int index, VehiclePackage vehiclePackage)
        {
            List.Insert(index, vehiclePackage);
            vehiclePackage.Index = index + 1;
            updateIndexProperties(index + 1);
        }

        public void Remove(VehiclePackage vehiclePackage)
        {
            List.Remove(vehiclePackage);
            updateIndexProperties(0);
        }

        #endregion
        #region Accessors

        public VehiclePackage this[int index]
        {
            get { return (VehiclePackage) List[index]; }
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
    }
    #endregion
}
