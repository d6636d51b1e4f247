using System;
using System.Text;
using AlneTia.Data.Processing.Interfaces;

namespace AlneTia.Data.Import.DAT
{
  /// <summary>
  /// Implements a data row in a DAT table.
  /// </summary>
  public class DatTableRow : SimpleRow<string>
  {
    /// <summary>
    ///  Creates a new instance of DatRow.
    /// </summary>
    /// <param name="multiline">Supplies a multiline string of DatPair's.</param>
    /// <exception cref="ArgumentNullException">Specified when the <i>multiline</i>
    /// parameter that should contain the DatPair definitions of a row is null
    /// or zero length.</exception>
    public DatTableRow(string multiline)
    {
      // Empty input is also rejected with ArgumentNullException.
      if ( string.IsNullOrEmpty(multiline) )
        throw new ArgumentNullException("multiline");

      string[] split = multiline.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
      
      foreach ( string el in split )
      {
        DatPair pair = new DatPair(el);
        // A repeated code within one row makes Add throw.
        this.Add(pair.Code, pair.Text);
      }
    }

    internal DatTableRow() : base() {}

    public override string ToString()
    {
      StringBuilder builder = new StringBuilder();
      // Only values are listed, for example "x, y", with no column names.
      foreach ( string key in this.Keys )
        builder.AppendFormat("{0}{1}", builder.Length != 0 ? ", " : string.Empty, this[key]);

      return builder.ToString();
    }
  }
}
