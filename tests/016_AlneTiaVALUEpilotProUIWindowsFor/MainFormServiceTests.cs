/*
 * Drives the main window end to end against a local HTTP service that each test instance starts on
 * a free loopback port; the service keeps its documents in a temp folder that Dispose deletes.
 * Each test body runs through ProgramDomain.Run, which stores the service URLs, that folder and
 * the test's own arguments as the domain's "Args" data. Arg, Folder and Start read them back
 * inside the domain, so parameters reach the body through that data rather than through captured
 * variables. Start writes a settings file with user and result folders and opens the window, and
 * Send clicks Send, then waits for the result and the PDF. Checked wraps every body so failures
 * cross the domain boundary.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using AlneTia.Controls;
using AlneTia.Forms;
using AlneTia.ServiceStandIn;
using AlneTia.VALUEpilot.Pro.Model;
using AlneTia.VALUEpilot.Pro.UI.Windows.Forms;
using AlneTia.VALUEpilot.Pro.UI.Windows.Forms.UserControls;
using Xunit;
using Globals = AlneTia.VALUEpilot.Pro.UI.Windows.Forms.Globals;
using VehicleType = AlneTia.VALUEpilot.Pro.Model.VehicleType;

namespace AlneTia.Tests
{
	/// <summary>
	/// The main window's service jobs against the stand-in of stubs/ServiceStandIn (in-process, free 127.0.0.1 port).
	/// Each runs in a program domain (ProgramDomain) with a user folder and configuration of its own: user, result
	/// folders (PDF, XML, archive).
	/// </summary>
	public sealed class MainFormServiceTests : IDisposable
	{
		/// <summary>
		/// Base folder of this instance: the service writes into it, and Folder() resolves the pdf,
		/// xml and archive result folders beneath it inside the domain.
		/// </summary>
		private readonly string documents = Path.Combine(Path.GetTempPath(), "vp016service_" + Guid.NewGuid().ToString("N"));
		private readonly StandInServer server;

		public MainFormServiceTests()
		{
			int port = LoopbackPort.Free();
			// Serves the two given paths; the connection test below relies on the first path
			// answering and on an unlisted path such as /Missing.asmx not answering.
			this.server = new StandInServer(port, "/VALUEcontrol/Service.asmx", "/VinService", null, this.documents);
			this.server.Start();
		}

		public void Dispose()
		{
			this.server.Dispose();
			if (Directory.Exists(this.documents)) Directory.Delete(this.documents, true);
		}

		/// <summary>Runs the test in a program domain; Arg(0..) are the given arguments.</summary>
		private void InProgram(CrossAppDomainDelegate test, params string[] args)
		{
			// The first three entries are fixed (service URL, VIN service URL, documents folder),
			// so test arguments start at index 3.
			ProgramDomain.Run(test, "Args", new[] { this.server.ServiceUrl, this.server.VinServiceUrl, this.documents }.Concat(args).ToArray());
		}

		/// <summary>
		/// Adds the offset of the three fixed entries: after InProgram(test, "PKW") the data holds
		/// four entries, and Arg(0) reads entry 3, "PKW".
		/// </summary>
		private static string Arg(int i) { return ((string[])AppDomain.CurrentDomain.GetData("Args"))[i + 3]; }

		/// <summary>Hands a failure back as a plain exception (the assertion exceptions don't cross domains).</summary>
		private static void Checked(Action test)
		{
			// Rethrows with the full ToString text as the message, so the assertion details and
			// the stack trace survive the domain crossing inside a plain Exception.
			try { test(); }
			catch (Exception ex) { throw new Exception(ex.ToString()); }
		}

		private static string Folder(string name) { return Path.Combine(((string[])AppDomain.CurrentDomain.GetData("Args"))[2], name); }

		/// <summary>
		/// The equipment list under the user's application data folder; whether it exists shows
		/// whether the start-up download ran.
		/// </summary>
		private static string EquipmentFile { get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"AlneTia\VALUEpilot.pro\EquipmentItems.xml"); } }

		/// <summary>Points the program at the stand-in, writes its configuration and starts it (with the vehicle file, if any), shown.</summary>
		private static MainForm Start(string userId, string vehicleFile)
		{
			// The service URLs are set in the settings in memory. The defaults file is then copied
			// with the user, password, result folders and saving switches filled in, and saved
			// into the user folder, where the program reads it at start.
			string[] urls = (string[])AppDomain.CurrentDomain.GetData("Args");
			((SettingsBase)Ui.Settings)["VALUEcontrolServiceUrl"] = urls[0];
			((SettingsBase)Ui.Settings)["VinServiceUrl"] = urls[1];
			XmlDocument settings = new XmlDocument();
			settings.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data/DefaultSettings.xml"));
			// Each pair is a path under DefaultSettings and its new text; a path missing from the
			// defaults file makes SelectSingleNode return null and the assignment throw.
			foreach (string[] value in new[] { new[] { "User/ID", userId }, new[] { "User/Password", "secret" }, new[] { "Folder/Pdf", Folder("pdf") }, new[] { "Folder/Xml", Folder("xml") },
				new[] { "Folder/Archive", Folder("archive") }, new[] { "Transaction/ResultSavingEnabled", "true" }, new[] { "Transaction/XmlFileGenerationEnabled", "true" } })
				settings.SelectSingleNode("DefaultSettings/" + value[0]).InnerText = value[1];
			// The folders must exist before the settings file is saved into the user folder and
			// before any results are written.
			foreach (string folder in new[] { Ui.UserFolder, Folder("pdf"), Folder("xml"), Folder("archive") }) Directory.CreateDirectory(folder);
			settings.Save(Path.Combine(Ui.UserFolder, "DefaultSettings.xml"));
			// Without a vehicle file the window starts empty; with one, the file is passed as a
			// command-line argument and fills the inputs.
			MainForm form = vehicleFile == null ? Ui.Start() : Ui.Start(vehicleFile);
			form.Show();
			return form;
		}

		/// <summary>An import file (as an outside program hands it on) with the vehicle, first registered 06/2018 at 50667 Köln, with repair costs; search radius 100 km.</summary>
		private static string Vehicle(string type, string make, string model, string body, string engine, string mileage, string power)
		{
			// Only type, make, model, body, engine, mileage and power vary. The file number
			// AZ-4711 stays fixed, which is why the result files are looked up as AZ-4711.xml and
			// AZ-4711.pdf.
			return Ui.Write(".xml", "<Corridor><FileNumber>AZ-4711</FileNumber><Radius>100</Radius><Vehicle><VehicleType>" + type + "</VehicleType><Manufacturer>" + make + "</Manufacturer><Type>" + model +
				"</Type><EngineType>" + engine + "</EngineType><Platform>" + body + "</Platform><GearCategory>Schaltgetriebe</GearCategory><NumberOfDoors>5</NumberOfDoors>" +
				"<FirstRegistrationDate>2018-06-01</FirstRegistrationDate><Mileage Unit=\"km\">" + mileage + "</Mileage><Power Unit=\"kW\">" + power + "</Power><Volume Unit=\"ccm\">1498</Volume>" +
				"<Location><LocationCountry>DE</LocationCountry><LocationPostCode>50667</LocationPostCode></Location>" +
				"<Costs Currency=\"EUR\"><Wage>800</Wage><Painting>400</Painting><SpareParts>1200</SpareParts></Costs></Vehicle></Corridor>");
		}

		/// <summary>Runs the window's messages until the condition holds (the workers report back through them).</summary>
		private static void Until(Func<bool> done)
		{
			// Polls every 20 ms for at most 30 seconds, pumping messages in between, and asserts
			// the condition at the end, so a timeout fails at the wait that caused it.
			for (DateTime end = DateTime.Now.AddSeconds(30); !done() && DateTime.Now < end; Thread.Sleep(20)) Application.DoEvents();
			Assert.True(done());
		}

		/// <summary>
		/// The state is held by the active input control, not by the form.
		/// </summary>
		private static FormState State(MainForm form) { return Ui.Get<FormState>(form.ActiveControl, "FormState"); }

		private static AODataList MarketVehicles(MainForm form) { return Ui.Get<AODataList>(Ui.Get<ResultArea>(form, "ResultAreaControl"), "dlMarketAnalysisResult"); }

		/// <summary>Sends and waits for the result, the PDF download included.</summary>
		private static void Send(MainForm form)
		{
			// As the user does, waits until the last call's progress animation has stopped: it can't start twice.
			AOProgressBar progress = Ui.Get<AOProgressBar>(Ui.Get<ResultArea>(form, "ResultAreaControl"), "pbResponse");
			Until(() => !Ui.Get<System.ComponentModel.BackgroundWorker>(progress, "animationWorker").IsBusy);
			Ui.Click(form, "tbbSend");
			// The two waits run in order; the second takes the PDF toolbar button's Enabled as the
			// sign that the download is done.
			Until(() => State(form) == FormState.ResultReceived);
			Until(() => Ui.Get<AOToolbar>(form, "toolbarMain").Buttons["MainForm_Toolbar_tbbPDF"].Enabled);
		}

		[Fact]
		public void TheEquipmentIsDownloadedAtTheStart()
		{
			this.InProgram(() => Checked(() =>
			{
				// No send takes place: the equipment file must already hold an entry with id NAV
				// once the window has started.
				using (Start("12345678", null))
				{
					Assert.Contains("id=\"NAV\"", File.ReadAllText(EquipmentFile));
				}
			}));
		}

		/// <summary>
		/// Each row gives type, make, model, body, mileage and power, then the lower and upper
		/// corridor bounds as the label shows them; in the motorbike row both bounds are equal.
		/// </summary>
		[Theory]
		[InlineData("PKW", "Volkswagen", "Golf", "Limousine", "60000", "85", "14.800", "16.990")]
		[InlineData("KRAD", "BMW", "R 1250 GS", "Motorrad", "20000", "100", "14.500", "14.500")]
		public void SendShowsCorridorTrafficLightAndMarketVehiclesSavesXmlAndPdfAndArchivesTheRequest(string type, string make, string model, string body, string mileage, string power, string minimum, string maximum)
		{
			this.InProgram(() => Checked(() =>
			{
				// The parameters reach the domain as Arg(0..7) in the order passed after the
				// lambda; the engine type is fixed.
				using (MainForm form = Start("12345678", Vehicle(Arg(0), Arg(1), Arg(2), Arg(3), "Benzin", Arg(4), Arg(5))))
				{
					Assert.Equal(Arg(0), Ui.Get<VehicleType>(form.ActiveControl, "VehicleType").ToString());
					Send(form);
					ResultArea result = Ui.Get<ResultArea>(form, "ResultAreaControl");
					// Both bounds must appear in the corridor label, each followed by " EUR".
					Assert.Contains(Arg(6) + " EUR", Ui.Get<Label>(result, "MainForm_gbxMainResponse_lblCorridor").Text);
					Assert.Contains(Arg(7) + " EUR", Ui.Get<Label>(result, "MainForm_gbxMainResponse_lblCorridor").Text);
					Assert.True(Ui.Get<PictureBox>(result, "pictureBoxTrafficLight").Visible);
					Assert.NotNull(Ui.Get<PictureBox>(result, "pictureBoxTrafficLight").Image);
					Assert.Equal(Arg(1), MarketVehicles(form).DataView[0]["Manufacturer"]);
					Assert.Contains("<ReplacementValue", File.ReadAllText(Path.Combine(Folder("xml"), "AZ-4711.xml")));
					// The PDF button hands the saved document on to the shell (Process.Start), which Mono 6.8 reports as failed: the document it would open is checked.
					string pdf = Path.Combine(Folder("pdf"), "AZ-4711.pdf");
					Assert.Equal(pdf, Ui.Get<string>(form, "downloadedPdfFileName"));
					Assert.StartsWith("%PDF", File.ReadAllText(pdf));
					// Exactly one archived request must exist, and it must contain the model name.
					Assert.Contains(Arg(2), File.ReadAllText(Directory.GetFiles(Folder("archive")).Single()));
				}
			}), type, make, model, body, mileage, power, minimum, maximum);
		}

		[Fact]
		public void LoadBodyTypesListsTheMarketAndSendOnTheTruckTabValuesTheCheckedBodies()
		{
			this.InProgram(() => Checked(() =>
			{
				// The service offers two body types with 3 and 1 vehicles. After only the first is
				// checked, sending must return its 3 market vehicles.
				using (MainForm form = Start("12345678", Vehicle("LKW", "Volkswagen", "Transporter", "", "Diesel", "100000", "110")))
				{
					CheckedListBox bodies = Ui.Get<CheckedListBox>(form.ActiveControl, "clbBodyTypes");
					// Invoked directly with a null sender; the wait on Items.Count allows for a
					// list that fills after the handler has returned.
					Ui.Call(form.ActiveControl, "btnLoadBodyTypes_Click", null, EventArgs.Empty);
					Until(() => bodies.Items.Count > 0);
					Assert.Equal(new[] { "Kastenwagen:3", "Pritsche:1" }, bodies.Items.Cast<BodyStatisticsInfo>().Select(b => b.Body + ":" + b.VehicleCount));
					bodies.SetItemChecked(0, true);
					Send(form);
					Assert.Equal(3, MarketVehicles(form).DataView.Count);
				}
			}));
		}

		/// <summary>
		/// A known VIN switches to the motorbike tab and shows the notice. An unknown one ends on
		/// PKW with an empty make and shows the not-found message.
		/// </summary>
		[Theory]
		[InlineData("WB10J1300KZ123456", "KRAD", "BMW", "VinSearchForm_Notice")]
		[InlineData("XXXZZZ0000Z000000", "PKW", "", "VinSearchForm_Messages_VehicleNotFound")]
		public void VinSearchFillsTheTabOfTheVehicleOrSaysNotFound(string vin, string type, string make, string message)
		{
			this.InProgram(() => Checked(() =>
			{
				using (MainForm form = Start("12345678", null))
				{
					List<string> texts = new List<string>();
					// Two timers answer in turn. The first types the VIN and searches; the second
					// records the message, closes it, and closes any VIN dialog still open, so the
					// toolbar click returns.
					Ui.OnDialog<VinSearchForm>(d =>
					{
						Ui.Get<Control>(d, "VinSearchForm_txtVin").Text = Arg(0);
						Ui.Call(d, "VinSearchForm_btnSearch_Click", null, EventArgs.Empty);
					});
					Ui.OnDialog<AOMessageDialog>(m =>
					{
						texts.Add(Ui.Get<Control>(m, "lblText").Text);
						m.Close();
						Application.OpenForms.OfType<VinSearchForm>().ToList().ForEach(d => d.Close());
					});
					Ui.Click(form, "tbbVinSearch");
					// Exactly one message must appear, and it must match the resource text named
					// by the last parameter.
					Assert.Equal(new[] { Globals.ResourceHandler.GetString(Arg(3)) }, texts);
					Assert.Equal(Arg(1), Ui.Get<VehicleType>(form.ActiveControl, "VehicleType").ToString());
					Assert.Equal(Arg(2), form.ActiveControl.ReadVehicleInfo().Manufacturer);
				}
			}), vin, type, make, message);
		}

		[Theory]
		[InlineData("/VALUEcontrol/Service.asmx", "OptionsForm_Messages_ConnectionSuccessful_Header")]
		[InlineData("/Missing.asmx", "OptionsForm_Messages_ConnectionNotSuccessful_Header")]
		public void TheConnectionTestOfTheOptionsReportsWhetherTheServiceAnswers(string path, string header)
		{
			this.InProgram(() => Checked(() =>
			{
				using (MainForm form = Start("12345678", null))
				{
					((SettingsBase)Ui.Settings)["VALUEcontrolServiceUrl"] = new Uri(new Uri(Ui.Get<string>(Ui.Settings, "VALUEcontrolServiceUrl")), Arg(0)).AbsoluteUri;
					// Message boxes are matched by the type name MessageBoxForm and closed; seen
					// collects their captions, which must carry the header resource asserted
					// below.
					List<string> seen = Ui.OnDialog<Form>(m => m.Close(), m => m.GetType().Name == "MessageBoxForm");
					Ui.OnDialog<OptionsForm>(d =>
					{
						Ui.Call(d, "btnTestConnection_Click", null, EventArgs.Empty);
						Ui.Call(d, "btnClose_Click", null, EventArgs.Empty);
					});
					Ui.Click(form, "tbbOptions");
					Assert.Equal(new[] { Globals.ResourceHandler.GetString(Arg(1)) }, seen);
				}
			}), path, header);
		}

		[Fact]
		public void WithoutUserDataNothingIsDownloadedAndSendShowsTheCheckOptionsHint()
		{
			this.InProgram(() => Checked(() =>
			{
				// With an empty user ID, sending must stop at a single message and leave the form
				// Valid with nothing archived. Start-up must also have fetched no equipment file.
				using (MainForm form = Start("", Vehicle("PKW", "Volkswagen", "Golf", "Limousine", "Benzin", "60000", "85")))
				{
					List<string> texts = new List<string>();
					Ui.OnDialog<AOMessageDialog>(m => { texts.Add(Ui.Get<Control>(m, "lblText").Text); m.Close(); });
					Ui.Click(form, "tbbSend");
					Assert.Contains(Globals.ResourceHandler.GetString("MainForm_Configuration_InvalidParticipantId"), texts.Single());
					Assert.Equal(FormState.Valid, State(form));
					Assert.Empty(Directory.GetFiles(Folder("archive")));
					Assert.False(File.Exists(EquipmentFile));
				}
			}));
		}
	}
}
