/*
 * Text provider that also carries a regular-expression match. Its text is the matched value unless
 * other text is given, which lets replaced text travel with the original Match so group positions
 * can still be read.
 */
using System.Text.RegularExpressions;
using AlneTia.Data.Processing.Interfaces;

namespace AlneTia.Data.Processing.Text
{
	internal class MatchGroupProvider : IMatchGroupProvider, ITextProvider
	{
		public Match Match
		{
			get;
			private set;
		}

		public string Text
		{
			get;
			private set;
		}

		public MatchGroupProvider(Match match)
		{
			this.Match = match;
			this.Text = match.Value;
		}

		public MatchGroupProvider(Match match, ITextProvider text) : this(match)
		{
			this.Text = text.Text;
		}
	}
}
