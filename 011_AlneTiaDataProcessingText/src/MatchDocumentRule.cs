/*
 * Rule that ignores its input and passes the whole document stored in the context to its children,
 * so a nested rule can start again from the full text.
 */
using AlneTia.Data.Processing.Interfaces;
using System.Xml;

namespace AlneTia.Data.Processing.Text
{
	internal class MatchDocumentRule : RuleBase
	{
		public MatchDocumentRule(XmlNode node, ParserContext context) : base(node, context)
		{
		}

		protected MatchDocumentRule()
		{
		}

		public override ITextProvider DoAction(ITextProvider input)
		{
			return base.Context.Propagate(this, base.Context.Document);
		}
	}
}
