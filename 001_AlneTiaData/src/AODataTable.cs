using System;
using System.Data;

namespace AlneTia.Data
{
	/// <summary>
	/// DataTable that raises events when rows are added, removed or the table is cleared.
	/// </summary>
	public class AODataTable : DataTable
	{
		/// <summary>
        /// Row collection wrapper that raises add and delete events.
		/// </summary>
		public AODataRowCollection Rows;

		/// <summary>
		/// Raised when the table is cleared.
		/// </summary>
		public event EventHandler Cleared;

		/// <summary>
		/// Raised after a row has been added through the Rows wrapper; direct additions to
		/// base.Rows do not raise it.
		/// </summary>
		public event DataRowEventHandler RowAdded;
		/// <summary>
		/// Raised before a row is removed through the Rows wrapper, so handlers still see the row
		/// while it is in the table.
		/// </summary>
		public event DataRowEventHandler BeforeRowDeletion;

		/// <summary>
		/// Clears the target table and raises <see cref="AODataTable.Cleared"/> so any containing controller can clear them selfes too.
		/// </summary>
		public new void Clear()
		{
			// The base clear runs first, so Cleared handlers always see an empty table.
			base.Clear();

			if (Cleared != null)
				Cleared(this, new EventArgs());
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public AODataTable()
		{
			// Rows hides DataTable.Rows; only additions and removals made through this wrapper
			// raise the events.
			Rows = new AODataRowCollection(base.Rows);

			Rows.RowAdded += new DataRowEventHandler(rows_RowAdded);
			Rows.BeforeRowDeletion += new DataRowEventHandler(rows_BeforeRowDeletion);
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="tableName"></param>
		public AODataTable(string tableName)
		{
			Rows = new AODataRowCollection(base.Rows);

			Rows.RowAdded += new DataRowEventHandler(rows_RowAdded);
			Rows.BeforeRowDeletion += new DataRowEventHandler(rows_BeforeRowDeletion);

			TableName = tableName;
		}


        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="source">The pattern</param>
		public AODataTable(System.Data.DataTable source)
		{
			// Columns and rows are copied before the wrapper is built, so copied rows raise no
			// RowAdded events.
			cloneSource(source);

			Rows = new AODataRowCollection(base.Rows);

			Rows.RowAdded += new DataRowEventHandler(rows_RowAdded);
			Rows.BeforeRowDeletion += new DataRowEventHandler(rows_BeforeRowDeletion);

			TableName = source.TableName;
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="source"></param>
		/// <param name="tableName"></param>
		public AODataTable(System.Data.DataTable source, string tableName)
		{
			cloneSource(source);

			Rows = new AODataRowCollection(base.Rows);

			Rows.RowAdded += new DataRowEventHandler(rows_RowAdded);
			Rows.BeforeRowDeletion += new DataRowEventHandler(rows_BeforeRowDeletion);

			TableName = tableName;
		}


		/// <summary>
		/// Creates an AOTable from the supplied source table, and adds it to the specified DataSet.
		/// </summary>
		/// <param name="dataSet">The DataSet to add the table to.</param>
		/// <param name="tableName">The table name to lookup in source</param>
        public AODataTable(DataSet dataSet,string tableName)
        {
            // The source must exist in the set; a missing name yields null and cloneSource then
            // throws.
            DataTable source = dataSet.Tables[tableName];

            // Copy first, because the source table is removed from the set right after.
            cloneSource(source);

            // Remove by name before adding this table, since a DataSet rejects two tables with the
            // same name.
            dataSet.Tables.Remove(tableName);
            dataSet.Tables.Add(this);
            
            // The wrapper is created after the copy, so the copied rows raise no RowAdded events.
            Rows = new AODataRowCollection(base.Rows);

			Rows.RowAdded += new DataRowEventHandler(rows_RowAdded);
			Rows.BeforeRowDeletion += new DataRowEventHandler(rows_BeforeRowDeletion);

			// Set again after the table has joined the set; the name matches the removed source.
			TableName = tableName;
        }

		/// <summary>
		/// Cloning method
		/// </summary>
		/// <param name="source"></param>
		private void cloneSource(System.Data.DataTable source)
        {
            // Column settings and the primary key are copied; other constraints and relations are not.
            for (int i = 0; i < source.Columns.Count; i++)
            {
                DataColumn col = new DataColumn();
                col.AllowDBNull = source.Columns[i].AllowDBNull;
                col.AutoIncrement = source.Columns[i].AutoIncrement;
                col.AutoIncrementSeed = source.Columns[i].AutoIncrementSeed;
                col.AutoIncrementStep = source.Columns[i].AutoIncrementStep;
                col.Caption = source.Columns[i].Caption;
                col.ColumnMapping = source.Columns[i].ColumnMapping;
                col.ColumnName = source.Columns[i].ColumnName;
                col.DataType = source.Columns[i].DataType;
                col.DefaultValue = source.Columns[i].DefaultValue;
                // An expression column is added with its expression, so its value is computed from
                // other columns when the row is added.
                col.Expression = source.Columns[i].Expression;
                col.MaxLength = source.Columns[i].MaxLength;
                col.Namespace = source.Columns[i].Namespace;
                col.Prefix = source.Columns[i].Prefix;
                col.ReadOnly = source.Columns[i].ReadOnly;
                col.Unique = source.Columns[i].Unique;
                this.Columns.Add(col);
            }

            DataColumn[] key = new DataColumn[source.PrimaryKey.Length];
            for (int k = 0; k < key.Length; k++)
                key[k] = this.Columns[source.PrimaryKey[k].ColumnName];
            this.PrimaryKey = key;

            // Values are copied by position, so the column order must stay the same as in the
            // source.
            for (int i = 0; i < source.Rows.Count; i++)
            {
                object[] values = new object[source.Columns.Count];

                for (int j = 0; j < source.Columns.Count; j++)
                {
                    values[j] = source.Rows[i][j];
                }

                // Goes through base.Rows, so no RowAdded event fires during the copy.
                base.Rows.Add(values);
            }
        }

	    /// <summary>
	    /// Row Added method
	    /// </summary>
	    /// <param name="sender"></param>
	    /// <param name="e"></param>
	    private void rows_RowAdded(object sender, DataRowEventArgs e)
	    {
	        // Re-raised with this table as sender, not the row wrapper.
	        if (RowAdded != null)
	            RowAdded(this, e);
	    }

	    /// <summary>
	    /// Before Rows Deleted event method
	    /// </summary>
	    /// <param name="sender"></param>
	    /// <param name="e"></param>
	    private void rows_BeforeRowDeletion(object sender, DataRowEventArgs e)
	    {
	        if (BeforeRowDeletion != null)
	            BeforeRowDeletion(this, e);
	    }
	}
}
