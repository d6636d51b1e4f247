/*
 * Rule that splits its input by one or more separators and passes one chosen token to its
 * children. Separators come either from 'separators', an escaped string whose every character is a
 * separator, or from 'separator', taken as one whole string. Exactly one of the two must be given.
 * 'token' is a zero-based index; negative values count from the end.
 */
using static AlneTia.Data.Processing.Common.Utils;
using AlneTia.Data.Processing.Interfaces;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml;

namespace AlneTia.Data.Processing.Text
{
	[DebuggerDisplay("Split by {string.Join(\",\", Separators.ToArray())} and take token #{Token}")]
	internal class ExtractRule : RuleBase
	{
		private List<string> Separators
		{
			get;
			set;
		}

		private int Token
		{
			get;
			set;
		}

		protected ExtractRule()
		{
		}

		public ExtractRule(XmlNode node, ParserContext context) : base(node, context)
		{
			this.Separators = new List<string>();
			XmlNode separatorsAttr = node.Attributes["separators"];
			XmlNode separatorAttr = node.Attributes["separator"];
			// An exclusive-or check: having both attributes, or neither, is rejected.
			if (!((separatorsAttr != null) ^ (separatorAttr != null)))
			{
				throw new XmlException("Either 'separators' or 'separator' must be specified");
			}
			if (separatorsAttr != null)
			{
				if (string.IsNullOrEmpty(separatorsAttr.Value))
				{
					throw new XmlException("The array of separators is empty");
				}
				char[] array = Common.Utils.Text.Unescape(separatorsAttr.Value).ToCharArray();
				for (int i = 0; i < array.Length; i++)
				{
					char value = array[i];
					this.Separators.Add(char.ToString(value));
				}
			}
			if (separatorAttr != null)
			{
				if (string.IsNullOrEmpty(separatorAttr.Value))
				{
					throw new XmlException("The separator value cannot be an empty string");
				}
				this.Separators.Add(separatorAttr.Value);
			}
			// 'token' is required; a missing attribute or a non-integer value throws here.
			this.Token = int.Parse(node.Attributes["token"].Value);
		}

		public override ITextProvider DoAction(ITextProvider input)
		{
			// Empty tokens are removed, so "a,,b" split by "," gives two tokens.
			string[] tokens = input.Text.Split(this.Separators.ToArray(), StringSplitOptions.RemoveEmptyEntries);
			if (tokens.Length < this.Token)
			{
				return FreeText.Empty;
			}
			// Example: tokens "a", "b", "c" with token -1 give index 2, so "c" is passed on; with
			// token 3, index 3 is out of range, so the result is empty text.
			int index = (0 <= this.Token) ? this.Token : (tokens.Length + this.Token);
			if (index >= 0 && tokens.Length > index)
			{
				return base.Context.Propagate(this, tokens[index]);
			}
			return FreeText.Empty;
		}

		public override object Clone()
		{
			ExtractRule clone = base.Clone() as ExtractRule;
			// The separator list is copied, so clones do not share it.
			clone.Separators = new List<string>(this.Separators);
			clone.Token = this.Token;
			return clone;
		}
	}
}
