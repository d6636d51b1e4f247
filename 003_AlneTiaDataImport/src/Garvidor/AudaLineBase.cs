/*
 * Holds the type, control field and text of one parsed Garvidor line; this base only enforces a
 * minimum length of two characters, and the derived parsers fill the protected fields.
 */
using System;
using AlneTia.Data.Processing.Interfaces;

namespace AlneTia.Data.Import.Garvidor
{
	/// <summary>
	/// In AudaDocumentBase, FF opens a page, NL continues it and LL closes it.
	/// </summary>
	internal enum LineType { FF, NL, LL };

	internal class AudaLineBase: ITextProvider
	{
        #region Constructors

		public AudaLineBase(string s)
		{
			if (s.Length < 2) throw new ArgumentException(string.Format("The input string is too short: '{0}'", s)); 
		}
		#endregion
		#region Implementation

		/// <summary>Gets the line type</summary>
		public LineType Type
		{
			get { return m_Type; }
		}

		/// <summary>Gets the line control data</summary>
		public string Control
		{
			get { return m_Control; }
		}

		/// <summary>Gets the text associated with this line</summary>
		public string Text
		{
			get { return m_Text; }
		}

		/// <summary>
		/// Comma-joined for display, such as "FF,00001,Title".
		/// </summary>
		public override string ToString()
		{
			return string.Format("{0},{1},{2}", Enum.GetName(typeof(LineType), Type), Control, Text);
		}

		protected LineType m_Type;
		protected string m_Control;
		protected string m_Text;
		#endregion
	}
}
