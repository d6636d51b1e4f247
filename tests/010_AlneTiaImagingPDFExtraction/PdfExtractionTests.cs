/*
 * Builds a one-page A4 PDF with PdfPig in a temporary file and checks that both PDF extractors
 * refuse to extract text or images when no licence has been loaded. Both extractors are used with
 * their default constructors. xUnit creates a new class instance for each test, so each test
 * writes and later deletes its own file. The older extractor's file-name helper is also checked.
 */
using System;
using System.IO;
using AlneTia.Imaging.PDF.Extraction;
using AlneTia.Imaging.PDF.Extraction.Exceptions;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;
using Xunit;

namespace AlneTia.Tests
{
	public class PdfExtractionTests : IDisposable
	{
		/// <summary>
		/// The GUID in the name keeps parallel or repeated runs from sharing or overwriting one
		/// file.
		/// </summary>
		private readonly string pdf = Path.Combine(Path.GetTempPath(), "PdfExtractionTests-" + Guid.NewGuid().ToString("N") + ".pdf");

		/// <summary>
		/// Gives the extractors a real, readable PDF so that the licence check alone can make them
		/// throw.
		/// </summary>
		public PdfExtractionTests()
		{
			var builder = new PdfDocumentBuilder();
			builder.AddPage(PageSize.A4).AddText("Vehicle valuation", 12, new PdfPoint(25, 700), builder.AddStandard14Font(Standard14Font.Helvetica));
			File.WriteAllBytes(pdf, builder.Build());
		}

		/// <summary>
		/// xUnit calls this after each test, so the temporary PDF is removed even when an assertion
		/// fails.
		/// </summary>
		public void Dispose()
		{
			File.Delete(pdf);
		}

		[Fact]
		public void ExtractDataFromPdf_WithoutLicence_RefusesTextAndImages()
		{
			var extractor = new ExtractDataFromPdf();

			Assert.False(extractor.LicenceOkay);
			// The message must match exactly, and Assert.Throws fails on a derived exception type,
			// so PdfException itself is expected.
			Assert.Equal("The Aspose.pdf licence was not loaded", Assert.Throws<PdfException>(() => extractor.GetText(pdf)).Message);
			Assert.Equal("The Aspose.pdf licence was not loaded", Assert.Throws<PdfException>(() => extractor.GetImagesAsByteArray(pdf, 0, 0)).Message);
		}

		[Fact]
		public void OldExtractDataFromPDF_WithoutLicence_RefusesTextAndImages()
		{
			var extractor = new ExtractDataFromPDF();

			Assert.False(extractor.LicenceOK);
			// The older class throws a plain Exception, and only the word licence in its message
			// is checked.
			Assert.Contains("licence", Assert.Throws<Exception>(() => extractor.GetText(pdf)).Message);
			Assert.Contains("licence", Assert.Throws<Exception>(() => extractor.GetImagesByteArray(pdf)).Message);
		}

		[Fact]
		public void OldExtractDataFromPDF_GetFilename_StripsFolderAndExtension()
		{
			var extractor = new ExtractDataFromPDF();

			Assert.Equal("scan", extractor.GetFilename(@"C:\docs\scan.pdf"));
			// A null path yields an empty string rather than an exception.
			Assert.Equal(string.Empty, extractor.GetFilename(null));
		}
	}
}
