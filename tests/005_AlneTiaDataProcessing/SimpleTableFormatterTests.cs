/*
 * Checks that SimpleTableFormatter pads each cell to the widest value in its column, after the
 * text for Left and before it for Right. Columns are joined by "|" and rows by "\n". The widths
 * here are 4 and 3, so "ab" becomes "ab  " and "1" becomes "  1".
 */
using System.Collections.Generic;
using AlneTia.Data.Processing.Interfaces;
using AlneTia.Data.Processing.Text;
using Xunit;

namespace AlneTia.Tests
{
	public class SimpleTableFormatterTests
	{
		[Fact]
		public void LeftColumnPadsOnTheRightAndRightColumnOnTheLeft()
		{
			SimpleTable<string> table = new SimpleTable<string>(new List<SimpleColumn> { new SimpleColumn("name", SimpleColumnAlignment.Left), new SimpleColumn("n", SimpleColumnAlignment.Right) });
			table.AddRow("ab", "1");
			table.AddRow("abcd", "123");
			Assert.Equal("ab  |  1\nabcd|123", new SimpleTableFormatter<string>(table, new SimpleTableFormatterOptions(false, "|")).Format());
		}
	}
}
