using System;


namespace AlneTia.Data.Exchange.Requests
{

	/// <summary>
	/// Summary description for VehicleCollection.
	/// </summary>
	[Serializable()]
	public class VehicleCollection : System.Collections.CollectionBase 
	{
        #region Fields
        /// <summary>
        /// Every vehicle in this collection has its OwnerPackage set to this package. It is cleared
        /// again on Remove.
        /// </summary>
        private readonly VehiclePackage ownerPackage;
        #endregion

        #region Constructors
        /// <summary>
        /// The collection has no parameterless constructor, so it has to be created by its owning
        /// package.
        /// </summary>
        public VehicleCollection(VehiclePackage ownerPackage)
        {
            this.ownerPackage = ownerPackage;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Assigning through the indexer replaces the entry without setting OwnerPackage or Index.
        /// </summary>
        public Vehicle this[int index]
        {
            get
            {
                return (Vehicle)List[index];
            }
            set
            {
                List[index] = value;
            }
        }

        #endregion

        #region Methods

		public Vehicle Add (Vehicle vehicle)
		{
            vehicle.OwnerPackage = ownerPackage;
			// Index is 1-based: it is the 0-based slot from IList.Add plus one.
			vehicle.Index = List.Add(vehicle)+1;
			return vehicle;
		}

        public Vehicle Add()
        {
            Vehicle result = this.Add(new Vehicle());
            // Both assignments repeat what Add(Vehicle) has already done for a vehicle added last.
            result.OwnerPackage = ownerPackage;
            result.Index = this.Count;
            return result;
        }

        

        public void Insert (int index, Vehicle vehicle)
		{
            vehicle.OwnerPackage = ownerPackage;
            // OwnerPackage is set before inserting, so the vehicle is never in the list without an
            // owner.
            List.Insert(index, vehicle);
			vehicle.Index = index+1;
            UpdateIndexProperties(index + 1);
		}

        public void Remove (Vehicle vehicle)
		{
            // The owner is cleared even if the vehicle is not in this collection.
            vehicle.OwnerPackage = null;
            List.Remove(vehicle);
			// Renumbers the whole list from 0 because the removed vehicle's slot is not tracked.
			UpdateIndexProperties(0);
		}

        /// <summary>
        /// Makes sure all Vehicles with a higher index than the one removed or inserted are changed accordningly
        /// </summary>
        /// <param name="startIndex">Specify the first index of the Vehicles to be updated, must be 0 if a vehicle was removed, <index of inserted vehicle> +1 if one was inserted</param>
        private void UpdateIndexProperties(int startIndex)
        {
            // Positions are read from the current list, so this must run after the list has
            // changed.
            for (int i = startIndex; i < this.Count; i++)
                this[i].Index = i + 1;
        }

        #endregion
	}
}
