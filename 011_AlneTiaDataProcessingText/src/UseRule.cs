/*
 * Ignores its input and passes on the value stored in Context.Matches under the name from the
 * 'match' attribute. It returns FreeText.Empty when no such entry exists.
 */
using System.Xml;
using System.Diagnostics;
using AlneTia.Data.Processing.Interfaces;

namespace AlneTia.Data.Processing.Text
{
	[DebuggerDisplay("Use the value of {Match}")]
	internal class UseRule : RuleBase
	{
		public UseRule(XmlNode node, ParserContext context) : base(node, context)
		{
			XmlNode matchAttr = node.Attributes["match"];
			if (matchAttr == null)
				throw new XmlException("Mandatory attribute 'match' is missing.");

			Match = matchAttr.Value;
		}

		protected UseRule()
		{
		}

		public override object Clone()
		{
			var useRule = base.Clone() as UseRule;
			useRule.Match = Match;
			return useRule;
		}

		private string Match
		{
			get;
			set;
		}

		public override ITextProvider DoAction(ITextProvider input)
		{
			// The input is never read, so the result depends only on matches recorded earlier in
			// the context.
			if (Context.Matches.ContainsKey(Match))
				return Context.Propagate(this, new FreeText(Context.Matches[Match]));

			return FreeText.Empty;
		}
	}
}
