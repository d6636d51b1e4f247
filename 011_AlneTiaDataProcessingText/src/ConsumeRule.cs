/*
 * Rule that takes one named group from the regular-expression match produced by its parent rule
 * and hands each capture of that group to its child rules through the context. In parsing mode the
 * children only receive the values. In transformation mode, a capture whose child result differs
 * from the original is spliced back into the matched text with MatchGroupReplacer; captures are
 * walked from first to last.
 */
using System;
using System.Diagnostics;
using System.Xml;
using AlneTia.Data.Processing.Interfaces;

namespace AlneTia.Data.Processing.Text
{
	[DebuggerDisplay("Consume group {DesiredGroup}")]
	internal class ConsumeRule : RuleBase, IMatchGroupConsumer
	{
		public string DesiredGroup
		{
			get;
			private set;
		}

		public ConsumeRule(XmlNode node, ParserContext context) : base(node, context)
		{
			// The group name comes from the 'group' attribute, which must be present and
			// non-empty.
			XmlNode xmlNode = node.Attributes["group"];
			if (xmlNode == null || string.IsNullOrEmpty(xmlNode.Value))
			{
				throw new XmlException("The mandatory attribute 'name' is missing.");
			}
			this.DesiredGroup = xmlNode.Value;
		}

		protected ConsumeRule()
		{
		}

		public override object Clone()
		{
			ConsumeRule clone = base.Clone() as ConsumeRule;
			clone.DesiredGroup = this.DesiredGroup;
			return clone;
		}

		/// <summary>
		/// Builds the rule in code; InsertAs is set only when a non-empty name is given, otherwise
		/// the base default stays.
		/// </summary>
		internal ConsumeRule(ParserContext context, string groupName, string insertAs) : base(context)
		{
			this.DesiredGroup = groupName;
			if (!string.IsNullOrEmpty(insertAs))
			{
				this.InsertAs = insertAs;
			}
		}

		internal ConsumeRule(ParserContext context, string groupName) : this(context, groupName, string.Empty)
		{
		}

		public override ITextProvider DoAction(ITextProvider input)
		{
			// Input must come from a match-producing parent, because the group is looked up in its
			// Match.
			IMatchGroupProvider matchGroupProvider = input as IMatchGroupProvider;
			if (matchGroupProvider == null)
			{
				throw new Exception("The parent rule must be a match group provider.");
			}
			System.Text.RegularExpressions.Group group = matchGroupProvider.Match.Groups[this.DesiredGroup];
			// An unmatched or empty group passes the input through unchanged, whatever the
			// strategy.
			if (group == null || string.IsNullOrEmpty(group.Value))
			{
				return input;
			}
			return this.DoAction(matchGroupProvider, 0);
		}

		/// <summary>
		/// Recursive walk over the captures, starting at index capture. Example in transformation
		/// mode: a group has captures "a" and "b", and the child leaves "a" alone but turns "b"
		/// into "B". Capture 0 equals its result, so the walk moves on to capture 1. There "B"
		/// differs, so a new provider with "B" spliced in is returned.
		/// </summary>
		private ITextProvider DoAction(IMatchGroupProvider provider, int capture)
		{
			System.Text.RegularExpressions.Group group = provider.Match.Groups[this.DesiredGroup];
			string value = group.Captures[capture].Value;
			if (string.IsNullOrEmpty(value))
			{
				// Empty captures are skipped in transformation mode; in any other mode the walk
				// stops with empty text.
				if (base.Context.Strategy == ParserStrategy.Transformation)
				{
					if (capture + 1 < group.Captures.Count)
					{
						return this.DoAction(provider, capture + 1);
					}
					return provider;
				}
				return FreeText.Empty;
			}
			ITextProvider textProvider = base.Context.Propagate(this, value);
			switch (base.Context.Strategy)
			{
			case ParserStrategy.Parsing:
			{
				// In parsing mode each capture is propagated, but only the last capture's child
				// result is returned.
				if (capture + 1 >= group.Captures.Count)
				{
					return textProvider;
				}
				return this.DoAction(provider, capture + 1);
			}
			case ParserStrategy.Transformation:
			{
				if (textProvider.Text.Equals(value))
				{
					if (capture + 1 < group.Captures.Count)
					{
						return this.DoAction(provider, capture + 1);
					}
					return provider;
				}
				// Each step builds a new provider over the same Match with the spliced text, and
				// the next capture is applied to that new provider.
				MatchGroupReplacer matchGroupReplacer = new MatchGroupReplacer(provider);
				IMatchGroupProvider provider2 = new MatchGroupProvider(provider.Match, matchGroupReplacer.Replace(textProvider, this.DesiredGroup, capture));
				capture++;
				if (capture < group.Captures.Count)
				{
					return this.DoAction(provider2, capture);
				}
				return provider2;
			}
			default:
				// Any other strategy returns the first capture's original text, not the child's
				// result.
				return new FreeText(value);
			}
		}
	}
}
