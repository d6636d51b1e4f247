/*
 * Propagates the text of one Garvidor page, chosen either by zero-based position ('number') or by
 * page code ('code'). The constructor accepts exactly one of the two attributes. DoAction uses the
 * number when it is set, otherwise the first page whose Id equals the code, and returns
 * FreeText.Empty when no page qualifies.
 */
using System.Xml;
using AlneTia.Data.Processing.Interfaces;
using AlneTia.Data.Processing.Text;

namespace AlneTia.Data.Import.Garvidor
{
	#region MatchPageRule
	/// <summary>Matches the contents of a specified page</summary>
	internal class MatchPageRule : AudaRuleBase
	{
		public MatchPageRule(XmlNode node, AudaParserContext context)
			: base(node, context)
        {
            XmlNode number = node.Attributes["number"];
            XmlNode code = node.Attributes["code"];

            // Giving neither attribute or both throws XmlException.
            if (null == code && null == number) throw new XmlException("Neither 'code' nor 'number' attribute is specified.");
            if (null != code && null != number) throw new XmlException("Either 'code' or 'number' attribute must be specified.");

            // -1 marks that no number was given, which DoAction tests before it tries the code.
            m_PageNumber = -1;

            if (null != number)
            {
                // int.Parse throws on non-numeric text, and negative numbers are rejected, so 0 is
                // the smallest valid index.
                m_PageNumber = int.Parse(number.Value);

                if (m_PageNumber < 0) throw new System.Exception("Negative page number found");
            }

            if (null != code) m_PageCode = code.Value;
        }

        protected MatchPageRule()
        { }

        #region ICloneable members

        /// <summary>Clones this object</summary>
        public override object Clone()
        {
            MatchPageRule clone = base.Clone() as MatchPageRule;
            clone.m_PageCode = m_PageCode;
            clone.m_PageNumber = m_PageNumber;
            return clone;
        }
        #region Properties

        private int PageNumber
        {
            get { return m_PageNumber; }
        }

        private string PageCode
        {
            get { return m_PageCode; }
        }
        #endregion

        #endregion
        #region Implementation

		/// <summary>Executes the rule on the given text and returns the 
		/// update document as a result</summary>
		public override ITextProvider DoAction(ITextProvider input)
		{
            if (PageNumber >= 0)
            {
                // With three pages, numbers 0 to 2 select a page, and 3 or more yield empty text.
                if (PageNumber >= Context.AudaDocument.Pages.Count) return Processing.Text.FreeText.Empty;

                return Context.Propagate(this, Context.AudaDocument.Pages[PageNumber].Text);
            }

            if (!string.IsNullOrEmpty(PageCode))
            {
                foreach (AudaPage page in Context.AudaDocument.Pages)
                {
                    // The comparison is exact and case-sensitive against the control field of the
                    // page's first line; only the first matching page is used.
                    if (PageCode == page.Id)
                    {
                        return Context.Propagate(this, page.Text);
                    }
                }
            }
			return Processing.Text.FreeText.Empty;
		}
		#endregion

        /// <summary>
        /// Shows the code when it is set, otherwise the number, such as "Match page #2".
        /// </summary>
        public override string ToString()
        {
            if (!string.IsNullOrEmpty(PageCode))
            {
                return string.Format("Match page '{0}'", PageCode);
            }
            else return string.Format("Match page #{0}", PageNumber);
        }
		#region Data

        private int m_PageNumber;
        private string m_PageCode;
		#endregion
	}
	#endregion
}
