namespace AlneTia.Data.Import.DAT
{
  /// <summary>
	/// Implement the DatQuery class which implements a simple DAT+filter result.
	/// </summary>
  /// <remarks>
  /// <para>
  /// A special caveat applies when a DatQuery is to be executed against a DatTable which does not have
  /// any matching rows for the specified DatRowFilter condition: as obove, the resulting table will be
  /// an empty table definition definition. An exception will consequently be thrown when attempting
  /// operations that expect (restricted) schema information from the result table.
  /// </para>
  /// </remarks>
  internal class DatQuery
  {
    #region Member Variables
    private DatTable m_Table;
    private DatColumnFilter m_ColFilter;
    /// <summary>
    /// This stays null when the two-argument constructor is used, and then every row passes.
    /// </summary>
    private DatRowFilter m_RowFilter;
    #endregion

		/// <summary>
		/// Executes a DatQuery that supplies column and row filter information.
		/// </summary>
		/// <param name="table">Supplies an origin table.</param>
		/// <param name="colFilter">Supplies the column filter information.</param>
		/// <param name="rowFilter">Supplies the row filter information.</param>
		public DatQuery(DatTable table, DatColumnFilter colFilter, DatRowFilter rowFilter)
		{
			m_Table = table;
			m_ColFilter = colFilter;
			m_RowFilter = rowFilter;
		}

		/// <summary>
		/// Executes a DatQuery from a DatColumnFilter.
		/// </summary>
		/// <param name="table">Origin table.</param>
		/// <param name="colFilter">Column filter.</param>
		public DatQuery(DatTable table, DatColumnFilter colFilter)
		{
			m_Table = table;
			m_ColFilter = colFilter;
		}

		/// <summary>
		/// Gets the origin table.
		/// </summary>
		private DatTable Table
		{
			get { return m_Table; }
		}

		/// <summary>
		/// Gets the column filter.
		/// </summary>
		private DatColumnFilter ColFilter
		{
			get { return m_ColFilter; }
		}

		/// <summary>
		/// Gets the row filter.
		/// </summary>
		private DatRowFilter RowFilter
		{
			get { return m_RowFilter; }
		}

		/// <summary>
		/// Executes a DAT query on the supplied DatTable. The function returns a new instance
		/// of DatTable that contains only the <i>selected columns</i> and any rows that conform
		/// to the <i>criteria</i> specified in the constructor. Iff both row and column filter
		/// are specified, the resulting table contains only rows and columns specified, i.e.
		/// a subset of the columns in the original table.
		/// </summary>
		public DatTable Execute()
		{
			DatTable result = new DatTable(Table.Name);
      foreach ( DatTableRow row in Table.Rows )
      {
        if ( RowFilter == null || RowFilter.Matches(row) )
        {
          DatTableRow tmp = new DatTableRow();
          // Without a column filter, the row keeps its original names and only the columns it has.
          if ( ColFilter == null )
          {
            // no selective column filter
            foreach ( AlneTia.Data.Processing.Interfaces.SimpleColumn column in Table.Columns )
            {
              if ( row.ContainsKey(column.Name) )
                tmp.Add(column.Name, row[column.Name]);
            }
          }
          else
          {
            // With a filter, every row gets all target columns and missing sources become "", so
            // result rows have a uniform shape.
            foreach ( string column in ColFilter.Columns.Keys )
            {
              if ( row.ContainsKey(column) )
                tmp.Add(ColFilter.Columns[column], row[column]);
              else
                tmp.Add(ColFilter.Columns[column], string.Empty);
            }
          }

          // A table with no matching rows comes back empty, and its column list is then empty.
          result.AddRow(tmp);
        }
      }

			return result;
		}
  }
}
