/*
 * Writes sample import files to the temp folder in a chosen code page and runs them through
 * ImportManager with named rule sets. Import returns parser contexts whose Matches hold the values
 * found. An optional list of keys limits a run to those keys, and ImportFromDocument re-parses the
 * document kept in such a preview. TargetCreator then maps matches onto a class by its Import
 * attributes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using AlneTia.Data.Import.Service;
using AlneTia.Data.Processing.Interfaces;
using Xunit;

namespace AlneTia.Tests
{
	public class ImportManagerTests
	{
		/// <summary>
		/// Each Import attribute names the match key copied into the property. The nullable date
		/// and decimal properties show that the string values are converted.
		/// </summary>
		public class Car
		{
			[Import("Manufacturer")] public string Manufacturer { get; set; }
			[Import("FirstRegistrationDate")] public DateTime? FirstRegistrationDate { get; set; }
			[Import("CostOfRepairs")] public decimal? CostOfRepairs { get; set; }
		}

		/// <summary>
		/// The caller owns the returned file and must delete it, which each test does in a finally
		/// block.
		/// </summary>
		static string Write(string extension, string text, Encoding encoding)
		{
			string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + extension);
			File.WriteAllText(file, text, encoding);
			return file;
		}

		/// <summary>
		/// The {0} slot takes the country code line, so one template serves the tests with a padded
		/// code, an unpadded code and no code at all.
		/// </summary>
		const string Dat =
			"DATRKAKT-START\n{0}KAKT_AZ \"2024-0815\"\nKAKT_KZ \"ΑΘ 1234\"\nKAKT_DATUM \"05.06.2024\"\n" +
			"DATRKTVF-START\nKTVF_HST \"Volkswagen\"\nKTVF_PLATZ \"Lim\"\nDATRKTVF-END\n" +
			"DATRKTVI-START\nKTVI_DATEN 0003 abc\nDATRKTVI-END\nDATRKAKT-END\n";

		[Fact]
		public void DatFileIsParsedIntoMatches()
		{
			// The file is written in code page 1253 so that the Greek registration number can only
			// come back intact when it is decoded in that code page.
			string file = Write(".dat", string.Format(Dat, "KAKT_LKZ \"GR \"\n"), Encoding.GetEncoding(1253));
			try
			{
				ImportManager manager = new ImportManager();
				Assert.Contains(".dat", manager.ImportRules["DAT.Germany"].Context.Container.FileExtensions);
				// Only the three listed keys are extracted in this preview run, which is why
				// Manufacturer is expected to be missing.
				IParserContext preview = manager.Import(file, "DAT.Germany", new List<string> { "FileNumber", "RegistrationNumber", "Language" }).Single();
				Assert.Equal("2024-0815", preview.Matches["FileNumber"]);
				Assert.Equal("ΑΘ 1234", preview.Matches["RegistrationNumber"]);
				// The padded value "GR " comes back trimmed.
				Assert.Equal("GR", preview.Matches["Language"]);
				Assert.False(preview.Matches.ContainsKey("Manufacturer"));

				// The preview's document is parsed again with no key list, which yields every
				// field, including the image data.
				IParserContext full = manager.ImportFromDocument(((IDocumentProvider)preview).Document, "DAT.Germany");
				Assert.Equal("Volkswagen", full.Matches["Manufacturer"]);
				// The stored "Lim" arrives as "LI", and the create date arrives as text that
				// parses to a date, so the rule set converts values rather than only copying them.
				Assert.Equal("LI", full.Matches["Platform"]);
				Assert.Equal(new DateTime(2024, 6, 5), DateTime.Parse(full.Matches["CreateDate"], System.Globalization.CultureInfo.InvariantCulture));
				Assert.Equal("abc", Encoding.ASCII.GetString(((IContextMatchesWithImages)full).Images.Single().Image));
			}
			finally { File.Delete(file); }
		}

		[Fact]
		public void DatFileWithoutCountryCodeFails()
		{
			// With the country code line left out, the import throws before any field is read, and
			// its message names the encoding as the cause.
			string file = Write(".dat", string.Format(Dat, ""), Encoding.GetEncoding(1252));
			try
			{
				Exception ex = Assert.ThrowsAny<Exception>(() => new ImportManager().Import(file, "DAT.Germany", null));
				Assert.Contains("Cannot determine encoding", ex.Message);
			}
			finally { File.Delete(file); }
		}

		[Theory]
		[InlineData("D", 1252)]
		[InlineData("GR", 1253)]
		public void DatFileWithUnpaddedCountryCodeIsRead(string land, int codePage)
		{
			// Each country code is paired with the code page its file is written in, and the value
			// is also checked without trailing padding.
			string file = Write(".dat", string.Format(Dat, "KAKT_LKZ \"" + land + "\"\n"), Encoding.GetEncoding(codePage));
			try
			{
				IParserContext preview = new ImportManager().Import(file, "DAT.Germany", new List<string> { "FileNumber", "Language" }).Single();
				Assert.Equal("2024-0815", preview.Matches["FileNumber"]);
				Assert.Equal(land, preview.Matches["Language"]);
			}
			finally { File.Delete(file); }
		}

		[Fact]
		public void DatTableBetweenRowsOfAnotherTableKeepsItsRow()
		{
			// A KTVF table sits between two KTVI tables inside one KAKT table. Its manufacturer
			// must still be found.
			string file = Write(".dat",
				"DATRKAKT-START\nKAKT_LKZ \"D \"\nKAKT_AZ \"2024-0815\"\n" +
				"DATRKTVI-START\nKTVI_DATEN 0003 abc\nDATRKTVI-END\n" +
				"DATRKTVF-START\nKTVF_HST \"Volkswagen\"\nDATRKTVF-END\n" +
				"DATRKTVI-START\nKTVI_DATEN 0003 def\nDATRKTVI-END\nDATRKAKT-END\n", Encoding.GetEncoding(1252));
			try
			{
				IParserContext context = new ImportManager().Import(file, "DAT.Germany", null).Single();
				Assert.Equal("Volkswagen", context.Matches["Manufacturer"]);
			}
			finally { File.Delete(file); }
		}

		[Fact]
		public void GarvidorPrintoutBuildsTarget()
		{
			// Each line starts with a record code followed by a label and a value. The value of
			// Typ keeps its inner space, "Golf VII".
			string file = Write(".txt",
				"FF00001 KALKULATION\r\nNL00002 Kalkulationsnummer  4711\r\nNL00010 Hersteller  VW\r\nNL00011 Typ  Golf VII\r\n" +
				"NL00014 Erstzulassung  15.03.2019\r\nNL00024 Reparaturkosten  1.234,50\r\nLL00099 Ende\r\n", Encoding.GetEncoding(1252));
			try
			{
				IParserContext context = new ImportManager().Import(file, "Garvidor.Germany", null).Single();
				Assert.Equal("4711", context.Matches["CalculationNumber"]);
				Assert.Equal("Golf VII", context.Matches["Type"]);

				// "1.234,50" uses a comma as the decimal separator and becomes 1234.5m.
				Car car = new TargetCreator<Car>().CreateFrom(context);
				Assert.Equal("VW", car.Manufacturer);
				Assert.Equal(new DateTime(2019, 3, 15), car.FirstRegistrationDate);
				Assert.Equal(1234.5m, car.CostOfRepairs);
			}
			finally { File.Delete(file); }
		}
	}
}
