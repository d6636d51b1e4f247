using System.Xml;
using AlneTia.Data.Processing.Interfaces;
using AlneTia.Data.Processing.Text;

namespace AlneTia.Data.Import.Garvidor
{
	/// <summary>Parser context for Garvidor input</summary>
	internal class AudaParserContext : Processing.Text.ParserContext
	{
        public AudaParserContext(XmlNode config)
            : base(config)
        { }

		protected AudaParserContext()
		{}

        #region Properties

        /// <summary>
        /// Null when the document is not an Garvidor document.
        /// </summary>
        internal AudaDocumentBase AudaDocument
        {
            get { return Document as AudaDocumentBase; }
        }

        /// <summary>
        /// A new producer is created on every access.
        /// </summary>
        public override Processing.Interfaces.IRuleProducer RuleProducer
        {
            get { return new AudaRuleProducer(this); }
        }
		#endregion
	}
}
