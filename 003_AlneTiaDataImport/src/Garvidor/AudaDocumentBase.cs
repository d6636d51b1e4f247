/*
 * Parses a Garvidor report stream into pages during construction, using subclass hooks to read one
 * raw line and to turn it into a typed line. Leading spaces are trimmed and empty lines skipped.
 * An FF line opens a new page, NL lines are appended to it, and an LL line is appended and commits
 * the page to Pages. Text joins the text of all committed pages.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using AlneTia.Data.Processing.Interfaces;
using static AlneTia.Data.Processing.Common.Utils;

namespace AlneTia.Data.Import.Garvidor
{
	/// <summary>Represents an Garvidor document structure</summary>
	internal abstract class AudaDocumentBase: ITextProvider
    {
        #region Constructors

		public AudaDocumentBase(IMoniker moniker)
		{
			// Decoded with code page 1252 unless a subclass overrides Encoding. ReadLine and
			// CreateAudaLine are called here, inside the base constructor, so subclass overrides
			// run before the subclass constructor body and must not depend on its fields.
			using (StreamReader reader = new StreamReader(moniker.Stream, Encoding))
			{
				AudaPage currentPage = null;

				while (!reader.EndOfStream)
				{
					string line = ReadLine(reader);

					line = line.TrimStart(new char [] {' '});

					if (!string.IsNullOrEmpty(line))
					{
						AudaLineBase line_ = CreateAudaLine(line);
						
						switch (line_.Type)
						{
							// A page opened by FF with no later LL never reaches Pages, and an NL
							// line before any FF throws.
							case LineType.FF:
								currentPage = new AudaPage();
								currentPage.Add(line_);
								break;
							case LineType.NL:
								if (null == currentPage) throw new Exception("Invalid file format: the Garvidor document page must start with FF.");
								currentPage.Add(line_);
								break;
							case LineType.LL:
								currentPage.Add(line_);
								Pages.Add(currentPage);
								break;
							default: break;
						}
					}
				}
			}
		}
		#endregion
		#region Implementation

        protected virtual Encoding Encoding
        {
            get { return Encoding.GetEncoding(1252); }
        }
		#region Properties

        public List<AudaPage> Pages
		{
			get { if (null == m_Pages) m_Pages = new List<AudaPage>(); return m_Pages; }
		}

        public string Text
        {
            get
            {
                // Built once and cached; while the cached value is empty it is rebuilt on each
                // read.
                if (string.IsNullOrEmpty(m_Text))
                {
                    StringBuilder sb = new StringBuilder();
                    foreach (AudaPage page in Pages)
                    {
                        sb.Append(page.Text);
                    }
                    m_Text = sb.ToString();
                }
                return m_Text;
            }
        }
		#endregion

        #region Mappings

        protected abstract AudaLineBase CreateAudaLine(string s);

        protected abstract string ReadLine(StreamReader reader);

        #endregion

        private List<AudaPage> m_Pages;
        private string m_Text;
		#endregion
	}
}
