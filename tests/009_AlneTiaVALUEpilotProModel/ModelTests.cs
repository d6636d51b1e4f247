/*
 * Exercises the model layer against the file system and a local HTTP stub. It covers FileService
 * configuration round trips and import reading from XML, INI and TXT, archiving a request and
 * reading it back, and WebserviceHelper and VinServiceHelper against ModelTestServer. It also
 * covers equipment parsing, fuzzy search and manufacturer lookup. ModelTestServer runs a
 * background loop that passes each request's method, path and body to a test function, then writes
 * that function's status and text back as UTF-8 XML. The static constructor sets XDG_CONFIG_HOME
 * once for the process, and each test instance creates its own temporary folder and deletes it in
 * Dispose.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;
using AlneTia.Net.Utils;
using AlneTia.VALUEpilot.Pro.Model;
using AlneTia.VALUEpilot.Pro.Model.EquipmentParser;
using Xunit;

namespace AlneTia.Tests
{
	/// <summary>
	/// HTTP endpoint on 127.0.0.1: hands each request (method, path, body) to the test's answer function.
	/// </summary>
	public sealed class ModelTestServer : IDisposable
	{
		private readonly HttpListener listener = new HttpListener();
		/// <summary>
		/// The arguments are the HTTP method, the absolute URL path and the request body. The
		/// result carries the status code as Key and the response text as Value.
		/// </summary>
		private readonly Func<string, string, string, KeyValuePair<int, string>> answer;
		public readonly string Url;

		public ModelTestServer(Func<string, string, string, KeyValuePair<int, string>> answer)
		{
			this.answer = answer;
			int port = LoopbackPort.Free();
			this.Url = "http://127.0.0.1:" + port;
			// HttpListener only accepts prefixes that end in "/".
			this.listener.Prefixes.Add(this.Url + "/");
			this.listener.Start();
			// Background, so a Serve loop still blocked in GetContext does not keep the test
			// process alive.
			new Thread(this.Serve) { IsBackground = true }.Start();
		}

		private void Serve()
		{
			while (this.listener.IsListening)
			{
				HttpListenerContext context;
				try { context = this.listener.GetContext(); }
				catch (Exception) { return; }
				// The whole body is read before the answer function runs, so it always receives
				// complete XML text.
				string body = new StreamReader(context.Request.InputStream).ReadToEnd();
				KeyValuePair<int, string> reply = this.answer(context.Request.HttpMethod, context.Request.Url.AbsolutePath, body);
				byte[] bytes = Encoding.UTF8.GetBytes(reply.Value);
				// Status and content type are set before the body is written, because the response
				// headers go out with the first write.
				context.Response.StatusCode = reply.Key;
				context.Response.ContentType = "text/xml; charset=utf-8";
				context.Response.OutputStream.Write(bytes, 0, bytes.Length);
				// Closing the response ends it, so the client's read finishes.
				context.Response.Close();
			}
		}

		public void Dispose()
		{
			this.listener.Close();
		}
	}

	public class ModelTests : IDisposable
	{
		private const string Ns = "http://webservices.alnetia.de/";
		private readonly string temp = Path.Combine(Path.GetTempPath(), "model-tests-" + Guid.NewGuid().ToString("N"));

		/// <summary>
		/// Runs once before any test in the class. The environment variable is process-wide, so
		/// every FileService here sees the same application data folder.
		/// </summary>
		static ModelTests()
		{
			// FileService and the equipment catalogue use the application data folder: keep it in the temp folder.
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Path.GetTempPath(), "model-tests-appdata"));
		}

		public ModelTests()
		{
			Directory.CreateDirectory(this.temp);
		}

		public void Dispose()
		{
			Directory.Delete(this.temp, true);
		}

		/// <summary>
		/// The user ID set here is what the import test later sees replaced. Each call builds a
		/// fresh configuration, so changes do not leak between calls.
		/// </summary>
		private static ConfigurationInfo CreateConfiguration()
		{
			ConfigurationInfo configuration = new ConfigurationInfo();
			configuration.UserInfo.UserID = "12345678";
			configuration.UserInfo.UserPassword = "secret";
			configuration.ProxyInfo.UseDefaultProxy = true;
			return configuration;
		}

		private static InputInfo CreateInput(string vehicleType, string manufacturer)
		{
			// The vehicle type and manufacturer vary per call, and the rest is fixed. The cost
			// parts are 100, 200 and 300 with a total of 600 in EUR. The last list supplies the
			// two body names that the LKW request must carry.
			VehicleInfo vehicle = new VehicleInfo(vehicleType, manufacturer, "Golf", "Highline", "Diesel", "Schaltgetriebe", "Limousine",
				new DateTime(2018, 5, 1), 60000, "km", 5, 110, "kW", 1968, "ccm", "schwarz", "DE", "10115", "Klimaautomatik",
				null, null, "Frontantrieb", new CostInfo(100m, 200m, 300m, 600m, "EUR"), true, new List<string> { "Kipper", "Pritsche" });
			// The file number given here appears in the archive file name checked later.
			return new InputInfo(false, null, 100, false, "AZ-4711", null, vehicle, false, null, false, null);
		}

		[Fact]
		public void FileServiceSavesAndLoadsConfiguration()
		{
			FileService fileService = new FileService(Path.Combine(this.temp, "program.exe"));
			// The configuration tests call InitLog before saving and loading, while the import
			// tests skip it.
			fileService.InitLog();
			ConfigurationInfo configuration = CreateConfiguration();
			configuration.FolderInfo.ArchiveFolder = this.temp;

			fileService.SaveConfiguration(configuration, null);
			ConfigurationInfo loaded = fileService.LoadConfiguration();

			Assert.Equal("12345678", loaded.UserInfo.UserID);
			Assert.Equal(this.temp, loaded.FolderInfo.ArchiveFolder);
		}

		[Fact]
		public void FileServiceKeepsTrueAndFalseInsideTextsOfTheConfiguration()
		{
			FileService fileService = new FileService(Path.Combine(this.temp, "program.exe"));
			fileService.InitLog();
			ConfigurationInfo configuration = CreateConfiguration();
			configuration.UserInfo.UserPassword = "TrueFalse1";
			configuration.FolderInfo.ArchiveFolder = Path.Combine(this.temp, "FalseStart");
			fileService.SaveConfiguration(configuration, null);
			// Locates the settings file written by SaveConfiguration under the redirected
			// application data folder.
			string userFile = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"AlneTia\VALUEpilot.pro"), "DefaultSettings.xml");
			// Only whole element texts ">true<" and ">false<" are rewritten to capitalised forms.
			// Loading must accept these, yet leave the password and folder values, which merely
			// contain those words, unchanged.
			File.WriteAllText(userFile, File.ReadAllText(userFile).Replace(">true<", ">True<").Replace(">false<", ">False<"));

			ConfigurationInfo loaded = fileService.LoadConfiguration();

			Assert.Equal("TrueFalse1", loaded.UserInfo.UserPassword);
			Assert.Equal(Path.Combine(this.temp, "FalseStart"), loaded.FolderInfo.ArchiveFolder);
			Assert.True(loaded.ProxyInfo.UseDefaultProxy);
		}

		[Fact]
		public void FileServiceReadsImportFilesOfEachKind()
		{
			FileService fileService = new FileService(Path.Combine(this.temp, "program.exe"));
			string xml = Path.Combine(this.temp, "import.xml");
			// Mileage and power carry explicit Unit attributes here. The later test omits them.
			File.WriteAllText(xml, "<Corridor><FileNumber>AZ-1</FileNumber><Radius>50</Radius><Vehicle><VehicleType>PKW</VehicleType>" +
				"<Manufacturer>Audi</Manufacturer><Type>A4</Type><Mileage Unit=\"km\">45000</Mileage><Power Unit=\"kW\">140</Power></Vehicle></Corridor>");
			string ini = Path.Combine(this.temp, "import.ini");
			// Plain key=value lines with the program's own key names. TeilnehmerNr is expected to
			// land in the passed configuration's UserID.
			File.WriteAllText(ini, "GutachtenNr=AZ-2\nFahrzeugart=LKW\nHersteller=Iveco\nKmStand=120000\nTeilnehmerNr=87654321\n");
			string txt = Path.Combine(this.temp, "import.txt");
			// Same content under a .txt extension, so both extensions must be parsed as key-value
			// files.
			File.Copy(ini, txt);
			ConfigurationInfo configuration = CreateConfiguration();

			InputInfo fromXml = fileService.ReadImportFile(configuration, xml);
			InputInfo fromTxt = fileService.ReadImportFile(configuration, txt);
			InputInfo fromIni = fileService.ReadImportFile(configuration, ini);

			Assert.Equal("AZ-1", fromXml.Filenumber);
			Assert.Equal(50, fromXml.MaximumRegionalSearchRadius);
			Assert.Equal("Audi", fromXml.VehicleInfo.Manufacturer);
			Assert.Equal(45000, fromXml.VehicleInfo.Mileage);
			foreach (InputInfo fromKeyValues in new[] { fromTxt, fromIni })
			{
				Assert.Equal("AZ-2", fromKeyValues.Filenumber);
				Assert.Equal("Iveco", fromKeyValues.VehicleInfo.Manufacturer);
				Assert.Equal(120000, fromKeyValues.VehicleInfo.Mileage);
			}
			// ReadImportFile writes into the configuration it is given: the user ID changes from
			// 12345678 to 87654321.
			Assert.Equal("87654321", configuration.UserInfo.UserID);
		}

		[Fact]
		public void FileServiceReadsAnXmlImportWithoutUnitsAndCurrency()
		{
			FileService fileService = new FileService(Path.Combine(this.temp, "program.exe"));
			string xml = Path.Combine(this.temp, "import.xml");
			// With no Unit or Currency attributes, the reader is expected to fall back to km, kW
			// and EUR.
			File.WriteAllText(xml, "<Corridor><Vehicle><VehicleType>PKW</VehicleType><Mileage>45000</Mileage><Power>140</Power>" +
				"<Costs><Wage>100</Wage></Costs></Vehicle></Corridor>");

			InputInfo fromXml = fileService.ReadImportFile(CreateConfiguration(), xml);

			Assert.Equal(45000, fromXml.VehicleInfo.Mileage);
			Assert.Equal("km", fromXml.VehicleInfo.MileageUnit);
			Assert.Equal("kW", fromXml.VehicleInfo.PowerUnit);
			Assert.Equal("EUR", fromXml.VehicleInfo.CostInfo.Currency);
		}

		[Fact]
		public void ArchivedRequestOpensAgain()
		{
			FileService fileService = new FileService(Path.Combine(this.temp, "program.exe"));

			fileService.ArchiveRequest(CreateInput("PKW", "VW"), "de-DE", this.temp);

			// Assert.Single demands exactly one match. The name is manufacturer, model and file
			// number, followed by a varying part.
			string archive = Assert.Single(Directory.GetFiles(this.temp, "VW_Golf_AZ-4711_*.xml"));
			// The archive is read back through the import path, so it must be in the XML import
			// format.
			InputInfo reopened = fileService.ReadImportFile(CreateConfiguration(), archive);
			Assert.Equal("PKW", reopened.VehicleInfo.VehicleType);
			Assert.Equal(60000, reopened.VehicleInfo.Mileage);
			Assert.Equal(new DateTime(2018, 5, 1), reopened.VehicleInfo.FirstRegistration);
			Assert.Equal(300m, reopened.VehicleInfo.CostInfo.SpareParts);
		}

		/// <summary>
		/// Answers the valuation calls in the v02 shape; a vehicle of make "FAIL" gets an error status.
		/// </summary>
		private static KeyValuePair<int, string> AnswerValuation(string body, List<XmlDocument> requests)
		{
			XmlDocument request = new XmlDocument();
			request.LoadXml(body);
			requests.Add(request);
			// Walks Envelope, then Body, then the method element, whose local name decides the
			// response element names.
			XmlElement method = (XmlElement)request.DocumentElement.FirstChild.FirstChild;
			// local-name() matches the element without regard to its namespace prefix.
			string manufacturer = method.SelectSingleNode("//*[local-name()='Vehicle']/*[local-name()='Manufacturer']").InnerText;
			string result = manufacturer == "FAIL"
				? "<Header><Status Code=\"-1\"><Errors><Error Text=\"Unknown vehicle\" /></Errors><Warnings /></Status></Header>"
				: "<Header><Status Code=\"0\"><Errors /><Warnings /></Status></Header>" +
				"<ReplacementValue Currency=\"EUR\">12500</ReplacementValue><ReplacementValueCorridor>" +
				"<Minimum Currency=\"EUR\">11000</Minimum><Maximum Currency=\"EUR\">14000</Maximum><Document Url=\"http://127.0.0.1/report.pdf\" />" +
				"<MarketAnalysis><MarketVehicles><MarketVehicle><Manufacturer>" + manufacturer + "</Manufacturer><Model>Golf</Model>" +
				"<EnginePower Unit=\"kW\">110</EnginePower><Mileage Unit=\"km\">58000</Mileage><MarketPlace><AdvertisementUrl>https://ads.example/1</AdvertisementUrl></MarketPlace>" +
				"<DealerType>Dealer</DealerType><Price Currency=\"EUR\">12900</Price><Address><Name>Autohaus</Name><PostCode>10115</PostCode></Address>" +
				"</MarketVehicle></MarketVehicles></MarketAnalysis></ReplacementValueCorridor>";
			// The result is wrapped as MethodResponse and MethodResult in the service namespace.
			// HTTP 200 is returned even for the error status, so errors travel only inside the
			// XML.
			return new KeyValuePair<int, string>(200, "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><" +
				method.LocalName + "Response xmlns=\"" + Ns + "\"><" + method.LocalName + "Result>" + result + "</" + method.LocalName +
				"Result></" + method.LocalName + "Response></soap:Body></soap:Envelope>");
		}

		[Fact]
		public void WebserviceHelperSendsPkwAndLkwRequestsAndMapsAnswersAndErrors()
		{
			// The sending part is a static method, so the delegate run in the other domain carries
			// no test instance with it.
			ProgramDomain.Run(SendPkwAndLkwRequests);
		}

		private static void SendPkwAndLkwRequests()
		{
			List<XmlDocument> requests = new List<XmlDocument>();
			// Requests are appended by the server thread. The three calls below run one after
			// another, so index 0 is the PKW call and index 1 the LKW call.
			using (ModelTestServer server = new ModelTestServer((method, path, body) => AnswerValuation(body, requests)))
			{
				WebserviceHelper helper = new WebserviceHelper(new WebserviceClient(server.Url + "/Service.asmx"));
				CultureInfo german = CultureInfo.GetCultureInfo("de-DE");

				ResponseInfo pkw = helper.GetReplacementValueCorridor(CreateConfiguration(), CreateInput("PKW", "VW"), german, german);
				ResponseInfo lkw = helper.GetReplacementValueCorridor(CreateConfiguration(), CreateInput("LKW", "Iveco"), german, german);
				ResponseInfo failed = helper.GetReplacementValueCorridor(CreateConfiguration(), CreateInput("PKW", "FAIL"), german, german);

				Assert.Equal("GetValuePilot", requests[0].DocumentElement.FirstChild.FirstChild.LocalName);
				// The LKW input must switch to the GetValuePilotForLcv call and send its body
				// names as a Bodys string list.
				Assert.Equal("GetValuePilotForLcv", requests[1].DocumentElement.FirstChild.FirstChild.LocalName);
				Assert.Contains("<Bodys><string>Kipper</string><string>Pritsche</string></Bodys>", requests[1].OuterXml);
				foreach (ResponseInfo response in new[] { pkw, lkw })
				{
					Assert.False(response.HasErrors);
					Assert.Equal(12500m, response.Forecast.ReplacementValue.Amount);
					// The stub sends the report address over http, but the mapped response is
					// expected to carry it with an https scheme.
					Assert.Equal("https://127.0.0.1/report.pdf", response.DocumentUrl);
					Assert.Equal("https://ads.example/1", response.VehicleList.Rows[0]["URL"]);
				}
				Assert.Equal("VW", pkw.VehicleList.Rows[0]["Manufacturer"]);
				Assert.Equal("Iveco", lkw.VehicleList.Rows[0]["Manufacturer"]);
				// The error text from the status goes into ErrorList, and no forecast is built.
				Assert.Equal(new[] { "Unknown vehicle" }, failed.ErrorList);
				Assert.Null(failed.Forecast);
			}
		}

		[Fact]
		public void VinServiceHelperReadsReportAndNotFound()
		{
			// Only the one known VIN path gets a report, and any other path gets 404.
			Func<string, string, string, KeyValuePair<int, string>> answer = (method, path, body) => path == "/Identify/WVWZZZ1KZ8W000001"
				? new KeyValuePair<int, string>(200, "<VinReport><Vehicle><Type>PKW</Type><CountryCode>DE</CountryCode><IsValidForGermany>true</IsValidForGermany>" +
					"<ModelVersion><Manufacturer><Name>Volkswagen</Name></Manufacturer><Model><Name>Golf</Name></Model><NumberOfDoors>5</NumberOfDoors>" +
					"<Engine><Type>Diesel</Type><Power><Value>103</Value><Unit>kW</Unit></Power></Engine></ModelVersion></Vehicle></VinReport>")
				: new KeyValuePair<int, string>(404, "<Error />");
			using (ModelTestServer server = new ModelTestServer(answer))
			{
				VinServiceHelper helper = new VinServiceHelper(CreateConfiguration(), server.Url);

				VehicleInfo vehicle = helper.GetVehicleDataFromVinService("WVWZZZ1KZ8W000001");

				Assert.Equal("PKW", vehicle.VehicleType);
				Assert.Equal("Volkswagen", vehicle.Manufacturer);
				Assert.Equal("Golf", vehicle.Type);
				Assert.Equal(103, vehicle.Power);
				Assert.True(vehicle.IsValidForGermany);
				// A 404 must yield null rather than an exception.
				Assert.Null(helper.GetVehicleDataFromVinService("UNKNOWN"));
			}
		}

		[Fact]
		public void EquipmentParserFindsFeatures()
		{
			Equipment equipment = new Equipment("Klimaautomatik, Navigationssystem, Ledersitze, Standheizung, Tiptronic", CultureInfo.GetCultureInfo("de-DE"));

			// Five listed features give five ids. They are sorted because the order of Items is
			// not part of the check.
			Assert.Equal(new[] { "AGE", "KLA", "LED", "NAV", "STH" }, equipment.Items.Select(item => item.Id).OrderBy(id => id));
			// Empty text gives no items.
			Assert.Empty(new Equipment("", CultureInfo.GetCultureInfo("de-DE")).Items);
		}

		[Fact]
		public void FuzzySearchFindsAShortPatternThatMayBeWhollyMistyped()
		{
			string text = "Klima";

			// Neither letter of "ab" occurs in "Klima", yet a non-null result is expected.
			Assert.NotNull(FuzzySearch.searchPattern(ref text, "ab", 2, true));
		}

		[Fact]
		public void LookupHelperListsManufacturersOfDataModel()
		{
			Assert.Equal(new[] { "BMW", "Honda", "Yamaha" }, LookupHelper.GetManufacturer("de-DE", VehicleType.KRAD));
			// An unknown culture name gives an empty list rather than an error.
			Assert.Empty(LookupHelper.GetManufacturer("xx-XX", VehicleType.PKW));
		}
	}
}
