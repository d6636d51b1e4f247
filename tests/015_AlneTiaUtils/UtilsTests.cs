/*
 * Checks three text helpers: string unification with default and with explicit options, the
 * conversion of bracket markup into RTF, and an XML round trip of SerializedSample through a temp
 * file that the finally block deletes.
 */
using System;
using System.IO;
using System.Text;
using AlneTia.Utils;
using Xunit;

namespace AlneTia.Tests
{
	/// <summary>
	/// Public fields of a string, a date and an int array, so the round trip covers escaping, date
	/// precision and arrays.
	/// </summary>
	public class SerializedSample
	{
		public string Name;
		public DateTime Date;
		public int[] Values;
	}

	public class UtilsTests
	{
		[Fact]
		public void StringUnificatorNormalisesText()
		{
			StringUnificator unificator = new StringUnificator();

			// With the defaults, spaces, line breaks and the hyphen all drop out, umlauts expand
			// to two letters, other accents lose their marks and the result is upper-cased. With
			// the three explicit flags, whitespace runs collapse to single spaces and the hyphen
			// stays.
			Assert.Equal("JUERGENLODZ5", unificator.Unificate("  Jürgen   Łódź-5 "));
			Assert.Equal("JUERGEN LODZ-5", unificator.Unificate("  Jürgen \r\n Łódź-5 ", StringUnifications.SPECIAL_SIGN | StringUnifications.CASE | StringUnifications.SPACE));
		}

		[Fact]
		public void CreateRtfTextTurnsMarkupIntoRtf()
		{
			string rtf = TextUtils.CreateRtfText("[B]Hallo[/B]\r\n[RED]rot[/RED] [LINK]www[/LINK]", 10);

			Assert.StartsWith(@"{\rtf1\ansi", rtf);
			// The size argument 10 appears as \fs20, because RTF gives font sizes in half points
			// (10 × 2 = 20).
			Assert.EndsWith(@"\fs20 \b Hallo\b0 \par" + "\r\n" + @"\cf2 rot\cf1  \cf3\ul www\cf1\ulnone }", rtf);
		}

		[Fact]
		public void SerializationWritesAndReadsXmlFile()
		{
			string file = Path.Combine(Path.GetTempPath(), "UtilsTests-" + Guid.NewGuid().ToString("N") + ".xml");
			SerializedSample sample = new SerializedSample { Name = "Prüfung <1>", Date = new DateTime(2024, 3, 5, 10, 30, 0), Values = new[] { 1, 2 } };
			try
			{
				Serialization.SerializeToXmlFile(sample, file, Encoding.UTF8);
				// The angle brackets in Name must be escaped as entities in the file.
				Assert.Contains("<Name>Prüfung &lt;1&gt;</Name>", File.ReadAllText(file, Encoding.UTF8));

				SerializedSample read = Serialization.DeserializeFromXmlFile<SerializedSample>(file, Encoding.UTF8);
				Assert.Equal(sample.Name, read.Name);
				Assert.Equal(sample.Date, read.Date);
				Assert.Equal(sample.Values, read.Values);
			}
			finally
			{
				File.Delete(file);
			}
		}
	}
}
