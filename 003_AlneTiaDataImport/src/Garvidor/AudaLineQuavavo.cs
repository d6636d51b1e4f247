/*
 * Parses one fixed-width Quavavo record made of a three-digit type code, a five-character control
 * field at positions 3 to 7 and the text from position 8.
 */
using System;
using AlneTia.Data.Processing.Interfaces;

namespace AlneTia.Data.Import.Garvidor
{
    internal class AudaLineQuavavo : AudaLineBase
    {
		public AudaLineQuavavo(string s)
            : base(s)
        {
            // "000" opens a page, "098" closes it and every other code is a body line, so
            // "000P0001Header" gives type FF, control "P0001" and text "Header".
            switch (s.Substring(0, 3).ToLowerInvariant())
            {
                case "000": m_Type = LineType.FF; break;
                case "098": m_Type = LineType.LL; break;
                default: m_Type = LineType.NL; break;
            }

            // Text starts at column 8 but is taken only when there are more than 8 characters.
            if (s.Length > 8) m_Text = s.Substring(8);
            else m_Text = string.Empty;

            if (s.Length > 3) m_Control = s.Substring(3, Math.Min(5, s.Length - 3)).Trim(new char[] { ' ' });
            else m_Control = string.Empty;
        }
    }
}
