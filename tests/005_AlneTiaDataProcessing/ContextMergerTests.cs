/*
 * Checks ContextMerger.MergeBatch in two ways. With LeftWins, three single-key contexts must merge
 * into one set that holds all three keys, and the first input must keep its own value. When two
 * inputs share a key, the conflict is settled by whatever behavior this merger's InquireBehavior
 * handler hands back.
 */
using System.Collections.Generic;
using AlneTia.Data.Processing.Interfaces;
using Xunit;

namespace AlneTia.Tests
{
	public class ContextMergerTests
	{
		/// <summary>
		/// Wraps a single key and value in a ContextMatches, so each input holds exactly one match.
		/// </summary>
		static IContextMatches Context(string key, string value)
		{
			return new ContextMatches(new Dictionary<string, string> { { key, value } });
		}

		[Fact]
		public void MergeBatchOfThreeLeavesCallersArrayAsItWas()
		{
			IContextMatches[] contexts = { Context("a", "1"), Context("b", "2"), Context("c", "3") };
			IContextMatches merged = new ContextMerger(MergeBehavior.LeftWins).MergeBatch(contexts);
			Assert.Equal(3, merged.Matches.Count);
			// The caller's first context must still map "a" to "1" after the merge.
			Assert.Equal("1", contexts[0].Matches["a"]);
		}

		[Fact]
		public void MergeBatchAsksThisMergersInquireBehaviorOnConflict()
		{
			ContextMerger merger = ContextMerger.Default;
			// The handler keeps the key but swaps the behavior to RightWins. With "1" and then "2"
			// for key "a", the later value is expected to win.
			merger.InquireBehavior += (sender, e) => e.Value = new KeyMergeBehavior(e.Value.Key, MergeBehavior.RightWins);
			IContextMatches merged = merger.MergeBatch(new List<IContextMatches> { Context("a", "1"), Context("a", "2") });
			Assert.Equal("2", merged.Matches["a"]);
		}
	}
}
