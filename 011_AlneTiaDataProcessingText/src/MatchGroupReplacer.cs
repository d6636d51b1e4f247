/*
 * Rebuilds a provider's text with one capture of a named group replaced, using the capture's
 * position relative to the start of the whole match.
 */
using System;
using System.Text;
using AlneTia.Data.Processing.Interfaces;

namespace AlneTia.Data.Processing.Text
{
	internal class MatchGroupReplacer
	{
		private readonly IMatchGroupProvider Provider;

		public MatchGroupReplacer(IMatchGroupProvider provider)
		{
			if (provider == null)
			{
				throw new ArgumentNullException("provider");
			}
			this.Provider = provider;
		}

		public ITextProvider Replace(string replacement, string groupName, int capture)
		{
			System.Text.RegularExpressions.Group group = this.Provider.Match.Groups[groupName];
			if (group == null)
			{
				throw new Exception(string.Format("The group '{0}' is unknown.", groupName));
			}
			// The capture number must be below the group's capture count.
			if (capture >= group.Captures.Count)
			{
				throw new Exception("The capture number is invalid.");
			}
			StringBuilder stringBuilder = new StringBuilder();
			// The offset is taken from the match start because the provider's text begins at the
			// match. Example: a match at index 10 with text "key=val" and capture "val" at index
			// 14 give offset 4. The result is "key=" plus the replacement, plus the empty
			// remainder.
			int offset = group.Captures[capture].Index - this.Provider.Match.Groups[0].Index;
			if (offset != 0)
			{
				stringBuilder.Append(this.Provider.Text.Substring(0, offset));
			}
			stringBuilder.Append(replacement);
			stringBuilder.Append(this.Provider.Text.Substring(offset + group.Captures[capture].Length));
			return new FreeText(stringBuilder.ToString());
		}

		public ITextProvider Replace(ITextProvider replacement, string groupName, int capture)
		{
			return this.Replace(replacement.Text, groupName, capture);
		}
	}
}
