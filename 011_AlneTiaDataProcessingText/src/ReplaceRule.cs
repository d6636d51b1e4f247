/*
 * Replaces the matches of the inherited regular expression in the input text, then hands the
 * result on through Context.Propagate. Each match is replaced either by an unescaped replacement
 * pattern or by a run of one fill character as long as the match. With neither set, matches are
 * cut out. A rule can be built from an XML node, where 'with' and 'withChar' exclude each other,
 * or from an argument array whose second element is the replacement string.
 */
using System;
using System.Text.RegularExpressions;
using System.Xml;
using AlneTia.Data.Processing.Interfaces;
using utils = AlneTia.Data.Processing.Common.Utils;

namespace AlneTia.Data.Processing.Text
{
	internal class ReplaceRule : RegexpRule
	{
		public ReplaceRule(XmlNode node, ParserContext context) : base(node, context)
		{
			XmlNode withCharAttr = node.Attributes["withChar"];
			XmlNode withAttr = node.Attributes["with"];
			
			if (withCharAttr != null && withAttr != null)
				throw new XmlException("Ambiguous rule declaration: both 'with' and 'withChar' attributes are specified.");
			
			if (withCharAttr != null)
			{
				// Exactly one character is accepted, e.g. withChar="*"; an empty or longer value
				// throws.
				if (string.IsNullOrEmpty(withCharAttr.Value) || 1 != withCharAttr.Value.Length)
					throw new XmlException("The declaration of replacement character is not valid.");
	
				Character = withCharAttr.Value[0];
			}

			withAttr = node.Attributes["with"];
			if (withAttr != null)
			{
				ReplacementPattern = utils.Text.Unescape(withAttr.Value);
			}
		}

		public ReplaceRule(object[] arguments, ParserContext context) : base(arguments, context)
		{
			const string msg = "The second argument must be a replacement string.";
			if (arguments.Length < 2)
				throw new ArgumentException(msg);

			var replacement = arguments[1] as string;
			if (replacement == null)
				throw new ArgumentException(msg);
			
			ReplacementPattern = utils.Text.Unescape(replacement);
		}

		/// <summary>
		/// Needed by RuleBase.Clone, which creates the copy through Activator.CreateInstance with
		/// nonPublic set and fills the fields afterwards.
		/// </summary>
		protected ReplaceRule()
		{
		}

		private string ReplacementPattern
		{
			get;
			set;
		}

		private char Character
		{
			get;
			set;
		}

		public override ITextProvider DoAction(ITextProvider input)
		{
			string replaced;
			// A Character of zero means 'withChar' was not given, so the pattern branch is used.
			if (Character != 0)
				replaced = Regex.Replace(input.Text, matchEvaluator, Hits);
			else
				replaced = Regex.Replace(input.Text, ReplacementPattern ?? string.Empty, Hits);

			// An empty result stops here with FreeText.Empty instead of going to
			// Context.Propagate.
			return string.IsNullOrEmpty(replaced) ? FreeText.Empty : Context.Propagate(this, replaced);
		}

		private string matchEvaluator(Match match)
		{
			return new string(Character, match.Value.Length);
		}

		public override object Clone()
		{
			var replaceRule = base.Clone() as ReplaceRule;
			replaceRule.Character = Character;
			replaceRule.ReplacementPattern = ReplacementPattern;
			return replaceRule;
		}

		public override string ToString()
		{
			// Hits of -1 means no limit, so no count is shown.
			var hitsStr = (-1 != Hits) ? string.Format(" {0} time(s)", Hits) : string.Empty;
			if (string.IsNullOrEmpty(ReplacementPattern) && (Character == 0))
			{
				return string.Format("Cut out '{0}'{1}", Regex.ToString(), hitsStr);
			}
			else if (!string.IsNullOrEmpty(ReplacementPattern))
			{
				return string.Format("Replace '{0}' with '{1}'{2}", Regex.ToString(), utils.Text.Escape(ReplacementPattern), hitsStr);
			}
			else
			{
				return string.Format("Replace '{0}' with char '{1}'{2}", Regex.ToString(), utils.Text.Escape(new string(Character, 1)), hitsStr);
			}
		}
	}
}
