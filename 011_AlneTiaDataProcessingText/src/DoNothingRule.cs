/*
 * Rule that forwards its input unchanged to its child rules through the context; the XML form must
 * carry a name, or construction throws.
 */
using AlneTia.Data.Processing.Interfaces;
using System.Diagnostics;
using System.Xml;

namespace AlneTia.Data.Processing.Text
{
	[DebuggerDisplay("Do nothing ()")]
	internal class DoNothingRule : RuleBase
	{
		public DoNothingRule(XmlNode node, ParserContext context) : base(node, context)
		{
			if (string.IsNullOrEmpty(this.Name))
			{
				throw new XmlException("DoNothing rule must have a name");
			}
		}

		protected DoNothingRule()
		{
		}

		public override ITextProvider DoAction(ITextProvider input)
		{
			return base.Context.Propagate(this, input);
		}
	}
}
