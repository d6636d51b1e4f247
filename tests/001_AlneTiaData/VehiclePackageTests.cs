/*
 * Tests vehicle package export and the package factory on files in a private temp folder.
 * CreatePackages builds one package with a vehicle, an image, a bid and a national bid document,
 * whose paths point at files the constructor writes. Export runs an exporter chosen by class name
 * from ExportFactory, and the tests read the written XML or zip back. The factory tests round-trip
 * packages through XML and binary files and lift an old-format XML file to the current version.
 * One test reaches the internal XmlValidator by reflection.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using AlneTia.Data.VehicleData;
using AlneTia.Data.VehicleData.Export;
using AlneTia.Data.VehicleData.Factories;
using AlneTia.Utils.Compression;
using Xunit;

namespace AlneTia.Tests
{
	public class VehiclePackageTests : IDisposable
	{
		/// <summary>
		/// xUnit builds one instance per test, so each test gets its own folder and shares no
		/// files; Dispose removes it.
		/// </summary>
		private readonly string dir = Path.Combine(Path.GetTempPath(), "t001_" + Guid.NewGuid().ToString("N"));

		public VehiclePackageTests()
		{
			Directory.CreateDirectory(Path.Combine(dir, "bids"));
			Directory.CreateDirectory(Path.Combine(dir, "img"));
			Directory.CreateDirectory(Path.Combine(dir, "out"));
			// Package paths are relative to this folder: bids/national.pdf and img/car.jpg must
			// exist for the exporters to copy them.
			File.WriteAllText(Path.Combine(dir, "bids", "national.pdf"), "%PDF");
			File.WriteAllText(Path.Combine(dir, "img", "car.jpg"), "jpg");
		}

		public void Dispose()
		{
			Directory.Delete(dir, true);
		}

		private static VehiclePackages CreatePackages()
		{
			// LocalId 17 reappears in the output names, such as Package_0_17_export.xml, where 0
			// is the package index.
			VehiclePackage package = new VehiclePackage { FileNumber = "2024-0815", LocalId = "17", CreateDate = new DateTime(2024, 5, 1) };
			Vehicle vehicle = new Vehicle { Manufacturer = "Volkswagen", Model = "Golf", Mileage = 123456m, FirstRegistrationDate = new DateTime(2019, 3, 2) };
			vehicle.VehicleImages.Add(new VehicleImage { FileName = "img/car.jpg" });
			package.Vehicles.Add(vehicle);
			VehiclePackageBid bid = new VehiclePackageBid { BidderId = "B1", BidValue = 1500m, Currency = "EUR" };
			bid.BidderAdress.Name1 = "Autohaus";
			package.VehiclePackageBids.Add(bid);
			package.BidDocuments.Add(new NationalBidDocument { Filename = "bids/national.pdf", LocalFileExists = true });
			VehiclePackages packages = new VehiclePackages();
			packages.Add(package);
			return packages;
		}

		private string Export(string exportClass)
		{
			string fileName = Path.Combine(dir, "out", "export.xml");
			// The first option "AIDA" shows up in the copied document name of the SAXIF exports,
			// Package_0_AIDA_17_national.pdf, but not in the CombiPlus one.
			ExportFactory.Create(exportClass).ExportToFile(fileName, CreatePackages(), new DirectoryInfo(dir),
				new string[] { "AIDA", "False", "False", "False", "False", "", "", "", "" }, dir);
			return fileName;
		}

		[Theory]
		[InlineData("ExportAida")]
		[InlineData("ExportMUPS2")]
		public void ExportsSaxifOffer(string exportClass)
		{
			Export(exportClass);

			XmlDocument doc = new XmlDocument();
			doc.Load(Path.Combine(dir, "out", "Package_0_17_export.xml"));
			XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
			ns.AddNamespace("s", "http://www.garvidor.com/saxif");
			XmlNode detail = doc.SelectSingleNode("//s:SalvageOfferDetail", ns);
			Assert.Equal("B1", detail.SelectSingleNode("s:PartnerSender/s:PartnerId", ns).InnerText);
			Assert.Equal("Autohaus", detail.SelectSingleNode("s:PartnerSender/s:Address/s:Name1", ns).InnerText);
			// BidValue 1500m is written without decimals, and OfferCanceled as lower-case false.
			Assert.Equal("1500", detail.SelectSingleNode("s:OfferedAmount/@Amount", ns).Value);
			Assert.Equal("false", detail.SelectSingleNode("s:OfferCanceled", ns).InnerText);
			Assert.True(File.Exists(Path.Combine(dir, "out", "Package_0_AIDA_17_national.pdf")));
		}

		[Theory]
		[InlineData("ExportAida")]
		[InlineData("ExportMUPS2")]
		public void ExportsEverySourceOfTwoPackagesWithTwoBids(string exportClass)
		{
			VehiclePackages packages = CreatePackages();
			// A second copy of the package, also LocalId 17, so the output files differ only by
			// index: Package_0_17_export.xml and Package_1_17_export.xml.
			packages.Add(CreatePackages()[0]);
			packages.ForEach(p => p.VehiclePackageBids.Add(new VehiclePackageBid { BidderId = "B2", BidValue = 900m, Currency = "EUR" }));
			// With the second option "True" and the sixth "att/scan.jpg", each package file
			// carries three Source elements: the copied national PDF in the first two and
			// att/scan.jpg, as given, in the third.
			ExportFactory.Create(exportClass).ExportToFile(Path.Combine(dir, "out", "export.xml"), packages, new DirectoryInfo(dir),
				new string[] { "AIDA", "True", "False", "False", "False", "att/scan.jpg", "", "", "" }, dir);

			for (int i = 0; i < 2; i++)
			{
				XmlDocument doc = new XmlDocument();
				doc.Load(Path.Combine(dir, "out", "Package_" + i + "_17_export.xml"));
				XmlNodeList sources = doc.GetElementsByTagName("Source");
				Assert.Equal(3, sources.Count);
				for (int s = 0; s < 2; s++)
				{
					Assert.Equal(Path.Combine(dir, "out", "Package_" + i + "_AIDA_17_national.pdf"), sources[s].InnerText);
					// In both cases AttType is the upper-cased extension: .pdf gives PDF, .jpg
					// gives JPG.
					Assert.Equal("PDF", ((XmlElement)sources[s]).GetAttribute("AttType"));
				}
				Assert.Equal("att/scan.jpg", sources[2].InnerText);
				Assert.Equal("JPG", ((XmlElement)sources[2]).GetAttribute("AttType"));
			}
		}

		[Fact]
		public void ExportsCombiPlus()
		{
			Export("ExportCombiPlus");

			XmlDocument doc = new XmlDocument();
			doc.Load(Path.Combine(dir, "out", "Package_0_17_export.xml"));
			// CombiPlus writes German element names and copies the PDF without the option prefix.
			Assert.Equal("2024-0815", doc.SelectSingleNode("//Objekt/Aktenzeichen").InnerText);
			Assert.Equal("Volkswagen", doc.SelectSingleNode("//Kfz/Hersteller").InnerText);
			Assert.Equal("1500", doc.SelectSingleNode("//Gebot/Wert/Preis").InnerText);
			Assert.True(File.Exists(Path.Combine(dir, "out", "Package_0_17_national.pdf")));
		}

		[Fact]
		public void ExportsSwapFileZip()
		{
			string fileName = Export("ExportSwapFile");

			string unzipped = Directory.CreateDirectory(Path.Combine(dir, "unzipped")).FullName;
			// The swap file is a zip holding VehiclePackages.xml, Mappings.xml and the image; the
			// mapping ties a stored entry (source) to the package's relative path (destination),
			// here img/car.jpg with its original bytes.
			new Zip().ExtractToFolder(fileName, unzipped, 4096);
			XmlDocument packages = new XmlDocument();
			packages.Load(Path.Combine(unzipped, "VehiclePackages.xml"));
			Assert.Equal("2024-0815", packages.SelectSingleNode("/VehiclePackages/VehiclePackage/FileNumber").InnerText);
			XmlDocument mappings = new XmlDocument();
			mappings.Load(Path.Combine(unzipped, "Mappings.xml"));
			XmlElement mapping = (XmlElement)mappings.SelectSingleNode("/mappings/mapping");
			Assert.Equal("img/car.jpg", mapping.GetAttribute("destination"));
			Assert.Equal("jpg", File.ReadAllText(Path.Combine(unzipped, mapping.GetAttribute("source"))));
		}

		[Fact]
		public void FactoryWritesAndReadsPackages()
		{
			string fileName = Path.Combine(dir, "packages.xml");
			VehiclePackageFactory.SerializeToXmlFile(CreatePackages(), fileName, Encoding.UTF8);
			VehiclePackages read = VehiclePackageFactory.DeserializeFromXmlFile(fileName, Encoding.UTF8);

			VehiclePackage package = read[0];
			// Reading sets Version to CurrentVersion; a file already current is read without
			// writing a packages.old.xml backup, and the unset Power stays null.
			Assert.Equal(VehiclePackage.CurrentVersion, package.Version);
			Assert.Equal("2024-0815", package.FileNumber);
			Assert.Equal(123456m, package.Vehicles[0].Mileage);
			Assert.Equal(new DateTime(2019, 3, 2), package.Vehicles[0].FirstRegistrationDate);
			Assert.Null(package.Vehicles[0].Power);
			Assert.Equal("Autohaus", package.VehiclePackageBids[0].BidderAdress.Name1);
			Assert.IsType<NationalBidDocument>(package.BidDocuments[0]);
			Assert.False(File.Exists(Path.Combine(dir, "packages.old.xml")));

			string binaryFile = Path.Combine(dir, "packages.bin");
			// The binary format round-trips the packages just read from XML.
			VehiclePackageFactory.SerializeToBinaryFile(read, binaryFile);
			Assert.Equal("Golf", VehiclePackageFactory.DeserializeFromBinaryFile(binaryFile)[0].Vehicles[0].Model);
		}

		[Fact]
		public void ReadingAnOldVersionFileLiftsItAndKeepsABackup()
		{
			string fileName = Path.Combine(dir, "old.xml");
			// Old layout: no Version element and a NonErrorStatus element. Reading lifts it to
			// CurrentVersion, keeps FileNumber and the vehicle, and leaves the original text in
			// old.old.xml.
			File.WriteAllText(fileName, "<VehiclePackages><VehiclePackage><NonErrorStatus>true</NonErrorStatus><FileNumber>4711</FileNumber>"
				+ "<Vehicles><Vehicle><Manufacturer>Opel</Manufacturer></Vehicle></Vehicles></VehiclePackage></VehiclePackages>");

			VehiclePackages read = VehiclePackageFactory.DeserializeFromXmlFile(fileName, Encoding.UTF8);

			Assert.Equal(VehiclePackage.CurrentVersion, read[0].Version);
			Assert.Equal("4711", read[0].FileNumber);
			Assert.Equal("Opel", read[0].Vehicles[0].Manufacturer);
			Assert.Contains("NonErrorStatus", File.ReadAllText(Path.Combine(dir, "old.old.xml")));
		}

		[Fact]
		public void XmlValidatorRejectsDocumentNotMatchingSchema()
		{
			string schema = Path.Combine(dir, "package.xsd");
			File.WriteAllText(schema, "<xs:schema xmlns:xs='http://www.w3.org/2001/XMLSchema'><xs:element name='VehiclePackage'><xs:complexType><xs:sequence>"
				+ "<xs:element name='Version' type='xs:int'/></xs:sequence></xs:complexType></xs:element></xs:schema>");
			// XmlValidator is not public, so it is found by name and built through its non-public
			// constructor; its result is compared by enum name.
			Type validatorType = typeof(VehiclePackage).Assembly.GetType("AlneTia.Data.VehicleData.Update.XmlValidator");
			object validator = Activator.CreateInstance(validatorType, true);
			Func<string, string> validate = xml =>
			{
				XmlDocument doc = new XmlDocument();
				doc.LoadXml(xml);
				return validatorType.GetMethod("ValidateXmlDocument").Invoke(validator, new object[] { doc, ValidationType.Schema, schema }).ToString();
			};

			Assert.Equal("Valid", validate("<VehiclePackage><Version>2</Version></VehiclePackage>"));
			// "two" is not an xs:int, so the same document shape fails the schema.
			Assert.Equal("ErrorsExists", validate("<VehiclePackage><Version>two</Version></VehiclePackage>"));
		}
	}
}
