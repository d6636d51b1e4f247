/*
 * Tests LayoutMatcher on a one-line layout built by Matcher. Word i sits at x = 20·i and is 15
 * wide and 10 high, so Audi, Audi, A4 start at 0, 20 and 40.
 */
using System.Collections.Generic;
using System.Drawing;
using AlneTia.Data.Processing.Interfaces;
using AlneTia.Data.Processing.Text;
using AlneTia.Data.Processing.Text.Layout;
using Xunit;

namespace AlneTia.Tests
{
	public class LayoutMatcherTests
	{
		static LayoutMatcher<FreeText> Matcher(params string[] words)
		{
			Layout<FreeText> layout = new Layout<FreeText>(YAxisOrder.Ascending);
			for (int i = 0; i < words.Length; i++)
			{
				layout.Add(new LayoutItem<FreeText>(new FreeText(words[i]), new RectangleF(20 * i, 0, 15, 10), 1));
			}
			return new LayoutMatcher<FreeText>(layout);
		}

		[Fact]
		public void WordsFindRunAfterRepeatedFirstWordAndSpacesFindNothing()
		{
			// The run "Audi A4" is found once, starting at the second Audi at x = 20.
			var matches = new List<IList<ILayoutItem<FreeText>>>(Matcher("Audi", "Audi", "A4").Match(new SearchPattern("Audi A4", MatchingStrategy.Words, false)));
			Assert.Single(matches);
			Assert.Equal(20f, matches[0][0].Bounds.Left);

			// A pattern of only spaces holds no words and gives no match.
			Assert.Empty(Matcher("Audi").Match(new SearchPattern("  ", MatchingStrategy.TypingFriendly, false)));
		}
	}
}
