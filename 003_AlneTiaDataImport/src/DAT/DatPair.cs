using System;
using System.Text.RegularExpressions;
using AlneTia.Data.Processing.Interfaces;

namespace AlneTia.Data.Import.DAT
{
  /// <summary>
	/// Implements the code/text rule.
	/// </summary>
  internal class DatPair : ITextProvider
  {
    #region Member Variables
    private string m_Code;
    private string m_Value;
    #endregion

		/// <summary>
		/// Creates a new instance of DatPair.
		/// </summary>
		/// <param name="s">Supplies a space-delimited code/text pair.</param>
    /// <exception cref="Exception"></exception>
    public DatPair(string s)
    {
      // first: remove any sequence of tabs in our input that might exist.
      s = Regex.Replace(s, "[\t]", " ");
      
      // Tabs were already turned into spaces, so the first space or tab separates the code from
      // the value.
      int space = s.IndexOf(" ");
      if ( -1 == space )
				throw new Exception(string.Format("Invalid pair: '{0}'", s));

			m_Code = s.Substring(0, space);
			// The value keeps the leading space and the surrounding quotes and '\r' until this
			// trim strips them. Interior quotes survive.
			m_Value = s.Substring(space).Trim(new char[] { ' ', '"', '\r' });
		}

		/// <summary>
		/// Gets the pair's <i>code</i>. Codes are always defined on the left side of each pair.
		/// </summary>
		public string Code
		{
			get { return m_Code; }
		}

		/// <summary>
		/// Gets the pair's <i>value</i>. Values are always defined on the right side of pairs.
		/// </summary>
		public string Text
		{
			get { return m_Value; }
		}

		/// <summary>
		/// Gets a string representation of the entire pair.
		/// </summary>
		public override string ToString()
		{
			return string.Format("{0} {1}", Code, Text);
		}
  }
}
