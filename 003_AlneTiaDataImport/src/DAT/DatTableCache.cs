using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using AlneTia.Data.Processing.Interfaces;

namespace AlneTia.Data.Import.DAT
{
  /// <summary>
  /// Finds the text span of each table in a document and parses it into a DatTable on first
  /// request.
  /// </summary>
  internal class DatTableCache
  {
    #region Member Variables
    private Dictionary<string, DatTable> tables;
    private Dictionary<string, List<int>> layout;

    private readonly ITextProvider TextProvider;
    private Dictionary<string, string> cache;
    private Regex m_RowMatcher;
    private Regex m_StartMatcher;
    #endregion

    public DatTableCache(ITextProvider provider)
    {
      TextProvider = provider;
      cache = new Dictionary<string, string>();
      Dictionary<string, List<int>> unsortedLayout = new Dictionary<string, List<int>>();

      string strPreviousTable = string.Empty;
      string strCurrentTable = string.Empty;

      // recognize all *KAKT table layout schemes
      for ( Match first = StartMatcher.Match(provider.Text); first.Length != 0; first = first.NextMatch() )
      {
        strCurrentTable = first.Groups["name"].Value;
        // When a different table starts, the position just before it ends the previous table,
        // so the ranges do not overlap.
        if ( !unsortedLayout.ContainsKey(strCurrentTable) )
        {
          unsortedLayout.Add(strCurrentTable, new List<int>() );
        }

        if ( !string.IsNullOrEmpty(strPreviousTable) && strPreviousTable != strCurrentTable )
          unsortedLayout[strPreviousTable].Add(first.Index - 1);
        
        unsortedLayout[strCurrentTable].Add(first.Index);
        strPreviousTable = strCurrentTable;
      }

      // if the last table boundary was not set due to an unrecognized end-of-table
      // signal (DATXKAKT-END*), we'll do it manually here
      if ( !string.IsNullOrEmpty(strCurrentTable) )
        unsortedLayout[strCurrentTable].Add(provider.Text.Length - 1);

      // make sure the array is sorted in ascending order
      foreach ( string tableName in unsortedLayout.Keys )
        unsortedLayout[tableName].Sort();

      // discard the unnecessarily complicated lists
      layout = new Dictionary<string, List<int>>();
      // Only the smallest and largest positions are kept, giving a [start, end] span per table. A
      // name that appears again later stretches its span across other tables.
      foreach ( string tableName in unsortedLayout.Keys )
        layout.Add(tableName, new List<int>( new int [] { unsortedLayout[tableName][0], unsortedLayout[tableName][unsortedLayout[tableName].Count - 1] } ));

      // the layout now consists of index pairs matching each table name:
      // the first index is the start, the second one the end.
      tables = new Dictionary<string, DatTable>();
    }

    public DatTable this[string name]
    {
      get
      {
        if ( Names.Contains(name) )
        {
          if ( !tables.ContainsKey(name) )
          {
            int start = layout[name][0];
            int end = layout[name][1];

            DatTable table = new DatTable(name);
            // The end offset is exclusive, so the last character of the text is never included.
            string strRest = TextProvider.Text.Substring(start, end - start);
            for ( Match first = RowMatcher.Match(strRest); first.Length != 0; first = first.NextMatch() )
            {
              StringBuilder builder = new StringBuilder();
              // Only lines prefixed "<table>_" with a code followed by whitespace become pairs;
              // other lines in the block are ignored.
              Regex cursor = new Regex(string.Format(@"{0}_[A-Z0-9_]+[ \t]+.*", name));
              for ( Match capture = cursor.Match(first.Value); capture.Length != 0; capture = capture.NextMatch() )
              {
                builder.AppendFormat("{0}\n", capture.Value.Trim(new char[] { '\r' }));
              }

              // A block with no matching lines gives an empty string, and DatTableRow throws on
              // it.
              table.AddRow(new DatTableRow(builder.ToString()));
            }

            // cache the entire thing
            tables.Add(table.Name, table);
          }

          return tables[name];
        }
        else
          throw new ArgumentException(string.Format("The table name '{0}' is unknown.", name));
      }
    }

    /// <summary>
    /// Returns a list of all registered table names in this document.
    /// </summary>
    public List<string> Names
    {
      // A new copy is returned on every call, so callers can modify it freely.
      get { return new List<string>(layout.Keys); }
    }

    private Regex RowMatcher
    {
      get
      {
        if ( m_RowMatcher == null )
        {
          // A row is a DATRK???-START line, one or more lines, then the nearest DATRK???-END line.
          m_RowMatcher = new Regex("[ \t]*?DATRK...-START.*\n(.+\n)+?[ \t]*?DATRK...-END.*", RegexOptions.Multiline | RegexOptions.Compiled);
        }
                
        return m_RowMatcher;
      }
    }

    private Regex StartMatcher
    {
      get
      {
        if ( m_StartMatcher == null )
        {
          m_StartMatcher = new Regex("DATR(?<name>K...)-START", RegexOptions.Compiled);
        }
                
        return m_StartMatcher;
      }
    }
  }
}
