using System;
using System.Text;
using System.Collections.Generic;

namespace AlneTia.Data.Import.DAT
{
  /// <summary>
  /// Implements a column filter which enables select and rename semantics on DAT tables.
  /// </summary>
  /// <remarks>
  /// <para>
  /// Column filters are a convenience of the <see cref="DatTable"/> object. They serve a
  /// different purpose than most other column restriction or duplication utilities. The purpose
  /// is to allow for all column renames that will be needed in the mapping context by suppling
  /// a list of comma-separated column pairs that define the canonical name an original DAT column
  /// maps to. All other columns not included in the target set will be automatically filtered.
  /// </para>
  /// <para>
  /// All result tables supplied by the DatTable implementor contain the set or a subset of columns
  /// defined in a column filter. A special condition applies, however, when the set to filter
  /// is supplied which leads to object initialization attempts with runtime exceptions:
  /// </para>
  /// <list>
  /// <item>When table definition has zero rows (empty)</item>
  /// </list>
  /// </remarks>
  internal class DatColumnFilter
  {
    #region Member Variables
    /// <summary>
    /// Keys are source column names and values are target names; the dictionary keeps insertion
    /// order for enumeration in practice.
    /// </summary>
    private DatTable m_Table;
    private Dictionary<string, string> m_Columns;
    #endregion

    /// <summary>
    /// Creates a new instance of the DatColumnFilter using the supplied or result table and
    /// a comma-separated list of search criteria pairs.
    /// </summary>
    /// <param name="table">Original table.</param>
    /// <param name="condition">Comma-separated criteria pairs.</param>
    public DatColumnFilter(DatTable table, string condition)
    {
      m_Table = table;
      
      // "*" selects every column of the first row unchanged, so it throws on a table with no rows.
      if ( "*".Equals(condition) )
      {
        // implicit all columns
        foreach ( string strColumn in Table.Rows[0].Keys )
          Columns.Add(strColumn, strColumn);
      }
      else
      {
        string[] columns = condition.Split(new char[] {','}, StringSplitOptions.RemoveEmptyEntries);
        foreach ( string column in columns )
        {
          // Only " AS " or " as " with surrounding spaces act as the rename separator, so "a AS b"
          // maps a to b, while "a As b" is kept as a single name.
          string[] pair = column.Split(new string[]{" AS ", " as "}, StringSplitOptions.RemoveEmptyEntries);
          // Duplicate source columns make Dictionary.Add throw an ArgumentException.
          if ( 2 == pair.Length )
            Columns.Add(pair[0].Trim(), pair[1].Trim());
          else
            Columns.Add(pair[0].Trim(), pair[0].Trim());
        }
      }
    }

    /// <summary>
    /// Determines whether a target DAT table contains a column with a particular name.
    /// </summary>
    /// <param name="column">Column to determine.</param>
    /// <returns>Returns false if the column is not element of the column set.</returns>
    public bool Matches(string column)
    {
      return Columns.ContainsKey(column);
    }

    /// <summary>
    /// Gets the original table.
    /// </summary>
    public DatTable Table
    {
      get { return m_Table; }
    }

    /// <summary>
    /// Gets a dictionary of all columns in the filter.
    /// </summary>
    public Dictionary<string, string> Columns
    {
      get
      {
        if ( m_Columns == null )
          m_Columns = new Dictionary<string, string>();

        return m_Columns;
      }
    }

    /// <summary>
    /// Gets a textual representation of this object.
    /// </summary>
    public override string ToString()
    {
      // This lists source column names only, for example "A, B", not their target names.
      StringBuilder builder = new StringBuilder();
      foreach ( string column in Columns.Keys )
        builder.AppendFormat("{0}{1}", builder.Length != 0 ? ", " : string.Empty, column);

      return builder.ToString();
    }
  }
}
