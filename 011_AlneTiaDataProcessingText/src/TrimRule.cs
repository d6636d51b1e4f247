/*
 * Strips a configured set of characters from both ends of the input text and passes a non-empty
 * result on through Context.Propagate.
 */
using System.Xml;
using System.Diagnostics;
using AlneTia.Data.Processing.Interfaces;
using utils = AlneTia.Data.Processing.Common.Utils;
using System.Text;

namespace AlneTia.Data.Processing.Text
{
	[DebuggerDisplay("Trim {_debug,nq}")]
	internal class TrimRule : RuleBase
	{
		public TrimRule(XmlNode node, ParserContext context) : base(node, context)
		{
			XmlNode charsAttr = node.Attributes["characters"];

			// The 'characters' attribute is required and must be non-empty; its value goes through
			// utils.Text.Unescape before it is split into characters.
			if (charsAttr != null)
			{
				if (!string.IsNullOrEmpty(charsAttr.Value))
                    // do unescaping
                    Characters = utils.Text.Unescape(charsAttr.Value).ToCharArray();
				else
					throw new XmlException("The specified character array is empty");	
			}
			else
				throw new XmlException("The attribute 'characters' must be specified");
		}

		protected TrimRule()
		{
		}

		private char[] Characters
		{
			get;
			set;
		}

		public override ITextProvider DoAction(ITextProvider input)
		{
			// Example: characters " -" on "--ab- " gives "ab". Characters inside the text stay. A
			// text made only of these characters returns FreeText.Empty.
			var trimmed = input.Text.Trim(Characters);
			
			return string.IsNullOrEmpty(trimmed) ? FreeText.Empty : Context.Propagate(this, new FreeText(trimmed));
		}

		public override object Clone()
		{
			var trimRule = base.Clone() as TrimRule;
			// The copy shares the same array instance.
			trimRule.Characters = Characters;
			return trimRule;
		}

		/// <summary>
		/// Feeds DebuggerDisplay, listing each character quoted and escaped, separated by ", ".
		/// </summary>
		private string _debug
		{
			get
			{
				 StringBuilder chars_b = new StringBuilder();
				foreach (char c in Characters)
	            {
                    chars_b.AppendFormat
						( "{0}'{1}'", chars_b.Length != 0 ? ", " : string.Empty
						, utils.Text.Escape(new string(c, 1)));
	            }
				return chars_b.ToString();
			}
		}
	}
}
