/*
 * Checks the data exchange types from outside: each test builds objects, writes them through Utils
 * or their own WriteXml, then reads back or inspects the result and asserts on chosen values. The
 * expected strings fix exact XML layouts and message texts, so changing element order or resource
 * texts breaks these assertions. The only state the tests touch beyond their own objects is the
 * thread culture, which one test changes and restores in a finally block.
 */
using System;
using System.Globalization;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using System.Xml;
using AlneTia.Data.Exchange;
using AlneTia.Data.Exchange.VALUEcontrol.VALUEpilot.External.v02;
using Xunit;

namespace AlneTia.Tests
{
	public class ExchangeTests
	{
		[Fact]
		public void ValuePilotRequestAndResponseRoundTripAsXml()
		{
			ValuePilotRequest request = new ValuePilotRequest();
			request.Header.UserID = "12345678";
			request.CalculateReplacementValueCorridor = true;
			request.ReplacementValueCorridorOptions = new ReplacementValueCorridorOptions();
			request.ReplacementValueCorridorOptions.MaximumRegionalSearchRadius = new Measure(150, "Km");
			request.Vehicle.Manufacturer = "VW";
			request.Vehicle.Mileage = new Measure(42000, "Km");

			// The request is written to an XML string and read back, so each assertion below
			// checks the writer and the reader together for that member.
			ValuePilotRequest readRequest = Data.Exchange.Utils.DeserializeFromXml<ValuePilotRequest>(Data.Exchange.Utils.SerializeToXml(request), null);
			Assert.Equal("12345678", readRequest.Header.UserID);
			Assert.True(readRequest.CalculateReplacementValueCorridor);
			Assert.Equal(150m, readRequest.ReplacementValueCorridorOptions.MaximumRegionalSearchRadius.Value);
			Assert.Equal("VW", readRequest.Vehicle.Manufacturer);
			Assert.Equal("Km", readRequest.Vehicle.Mileage.Unit);

			// The response is first read from hand-written XML, so these names are the wire
			// format; Code="1" must come out as StatusCode.PartlyOK, as asserted below.
			ValuePilotResponse response = Data.Exchange.Utils.DeserializeFromXml<ValuePilotResponse>(
				"<ValuePilotResponse><Header><Status Code=\"1\" Text=\"partly\" /></Header>" +
				"<IsRelevant>true</IsRelevant><ReplacementValue Currency=\"EUR\">12500.50</ReplacementValue>" +
				"<ReplacementValueCorridor><Minimum Currency=\"EUR\">11000</Minimum><Maximum Currency=\"EUR\">14000</Maximum></ReplacementValueCorridor>" +
				"</ValuePilotResponse>", null);
			ValuePilotResponse readResponse = Data.Exchange.Utils.DeserializeFromXml<ValuePilotResponse>(Data.Exchange.Utils.SerializeToXml(response), null);
			Assert.Equal(StatusCode.PartlyOK, readResponse.Header.Status.Code);
			Assert.True(readResponse.IsRelevant);
			Assert.Equal(12500.50m, readResponse.ReplacementValue.Amount);
			Assert.Equal("EUR", readResponse.ReplacementValue.Currency);
			Assert.Equal(14000m, readResponse.ReplacementValueCorridor.Maximum.Amount);
		}

		[Fact]
		public void EncodedUserIdIsCheckedAgainstItsUserId()
		{
			DateTime date = new DateTime(2024, 3, 5);
			string uid = Data.Exchange.Utils.EncodeUserID("12345678", date);

			// Worked number: 12345678 + 2024 - 3 - 5 = 12347694, so the year is added and the
			// month and day are subtracted.
			Assert.Equal((12345678 + 2024 - 3 - 5).ToString(), uid);
			Assert.True(Data.Exchange.Utils.CheckEncodedUserID(uid, "12345678", date));
			Assert.False(Data.Exchange.Utils.CheckEncodedUserID(uid, "12345679", date));
			// The overloads without a date are checked only against each other, not against a
			// fixed value.
			Assert.True(Data.Exchange.Utils.CheckEncodedUserID(Data.Exchange.Utils.EncodeUserID("12345678"), "12345678"));
		}

		[Fact]
		public void StatusTakesErrorsAndWarningsFromResourceTexts()
		{
			Status status = new Status(StatusCode.OK, "fine");

			// A warning returns a message built from the resource text for code 1001 plus the
			// argument, and leaves the status code at OK.
			Assert.Equal("[W1001] WARNING: No data received GetValuePilot", status.AddWarning(1001, "GetValuePilot"));
			Assert.Equal(StatusCode.OK, status.Code);
			Assert.True(status.HasWarning(1001));

			// Errors are formatted as [E] plus a four-digit code; the first argument becomes
			// Status.Text and the status code switches to Error.
			Assert.Equal("[E0002] ERROR: XML file is not in the correct format a.xml", status.AddError("failed", false, 2, "a.xml"));
			// A second extra argument is appended after a line break as the inner exception text.
			Assert.Equal("[E1025] ERROR: Invalid XML returned from the service x.\nInner Exception: y", status.AddError("failed", false, 1025, "x", "y"));
			Assert.Equal(StatusCode.Error, status.Code);
			Assert.Equal("failed", status.Text);
			Assert.True(status.HasError(2));
			Assert.False(status.HasError(3));
			Assert.Equal(2, status.Errors.Count);
		}

		[Fact]
		public void NewBidOnAVehicleIsWrittenAsXml()
		{
			StringWriter text = new StringWriter();
			using (XmlWriter writer = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true }))
			{
				new Data.Exchange.Requests.Bid(null, "V1", new Data.Exchange.Requests.Cost(1500m, "EUR")).WriteXml(writer);
			}

			// Elements come in a fixed order with IsCancelled first, and the amount 1500m is
			// written without decimals.
			Assert.Equal("<Bid><IsCancelled>false</IsCancelled><AlneTiaVehicleID>V1</AlneTiaVehicleID><Value Currency=\"EUR\">1500</Value></Bid>", text.ToString());
		}

		[Fact]
		public void EuroAmountWithDecimalPointIsReadAlikeUnderACommaCulture()
		{
			CultureInfo culture = Thread.CurrentThread.CurrentCulture;
			// de-DE uses a comma as its decimal separator, so a culture-bound parse would read
			// "12.5" as 125; the assertion proves EuroValueString parses independently of culture.
			Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
			try
			{
				Data.Exchange.Requests.Cost cost = new Data.Exchange.Requests.Cost();
				cost.EuroValueString = "12.5";
				Assert.Equal(12.5m, cost.Value);
			}
			finally
			{
				// Restored in finally, so a failing assertion does not leave de-DE on the thread
				// for later tests.
				Thread.CurrentThread.CurrentCulture = culture;
			}
		}

		[Fact]
		public void CopiesKeepTheirOwnValues()
		{
			VehiclePackageIdentification identification = new VehiclePackageIdentification("P1", "V1", "12345678", "L1", "F1");
			VehiclePackageIdentification copy = new VehiclePackageIdentification(identification);
			Assert.Equal("V1", copy.AlneTiaVehicleID);
			// The copy is a distinct instance, so this passes only through the type's own
			// equality.
			Assert.Equal(identification, copy);

			Data.Exchange.VALUEcontrol.CorridorRequest request = new Data.Exchange.VALUEcontrol.CorridorRequest();
			request.Header.UserID = "12345678";
			Data.Exchange.VALUEcontrol.CorridorRequest clone = (Data.Exchange.VALUEcontrol.CorridorRequest)request.Clone();
			// Changing the clone's header must not reach the original, so Clone must copy the
			// Header rather than share it.
			clone.Header.UserID = "87654321";
			Assert.Equal("12345678", request.Header.UserID);
		}

		[Fact]
		public void ListPackageWithAVehicleIsBinarySerializable()
		{
			Data.Exchange.Responses.ListVehiclePackage package = new Data.Exchange.Responses.ListVehiclePackage();
			package.Vehicles.Add(new Data.Exchange.Responses.ListVehicle());
			using (MemoryStream stream = new MemoryStream())
			{
				// BinaryFormatter needs every type in the graph, including ListVehicle, to be
				// serializable, or Serialize throws.
				new BinaryFormatter().Serialize(stream, package);
				stream.Position = 0;
				Assert.Equal(1, ((Data.Exchange.Responses.ListVehiclePackage)new BinaryFormatter().Deserialize(stream)).Vehicles.Count);
			}
		}

		[Fact]
		public void UpdateInfoWrittenAsXmlIsReadBackWithItsUpdateAndRestrictions()
		{
			Data.Exchange.Responses.UpdateInfo info = new Data.Exchange.Responses.UpdateInfo();
			info.NewUpdateAvailable = true;
			info.MinimumVersion = "2.0";
			info.OnlyForGroupID = "G1";
			info.Version = "2.1";
			info.ReleaseDate = new DateTime(2024, 3, 5);
			StringWriter text = new StringWriter();
			using (XmlWriter writer = XmlWriter.Create(text))
			{
				// WriteXml is called directly and its output is read back through Utils, so both
				// must agree on element names.
				info.WriteXml(writer);
			}

			Data.Exchange.Responses.UpdateInfo read = Data.Exchange.Utils.DeserializeFromXml<Data.Exchange.Responses.UpdateInfo>(text.ToString(), null);
			Assert.True(read.NewUpdateAvailable);
			Assert.Equal("2.0", read.MinimumVersion);
			Assert.Equal("G1", read.OnlyForGroupID);
			Assert.Equal("2.1", read.Version);
		}

		[Fact]
		public void StreamIsLeftOpenAfterSerializingIntoIt()
		{
			using (MemoryStream stream = new MemoryStream())
			{
				Data.Exchange.Utils.SerializeToStream(new Data.Exchange.Requests.Cost(1500m, "EUR"), stream);
				// Writing left the position at the end, so it is reset before reading; the read
				// also works only if SerializeToStream left the stream open.
				stream.Position = 0;
				Assert.Contains("EUR", new StreamReader(stream).ReadToEnd());
			}
		}
	}
}
