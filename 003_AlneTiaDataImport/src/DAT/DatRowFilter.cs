using System;
using System.Text;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace AlneTia.Data.Import.DAT
{
  /// <summary>
	/// Implements the DatRowFilter class which specifies criteria for selecting an arbitrary number of
	/// rows from a DatTable.
	/// </summary>
  internal class DatRowFilter
  {
    #region Member Variables
    private List<KeyValuePair<string, Regex>> m_Conditions;
    #endregion

		/// <summary>
		/// Creates a new instance of DatRowFilter.
		/// </summary>
		/// <param name="condition">Supplies a comma-delimited list of <i>col =
		/// value</i> pairs.</param>
		/// <exception cref="ArgumentException"></exception>
		public DatRowFilter(string condition)
		{
      // Each comma-delimited pair is split only at its first '=', so "A=x=y" tests column A against
      // the pattern "x=y".
      foreach ( string item in condition.Split(',') )
      {
        int equals = item.IndexOf('=');
        if ( -1 == equals )
				  throw new ArgumentException(string.Format("Invalid or empty row filter: '{0}'", condition), "row");

        Conditions.Add(new KeyValuePair<string, Regex>(item.Substring(0, equals).Trim(), new Regex(item.Substring(equals+1))));
      }
		}

	  /// <summary>
		/// Gets a cached instance of the condition dictionary.
		/// </summary>
		private List<KeyValuePair<string, Regex>> Conditions
		{
			get
      {
        if ( m_Conditions == null )
          m_Conditions = new List<KeyValuePair<string, Regex>>();
        
        return m_Conditions;
      }
		}

    /// <summary>
    /// Determines whether a DatTableRow matches the criteria of this
    /// DatRowFilter instance.
    /// </summary>
    /// <param name="row"></param>
    public bool Matches(DatTableRow row)
    {
      foreach ( KeyValuePair<string, Regex> pair in Conditions )
      {
        if ( row.ContainsKey(pair.Key) )
        {
          Match match = pair.Value.Match(row[pair.Key]);
          // A zero-length match counts as a failure, so a pattern like "^" or "x*" rejects every
          // row, even an empty value.
          if ( 0 == match.Length )
          {
            // one does not match, the entire predicate fails
            return false;
          }

          // continue matching the next predicate
        }
        else
          return false;
      }

      // if we got here, all matched
      return true;
    }
		
		/// <summary>
		/// Gets a textual representation of all the predicates.
		/// </summary>
		public override string ToString()
		{
			StringBuilder builder = new StringBuilder();
			foreach ( KeyValuePair<string, Regex> pair in Conditions )
				builder.AppendFormat("{0}{1}={2}",
					builder.Length != 0 ? ", " : string.Empty, pair.Key, pair.Value);

			return builder.ToString();
		}
  }
}
