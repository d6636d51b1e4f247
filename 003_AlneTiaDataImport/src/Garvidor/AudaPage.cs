/*
 * Collects the parsed lines of one Garvidor page, identifies the page by its first line's control
 * field, and joins the line texts into the page text.
 */
using System.Collections.Generic;
using AlneTia.Data.Processing.Interfaces;
using System.Text;

namespace AlneTia.Data.Import.Garvidor
{
	/// <summary>Represents an page in the Garvidor document</summary>
	internal class AudaPage: ITextProvider
	{
		public void Add(AudaLineBase line)
		{
			if (null == line) throw new System.ArgumentNullException("line");
			Lines.Add(line);
		}

		#region Implementation

		#region Properties

		public List<AudaLineBase> Lines
		{
			get { if (null == m_Lines) m_Lines = new List<AudaLineBase>(); return m_Lines; }
		}

        /// <summary>
        /// Needs at least one line; when AudaDocumentBase builds the page, that first line is the
        /// FF line, so Id is the FF line's control.
        /// </summary>
        public string Id
        {
            get { return Lines[0].Control; }
        }

        public string Text
        {
            get
            {
                // Each line's text is followed by "\n"; the result is cached after the first
                // non-empty build and returned from then on.
                if (string.IsNullOrEmpty(m_Text))
                {
                    StringBuilder sb = new StringBuilder();
                    foreach (AudaLineBase line in Lines)
                    {
                        sb.AppendFormat("{0}\n", line.Text);
                    }
                    m_Text = sb.ToString();
                }
                return m_Text;
            }
        }
        #endregion

        public override string ToString()
        {
            return Id;
        }

        private List<AudaLineBase> m_Lines;
        private string m_Text;
		#endregion
	}
}
