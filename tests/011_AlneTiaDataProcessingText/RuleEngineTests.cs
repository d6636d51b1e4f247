/*
 * Each test wraps a snippet of rule XML in a Rules root and gets a ParserContext for it. The test
 * then asks that context's factory for a normalizer, transformer, validator or parser and runs it
 * on a FreeText. Parsers write their results into the context's Matches dictionary under each
 * rule's insertAs key, and the Behaviors section decides what happens when a key is hit twice.
 */
using System.Xml;
using AlneTia.Data.Processing.Interfaces;
using AlneTia.Data.Processing.Text;
using Xunit;

namespace AlneTia.Tests
{
	public class RuleEngineTests
	{
		/// <summary>
		/// The format attribute on the root and the outer Rules element are the same for every
		/// test, so each test only passes the rules themselves.
		/// </summary>
		static ParserContext Context(string rules)
		{
			XmlDocument xml = new XmlDocument();
			xml.LoadXml("<Rules format=\"Test\">" + rules + "</Rules>");
			return new ParserContext(xml.DocumentElement);
		}

		[Fact]
		public void NormalizeTransformAndValidateProcessors()
		{
			// The nested Replace runs on each hit of the outer Match only: "007" becomes "7" and
			// "012" becomes "12", and the text between hits is left alone.
			ParserContext normalize = Context("<Rule action=\"Match\" pattern=\"[0-9]+\"><Rule action=\"Replace\" pattern=\"^0+\" with=\"\" /></Rule>");
			Assert.Equal("a 7 b 12", normalize.Factory.CreateNormalizer().Normalize(new FreeText("a 007 b 012")).Text);

			// Groups one, two and three are put back in the order three.two.one, joined by dots.
			ParserContext transform = Context("<Rule action=\"Replace\" pattern=\"(\\d+)-(\\d+)-(\\d+)\" with=\"$3.$2.$1\" />");
			Assert.Equal("31.01.2024", transform.Factory.CreateTransformer().Transform(new FreeText("2024-01-31")).Text);

			// The anchors make the pattern cover the whole text, so one letter among five
			// characters makes "12a45" invalid.
			IDocumentValidator validator = Context("<Rule action=\"Match\" pattern=\"^[0-9]{5}$\" />").Factory.CreateValidator();
			Assert.True(validator.Validate(new FreeText("12345")));
			Assert.False(validator.Validate(new FreeText("12a45")));
		}

		[Fact]
		public void EvaluateRuleCompilesItsSource()
		{
			// The C# in the Source comment is compiled and run on each hit. input.Int32 of "21" is
			// 21, so the string "42" is stored under Double.
			ParserContext context = Context("<Rule action=\"Match\" pattern=\"[0-9]+\"><Rule action=\"Evaluate\" insertAs=\"Double\"><Source><!-- return (input.Int32 * 2).ToString() --></Source></Rule></Rule>");
			context.Factory.CreateParser().Parse(new FreeText("x 21 y"));
			Assert.Equal("42", context.Matches["Double"]);
		}

		[Fact]
		public void DuplicateKeysFollowTheirBehavior()
		{
			// Both Match rules apply to every hit. Word uses Append with ", " from IfJoining, so
			// AB, CD and EF are joined. Number uses Replace, so only the last hit, 3, stays.
			ParserContext context = Context(
				"<Rule action=\"Match\" pattern=\"[A-Z]+\" insertAs=\"Word\" /><Rule action=\"Match\" pattern=\"[0-9]+\" insertAs=\"Number\" />" +
				"<Behaviors><IfDuplicateFound for=\"Word\" behavior=\"Append\" /><IfDuplicateFound for=\"Number\" behavior=\"Replace\" />" +
				"<IfJoining name=\"Word\" useDelimiter=\", \" /></Behaviors>");
			context.Factory.CreateParser().Parse(new FreeText("AB 1 CD 2 EF 3"));
			Assert.Equal("AB, CD, EF", context.Matches["Word"]);
			Assert.Equal("3", context.Matches["Number"]);
		}

		[Fact]
		public void ReplaceWithoutReplacementCutsOutHits()
		{
			// Without a with attribute, every hit is removed, so the dashes disappear.
			ParserContext transform = Context("<Rule action=\"Replace\" pattern=\"-\" />");
			Assert.Equal("20240131", transform.Factory.CreateTransformer().Transform(new FreeText("2024-01-31")).Text);
		}

		[Fact]
		public void AccumulateAddsDecimalsToWholeNumber()
		{
			// Accumulate adds the numeric values of duplicate hits: 10 plus 2.5 gives 12.5.
			ParserContext context = Context(
				"<Rule action=\"Match\" pattern=\"[0-9.]+\" insertAs=\"Sum\" />" +
				"<Behaviors><IfDuplicateFound for=\"Sum\" behavior=\"Accumulate\" /></Behaviors>");
			context.Factory.CreateParser().Parse(new FreeText("10 2.5"));
			Assert.Equal("12.5", context.Matches["Sum"]);
		}
	}
}
