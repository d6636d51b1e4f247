/*
 * Propagates the text of the first Garvidor line whose control field matches the 'code' regular
 * expression. DoAction scans the pages in order, and the lines of each page in order, stops at the
 * first match and returns what Context.Propagate returns; with no match it returns FreeText.Empty.
 */
using System.Xml;
using AlneTia.Data.Processing.Interfaces;
using AlneTia.Data.Processing.Text;
using System.Text.RegularExpressions;

namespace AlneTia.Data.Import.Garvidor
{
	#region MatchBlockRule
	/// <summary>Matches the contents of a specified block</summary>
	internal class MatchBlockRule : AudaRuleBase
	{
		public MatchBlockRule(XmlNode node, AudaParserContext context)
			: base(node, context)
		{
            // An empty code throws XmlException.
            m_BlockName = node.Attributes["code"].Value;
            if (string.IsNullOrEmpty(m_BlockName)) throw new XmlException("Empty block name");
		}

        protected MatchBlockRule()
        {}

        #region ICloneable members

        /// <summary>Clones this object</summary>
        public override object Clone()
        {
            MatchBlockRule clone = base.Clone() as MatchBlockRule;
            clone.m_BlockName = m_BlockName;
            return clone;
        }
        
        #endregion

        #region Implementation

		/// <summary>Executes the rule on the given text and returns the 
		/// update document as a result</summary>
		public override ITextProvider DoAction(ITextProvider input)
		{
            foreach (AudaPage page in Context.AudaDocument.Pages)
            {
                foreach (AudaLineBase line in page.Lines)
                {
                    Match match = BlockMatcher.Match(line.Control);

                    // Only the matching line's own text is passed on, and a zero-length match does
                    // not count; the pattern is unanchored, so code "12" also matches a control of
                    // "A123".
                    if (0 != match.Length)
                    {
                        return Context.Propagate(this, line.Text);
                    }
                }
            }
			return Processing.Text.FreeText.Empty;
		}
		#endregion

        #region Properties
        private string BlockName
        {
            get { return m_BlockName; }
        }

        private Regex BlockMatcher
        {
            get
            {
                return new Regex(BlockName);
            }
        }

        #endregion

        public override string ToString()
        {
            return string.Format("Match block '{0}'", BlockName);
        }

		#region Data

        private string m_BlockName;
		#endregion
	}
	#endregion
}
