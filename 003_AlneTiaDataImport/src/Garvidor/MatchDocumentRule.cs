/*
 * Propagates the whole text of the parser context's document, or returns FreeText.Empty when that
 * text is empty.
 */
using System.Xml;
using AlneTia.Data.Processing.Interfaces;
using AlneTia.Data.Processing.Text;

namespace AlneTia.Data.Import.Garvidor
{
    internal class MatchDocumentRule : AudaRuleBase
    {
        public MatchDocumentRule(XmlNode node, AudaParserContext context)
            : base(node, context)
        { }

        protected MatchDocumentRule()
        {}

        #region Implementation

        /// <summary>Executes the rule on the given text and returns the 
        /// update document as a result</summary>
        public override ITextProvider DoAction(ITextProvider input)
        {
            // Reads Context.Document rather than AudaDocument, so it does not rely on the document
            // having been parsed into Garvidor pages.
            if (!string.IsNullOrEmpty(Context.Document.Text))
                return Context.Propagate(this, Context.Document.Text);
            else
                return Processing.Text.FreeText.Empty;
        }
        #endregion

        public override string ToString()
        {
            return "Match Garvidor document";
        }
    }
}
