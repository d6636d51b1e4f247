/*
 * Keeps DataVehiclePackage items in a list and stores each item's 1-based position in its Index
 * property. Add, Insert, Remove and the indexer setter each renumber the items they affect, so
 * indexes stay in sequence while the collection is only changed through these members.
 */
namespace AlneTia.Data.Exchange.Requests
{
    using System;
    using System.Collections;

    [Serializable]
    public class DataVehiclePackageCollection : CollectionBase
    {
        #region Indexer

        public DataVehiclePackage this[int index]
        {
            get
            {
                return this.List[index] as DataVehiclePackage;
            }
            set
            {
                this.List[index] = value;
                // Position 0 becomes Index 1. A null value throws here after it has been stored.
                value.Index = index + 1;
            }
        }
        #endregion

        #region Public Methods

        public DataVehiclePackage Add(DataVehiclePackage vehiclePackage)
        {
			// IList.Add returns the zero-based slot, so the first package added gets Index 1.
			vehiclePackage.Index = this.List.Add(vehiclePackage) + 1;
            return vehiclePackage;
        }

        public DataVehiclePackage Add()
        {
            DataVehiclePackage item = this.Add(new DataVehiclePackage());
            // Count after adding equals the new item's 1-based position, so this gives the same
            // value Add already set.
            item.Index = this.Count;
            return item;
        }

        public void Insert(int index, DataVehiclePackage vehiclePackage)
        {
            this.List.Insert(index, vehiclePackage);
			vehiclePackage.Index = index + 1;
            // Example: inserting at 0 into [A(1), B(2)] gives new(1), A(2), B(3). Renumbering
            // starts after the new item because its index was set just above.
            updateIndexProperties(index + 1);
        }

        public void Remove(DataVehiclePackage vehiclePackage)
        {
            this.List.Remove(vehiclePackage);
            // Any position can change after a removal, so every item is renumbered from the start.
            updateIndexProperties(0);
        }

        #endregion

        #region Instance Methods

        private void updateIndexProperties(int startIndex)
        {
            for(int n=startIndex;n<this.Count;n++)
            {
				// Reads through the indexer's getter and only changes Index, so the list itself is
				// not modified.
				this[n].Index = n+1;
            }
        }

        #endregion
    }
}
