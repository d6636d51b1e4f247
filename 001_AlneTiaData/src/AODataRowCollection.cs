using System.Collections;
using System.Data;

namespace AlneTia.Data
{
    /// <summary>
    /// Wraps a DataRowCollection and raises events when rows are added or removed
    /// </summary>
    public class AODataRowCollection
    {
		private DataRowCollection rows;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="rows"></param>
        public AODataRowCollection(DataRowCollection rows)
        {
			// Holds the table's own collection, not a copy, so changes made straight through it
			// bypass the events.
			this.rows = rows;
        }

	    /// <summary>
        /// Property
        /// </summary>
        public DataRowCollection Rows
        {
			// Gives the raw collection; additions or removals made through it raise no events.
			get
			{
				return rows;
			}
        }

		/// <summary>
        /// Gets the enumerator of the rows collection
        /// </summary>
        /// <returns></returns>
		public virtual IEnumerator GetEnumerator()
		{
			return rows.GetEnumerator();
		}

        /// <summary>
        /// Event handler for change notification
        /// </summary>
        public event DataRowEventHandler RowAdded;
		public event DataRowEventHandler BeforeRowDeletion;

        /// <summary>
        /// Adds a row object to the rows collection
        /// </summary>
        /// <param name="row">The row to add</param>
        public void Add(DataRow row)
		{
			// The event follows the add, so if Add throws (e.g. a constraint violation) no event
			// is raised.
			rows.Add(row);

            if(RowAdded != null)
				RowAdded(this, new DataRowEventArgs(row));
		}

        /// <summary>
        /// Adds a row object to the rows collection
        /// </summary>
        /// <param name="values">The values of the row to add</param>
        public void Add(object[] values)
		{
			// The row built from the values is the one passed to handlers.
			DataRow newRow = rows.Add(values);

            if (RowAdded != null)
				RowAdded(this, new DataRowEventArgs(newRow));
		}

        /// <summary>
        /// Returns the number of rows in the collection
        /// </summary>
		/// <returns></returns>
		public int Count
		{
			get
			{
				return rows.Count;
			}
		}

        /// <summary>
        /// Inserts a row at the specified index
        /// </summary>
        /// <param name="row">Row to insert</param>
        /// <param name="index">Location of the insert</param>
        public void InsertAt(DataRow row, int index)
		{
			// RowAdded is raised for inserts too, without the index.
			rows.InsertAt(row, index);

			if(RowAdded != null)
				RowAdded(this, new DataRowEventArgs(row));
		}

		/// <summary>
		/// Finds a row in the collection
		/// </summary>
		/// <param name="keys">The unique constraint keys</param>
		/// <returns>The row if it matches the keys</returns>
        public DataRow Find(object[] keys)
        {
			return rows.Find(keys);
		}

        /// <summary>
        /// Finds a row by primary key in the collection
        /// </summary>
        /// <param name="key">Primary key of the row to find</param>
        public DataRow Find(object key)
        {
			return rows.Find(key);
		}

        /// <summary>
        /// Removes a row from the collection
        /// </summary>
        /// <param name="row">Row to remove</param>
		public void Remove(DataRow row)
		{
			// Handlers run before removal; if one throws, the row stays in the table.
			if (BeforeRowDeletion != null)
				BeforeRowDeletion(this, new DataRowEventArgs(row));

			rows.Remove(row);
		}

		/// <summary>
		/// Removes a row from the collection
		/// </summary>
		/// <param name="index">Index of the row to remove</param>
		public void RemoveAt(int index)
		{
			// The row is read by index before removal; an index out of range throws here, before
			// any change.
			if (BeforeRowDeletion != null)
				BeforeRowDeletion(this, new DataRowEventArgs(Rows[index]));

			rows.RemoveAt(index);
		}

        /// <summary>
        /// Returns true if a row is in the collection and false otherwise
        /// </summary>
        /// <param name="key">Key identifying the row (PrimaryKey value)</param>
		/// <returns></returns>
		public bool Contains(object key)
		{
			return rows.Contains(key);
		}

		/// <summary>
		/// Returns true if a row is in the collection and false otherwise
		/// </summary>
		/// <param name="keys">Keys identifying the row (PrimaryKey value)</param>
		/// <returns></returns>
		public bool Contains(object[] keys)
		{
			return rows.Contains(keys);
		}

		/// <summary>
		/// Indexer for the collection
		/// </summary>
		public DataRow this[int index]
		{
			get
			{
				return rows[index];
			}
		}
    }
}
