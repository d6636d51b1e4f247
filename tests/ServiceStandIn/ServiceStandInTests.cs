using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using AlneTia.Net.Utils;
using AlneTia.ServiceStandIn;
using AlneTia.VALUEpilot.Pro.Model;
using Xunit;

namespace AlneTia.Tests
{
	/// <summary>
	/// Each service call of the program (009's WebserviceHelper and VinServiceHelper) against the stand-in of
	/// stubs/ServiceStandIn, started in-process on a free 127.0.0.1 port with its shipped data files.
	/// </summary>
	public sealed class ServiceStandInTests : IDisposable
	{
		/// <summary>
		/// Used as both the culture arguments, so amounts in the results come back with German
		/// grouping, as in "14.800 EUR".
		/// </summary>
		private static readonly CultureInfo German = CultureInfo.GetCultureInfo("de-DE");
		/// <summary>
		/// Unique per instance so parallel tests never share files; the server is handed this path,
		/// and Dispose removes it only if it was created.
		/// </summary>
		private readonly string documents = Path.Combine(Path.GetTempPath(), "ServiceStandInTests-" + Guid.NewGuid().ToString("N"));
		private readonly StandInServer server;

		public ServiceStandInTests()
		{
			// The port is only known to be free when probed, so another process could take it
			// before Start binds.
			int port = LoopbackPort.Free();
			this.server = new StandInServer(port, "/VALUEcontrol/Service.asmx", "/VinService", null, this.documents);
			this.server.Start();
		}

		public void Dispose()
		{
			this.server.Dispose();
			if (Directory.Exists(this.documents))
			{
				Directory.Delete(this.documents, true);
			}
		}

		/// <summary>
		/// The lambda runs in another domain and cannot see this instance, so the URL crosses as
		/// domain data under "ServiceUrl".
		/// </summary>
		private void InProgram(CrossAppDomainDelegate test)
		{
			ProgramDomain.Run(test, "ServiceUrl", this.server.ServiceUrl);
		}

		/// <summary>
		/// Static and read from domain data so that it works inside the program domain, where the
		/// test instance does not exist; each access builds a fresh client.
		/// </summary>
		private static WebserviceHelper Helper
		{
			get { return new WebserviceHelper(new WebserviceClient((string)AppDomain.CurrentDomain.GetData("ServiceUrl"))); }
		}

		/// <summary>
		/// Static so domain-crossing lambdas can use it without capturing the test instance.
		/// </summary>
		private static ConfigurationInfo Configuration
		{
			get { return new ConfigurationInfo { UserInfo = new UserInfo("12345678", "secret", "test@example.org") }; }
		}

		/// <summary>
		/// Fixes every field the tests do not vary: the 2018-06-01 registration date, the postcode
		/// 50667 and zero costs. The last argument lists body types to restrict the search to, or
		/// null for none.
		/// </summary>
		private static InputInfo Input(string type, string make, string model, string body, string engine, int mileage, int power, int radius, List<string> bodies)
		{
			VehicleInfo vehicle = new VehicleInfo(type, make, model, null, engine, null, body, new DateTime(2018, 6, 1), mileage, "Km", 5, power, "Kw", 0, "ccm",
				null, "DE", "50667", "", null, null, null, new CostInfo(0m, 0m, 0m, 0m, "EUR"), true, bodies);
			return new InputInfo(false, null, radius, false, "AZ-4711", null, vehicle, false, null, false, null);
		}

		[Fact]
		public void ConnectionTestGetsOk()
		{
			Assert.True(new WebserviceHelper(new WebserviceClient(this.server.ServiceUrl)).CheckConnection(new ProxyInfo()));
		}

		[Fact]
		public void EquipmentDownloadDeliversTheCatalogue()
		{
			this.InProgram(() =>
			{
				List<AlneTia.VALUEpilot.Pro.Model.EquipmentParser.EquipmentItem> items = Helper.DownloadEquipmentItems(Configuration);

				Assert.Equal(14, items.Count);
				Assert.Contains(items, item => item.Id == "NAV" && item.Section == "Multimedia" && item.Score == 300);
			});
		}

		[Fact]
		public void CarValuationComputesCorridorFromTheMarketWithinTheRadius()
		{
			this.InProgram(() =>
			{
				// Six petrol Golf saloons lie within 100 km of Köln and the tolerances: 13450, 14800, 15200, 15490, 16990, 18900 EUR.
				ResponseInfo response = Helper.GetReplacementValueCorridor(Configuration,
					Input("PKW", "Volkswagen", "Golf", "Limousine", "Benzin", 60000, 85, 100, null), German, German);

				// The six prices split into one below the corridor (13450), four within it (14800
				// to 16990) and one above it (18900).
				Assert.Equal(15350m, response.Forecast.ReplacementValue.Amount);
				Assert.Equal(14800m, response.Forecast.Corridor.Minimum.Amount);
				Assert.Equal(16990m, response.Forecast.Corridor.Maximum.Amount);
				Assert.False(response.Forecast.IsRelevant.Value);
				Assert.Equal(4, response.MarketAllocationInfo.NumberOfVehiclesWithinCorridor);
				Assert.Equal(1, response.MarketAllocationInfo.NumberOfVehiclesBelowCorridor);
				Assert.Equal(3, response.MarketAllocationInfo.NumberOfDealerVehicles);
				// The vehicle list holds only the four vehicles within the corridor, with the
				// cheapest first.
				Assert.Equal(4, response.VehicleList.Rows.Count);
				Assert.Equal("Volkswagen", response.VehicleList.Rows[0]["Manufacturer"]);
				Assert.Equal("14.800 EUR", response.VehicleList.Rows[0]["Price"]);
				Assert.StartsWith("https://kleinanzeigen.example.org/", (string)response.VehicleList.Rows[0]["URL"]);
				// DocumentUrl is a file URI into the documents directory; its LocalPath is read
				// back to check that the rendered document carries the value.
				Assert.Contains("15.350 EUR", File.ReadAllText(new Uri(response.DocumentUrl).LocalPath));
			});
		}

		[Fact]
		public void TruckValuationTakesOnlyTheCheckedBodies()
		{
			this.InProgram(() =>
			{
				ResponseInfo response = Helper.GetReplacementValueCorridor(Configuration,
					Input("LKW", "Volkswagen", "Transporter", null, null, 100000, 110, 0, new List<string> { "Pritsche" }), German, German);

				Assert.Equal(24950m, response.Forecast.ReplacementValue.Amount);
				Assert.Equal(2, response.VehicleList.Rows.Count);
			});
		}

		[Fact]
		public void MarketOverviewCountsTheBodies()
		{
			this.InProgram(() =>
			{
				MarketOverviewResponseInfo response = Helper.GetMarketOverview(Configuration,
					Input("LKW", "Volkswagen", "Transporter", null, null, 100000, 110, 0, null), German);

				Assert.Equal(new[] { "Kastenwagen:3", "Pritsche:2" }, response.BodyStatisticsInfos.ConvertAll(body => body.Body + ":" + body.VehicleCount));
			});
		}

		[Fact]
		public void ValuationWithoutMarketVehiclesReportsTheError()
		{
			this.InProgram(() =>
			{
				ResponseInfo response = Helper.GetReplacementValueCorridor(Configuration,
					Input("PKW", "Volkswagen", "Golf", "Cabrio", "Benzin", 60000, 85, 100, null), German, German);

				Assert.Null(response.Forecast);
				Assert.Equal(new[] { "Zu den Angaben wurden keine vergleichbaren Fahrzeuge am Markt gefunden." }, response.ErrorList);
			});
		}

		[Fact]
		public void VinSearchIdentifiesKnownAndMissesUnknownVins()
		{
			VinServiceHelper vinService = new VinServiceHelper(Configuration, this.server.VinServiceUrl);

			VehicleInfo vehicle = vinService.GetVehicleDataFromVinService("WVWZZZAUZJW123456");

			Assert.Equal("PKW", vehicle.VehicleType);
			Assert.Equal("Volkswagen", vehicle.Manufacturer);
			Assert.Equal("Golf", vehicle.Type);
			Assert.Equal("Limousine", vehicle.Platform);
			Assert.Equal(85, vehicle.Power);
			// An unknown VIN yields null rather than an exception.
			Assert.Null(vinService.GetVehicleDataFromVinService("XXXZZZ0000Z000000"));
		}

		[Fact]
		public void HsnTsnSearchListsEveryVehicleOfTheKeyNumbers()
		{
			AlneTia.Data.AODataTable vehicles = new VinServiceHelper(Configuration, this.server.VinServiceUrl).GetVehicleDataFromVinService("0603", "BPF");

			Assert.Equal(2, vehicles.Rows.Count);
			Assert.Equal("Highline", vehicles.Rows[1]["Variant"]);
		}
	}
}
