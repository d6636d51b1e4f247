/*
 * Parses one newline-separated Garvidor line made of a case-insensitive two-letter type prefix, a
 * five-character control field and the text after it.
 */
using System;
using AlneTia.Data.Processing.Interfaces;

namespace AlneTia.Data.Import.Garvidor
{
	/// <summary>Represents an Garvidor line structure</summary>
	internal class AudaLine : AudaLineBase
	{
		public AudaLine(string s)
			: base(s)
		{
			switch (s.Substring(0, 2).ToLowerInvariant())
			{
				case "ff": m_Type = LineType.FF; break;
				case "nl": m_Type = LineType.NL; break;
				case "ll": m_Type = LineType.LL; break;
				default: throw new ArgumentException(string.Format("Unknown prefix: {0}", s.Substring(0, 2).ToLowerInvariant()));
			}

			// For "FF00001Title" this gives type FF, control "00001" and text "Title"; any other
			// prefix throws ArgumentException.
			if (s.Length > 7) m_Text = s.Substring(7);
			else m_Text = string.Empty;

			if (s.Length > 2) m_Control = s.Substring(2, Math.Min(5, s.Length - 2)).Trim(new char[] { ' ' });
			else m_Control = string.Empty;
		}
	}
}
