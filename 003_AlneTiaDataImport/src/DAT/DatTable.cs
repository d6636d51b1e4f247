using System;
using System.Collections.Generic;
using AlneTia.Data.Processing.Interfaces;
using AlneTia.Data.Processing.Text;

namespace AlneTia.Data.Import.DAT
{
  /// <summary>
	/// Implements the table rule.
	/// </summary>
  internal class DatTable : ISimpleTable<string>
  {
    #region Member Variables
    private List<SimpleRow<string>> m_Rows;
    /// <summary>
    /// This is public but used as a lazily built cache that AddRow clears.
    /// </summary>
    public List<AlneTia.Data.Processing.Interfaces.SimpleColumn> m_Columns;
    private List<string> m_ColumnNames;
    #endregion

    /// <summary>
    /// Creates a new instance of DatTable.
    /// </summary>
    /// <param name="name">Supplies the name of this table.</param>
    public DatTable(string name)
    {
      this.Name = name;
      m_Rows = new List<SimpleRow<string>>();
    }

    public string Name
    { get; private set; }

    /// <summary>
    /// Gets an enumerator for all rows in this table.
    /// </summary>
    /// <returns></returns>
    public IEnumerator<AlneTia.Data.Processing.Interfaces.SimpleRow<string>> GetEnumerator()
    { return this.Rows.GetEnumerator(); }

    /// <summary>
    /// Gets an enumerator for all rows in this table.
    /// </summary>
    /// <returns></returns>
    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    { return GetEnumerator(); }

    #region IMutableTable<string> Members
    public event SimpleEventHandler<SimpleRow<string>> AddedRow;

    public event EventHandler<SimpleMutableEventArgs<SimpleRow<string>>> AddingRow;

    public event SimpleEventHandler<SimpleRow<string>> RemovingRow;

    public SimpleRow<string> RemoveAt(int index)
    {
      // Rows can only be added; removal is unsupported.
      throw new NotSupportedException();
    }

    /// <summary>
    /// Gets a list of all rows in this table.
    /// </summary>
    public System.Collections.Generic.IList<SimpleRow<string>> Rows
    {
      get { return m_Rows.AsReadOnly(); }
    }

    public void AddRow(AlneTia.Data.Processing.Interfaces.SimpleRow<string> row)
    {
      // The column caches are cleared because a new row may bring new column names.
      m_Columns = null;
      m_ColumnNames = null;
      m_Rows.Add(row);
    }
    #endregion

    #region IReadOnlyTable<AlneTia.Data.Processing.Interfaces.SimpleRow<string>> Members
    /// <summary>
    /// Gets a list of all columns in this table.
    /// </summary>
    public IList<AlneTia.Data.Processing.Interfaces.SimpleColumn> Columns
    {
      get
      {
        if ( m_Columns == null )
        {
          m_Columns = new List<AlneTia.Data.Processing.Interfaces.SimpleColumn>();

          List<string> colNames = new List<string>();
          if ( !IsEmpty )
          {
            foreach ( DatTableRow row in Rows )
            {
              foreach ( string columnName in row.Keys )
              {
                if ( !colNames.Contains(columnName) )
                  colNames.Add(columnName);
              }
            }
          }

          // Columns keep first-seen order across all rows. The first column is left-aligned and
          // the rest are right-aligned.
          for ( int i = 0; i < colNames.Count; i++ )
          {
            SimpleColumnAlignment align = SimpleColumnAlignment.Right;
            if ( 0 == i ) align = SimpleColumnAlignment.Left;

            m_Columns.Add(new AlneTia.Data.Processing.Interfaces.SimpleColumn(colNames[i], align));
          }
        }

        return m_Columns.AsReadOnly();
      }
    }

    /// <summary>
    /// Gets a list of all column names in this table.
    /// </summary>
    public IList<string> ColumnNames
    {
      get
      {
        if ( m_ColumnNames == null )
        {
          m_ColumnNames = new List<string>();
          foreach ( AlneTia.Data.Processing.Interfaces.SimpleColumn column in this.Columns )
          {
            m_ColumnNames.Add(column.Name);
          }
        }

        return m_ColumnNames.AsReadOnly();
      }
    }

    /// <summary>
    /// Determines whether this table is an empty definition.
    /// </summary>
    public bool IsEmpty
    {
      get { return 0 == this.Rows.Count; }
    }
    #endregion

    public override string ToString()
    {
      return new SimpleTableFormatter<string>(this, new SimpleTableFormatterOptions(true, string.Empty)).Format();
    }
  }
 }
