/*
 * Ui drives the main window for both test classes. Its static constructor points the XDG folders
 * at a new temp folder before reading FileService's user data folder. Get, Set and Call reach
 * members by name, and Start builds a MainForm with the GDPR notice not due and the splash closed.
 * OnDialog answers the next modal dialog from a timer. MainFormTests uses these helpers for new,
 * edit, options, language, notice, command-line files, info, archive, calculation imports and the
 * vehicle search, reading the state off the active input control.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AlneTia.Controls;
using AlneTia.VALUEpilot.Pro.Model;
using AlneTia.VALUEpilot.Pro.UI.Windows.Forms;
using AlneTia.VALUEpilot.Pro.UI.Windows.Forms.UserControls;
using Xunit;
using Globals = AlneTia.VALUEpilot.Pro.UI.Windows.Forms.Globals;
using VehicleType = AlneTia.VALUEpilot.Pro.Model.VehicleType;

namespace AlneTia.Tests
{
	/// <summary>
	/// Drives MainForm the way the user does: toolbar clicks, modal dialogs answered by a timer.
	/// The program's user folder (configuration, archive) lies in a temp folder of its own.
	/// </summary>
	internal static class Ui
	{
		/// <summary>
		/// Resolved once per domain from FileService's private static field, after the environment
		/// variables have been set.
		/// </summary>
		public static readonly string UserFolder;

		static Ui()
		{
			string home = Path.Combine(Path.GetTempPath(), "vp016_" + Guid.NewGuid().ToString("N"));
			// Both variables must be set before FileService is first used, since the field read
			// next takes its folder from them.
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", home);
			Environment.SetEnvironmentVariable("XDG_DATA_HOME", home);
			UserFolder = (string)typeof(FileService).GetField("UserDataFolder", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
		}

		private static MemberInfo Member(Type t, string name)
		{
			// Walks from the runtime type up through its bases with DeclaredOnly, so private
			// members declared on a base class are found too, which a single lookup would miss. A
			// field wins over a property of the same name, and a name found nowhere throws
			// MissingMemberException.
			for (; t != null; t = t.BaseType)
			{
				MemberInfo m = (MemberInfo)t.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					?? t.GetProperty(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
				if (m != null) return m;
			}
			throw new MissingMemberException(name);
		}

		public static T Get<T>(object o, string name)
		{
			MemberInfo m = Member(o.GetType(), name);
			// The cast to T throws if the member holds a value of another type.
			return (T)(m is FieldInfo ? ((FieldInfo)m).GetValue(o) : ((PropertyInfo)m).GetValue(o, null));
		}

		public static void Set(object o, string name, object value)
		{
			MemberInfo m = Member(o.GetType(), name);
			if (m is FieldInfo) ((FieldInfo)m).SetValue(o, value); else ((PropertyInfo)m).SetValue(o, value, null);
		}

		public static object Call(object o, string name, params object[] args)
		{
			// Unlike Get, this looks only at methods visible from the runtime type, so a private
			// method declared on a base class is not found; a name with several overloads makes
			// GetMethod throw AmbiguousMatchException.
			return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(o, args);
		}

		/// <summary>Properties.Settings.Default of the program.</summary>
		public static object Settings
		{
			// Looked up by full name in MainForm's assembly; the static Default property returns
			// the shared settings object that Start and the tests change.
			get { return typeof(MainForm).Assembly.GetType("AlneTia.VALUEpilot.Pro.UI.Windows.Forms.Properties.Settings").GetProperty("Default").GetValue(null, null); }
		}

		/// <summary>Starts the program (GDPR notice not due) on this domain's user folder and closes its splash screen at once.</summary>
		public static MainForm Start(params string[] args)
		{
			// The environment is the process's: another test domain may have moved it since FileService fixed this domain's folder.
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", UserFolder.Remove(UserFolder.LastIndexOf("AlneTia", StringComparison.Ordinal)));
			// The notice is switched off and its expiry pushed a year ahead, so no GDPR dialog
			// opens during start; the notice test sets these itself when it needs the notice.
			Set(Settings, "ShowGpdr", false);
			Set(Settings, "ExpireDateGpdr", DateTime.Today.AddYears(1));
			MainForm form = new MainForm(args);
			Set(form, "splashStartTime", DateTime.MinValue);
			Call(form, "CloseSplashScreen");
			return form;
		}

		public static void Click(MainForm form, string button)
		{
			AOToolbar toolbar = Get<AOToolbar>(form, "toolbarMain");
			// The event args are built through their non-public constructor. The button key is
			// MainForm_Toolbar_ plus the short name, so "tbbSend" becomes
			// "MainForm_Toolbar_tbbSend", and the handler is then called directly.
			object e = Activator.CreateInstance(typeof(AOToolbarClickEventArgs), BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { toolbar.Buttons["MainForm_Toolbar_" + button] }, null);
			Call(form, "toolbarMain_ButtonClick", toolbar, e);
		}

		/// <summary>Answers the next dialog of type T (that <paramref name="which"/> picks) with the given action (run once, on the UI thread).</summary>
		public static List<string> OnDialog<T>(Action<T> answer, Func<T, bool> which = null) where T : Form
		{
			List<string> seen = new List<string>();
			// A Windows Forms timer ticks through the UI thread's message loop, so it keeps
			// ticking inside a modal dialog's loop; that is how a dialog opened by the click gets
			// answered.
			Timer timer = new Timer { Interval = 100 };
			timer.Tick += delegate
			{
				// Only visible forms count, so a dialog still being set up is picked on a later
				// tick.
				T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (which == null || which(f)));
				if (dialog == null) return;
				// Stopped before answering, because the answer may open another modal loop in
				// which this timer would tick again; each call handles one dialog.
				timer.Stop();
				seen.Add(dialog.Text);
				answer(dialog);
				timer.Dispose();
			};
			timer.Start();
			// Returned empty; it fills when the dialog is found, so callers read it only after the
			// action that opens the dialog.
			return seen;
		}

		public static string Write(string extension, string text)
		{
			// The file goes into the system temp folder and is not deleted here.
			string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + extension);
			File.WriteAllText(file, text);
			return file;
		}
	}

	public class MainFormTests
	{
		/// <summary>
		/// A minimal car request with file number, make, model and mileage 85000, used by the
		/// command-line and archive tests.
		/// </summary>
		private const string Request =
			"<Corridor><FileNumber>AZ-4711</FileNumber><Vehicle><VehicleType>PKW</VehicleType><Manufacturer>Volkswagen</Manufacturer>" +
			"<Type>Golf</Type><Mileage Unit=\"km\">85000</Mileage></Vehicle></Corridor>";

		private static InputControlBase Active(MainForm form) { return form.ActiveControl; }

		private static FormState State(MainForm form) { return Ui.Get<FormState>(form.ActiveControl, "FormState"); }

		private static ConfigurationInfo Config(MainForm form) { return Ui.Get<ConfigurationInfo>(form.ActiveControl, "ConfigurationInfo"); }

		[Fact]
		public void NewSetsTheFileNumberAndMakesTheFormValid()
		{
			using (MainForm form = Ui.Start())
			{
				// The timer fills the file number in the NewForm that the click opens and presses
				// Create.
				List<string> seen = Ui.OnDialog<NewForm>(d => { Ui.Get<Control>(d, "txtFileNumber").Text = "AZ-1"; Ui.Call(d, "btnCreate_Click", null, EventArgs.Empty); });
				Ui.Click(form, "tbbNew");
				Assert.Single(seen);
				Assert.Equal("AZ-1", Active(form).FileNumber);
				Assert.Equal(FormState.Valid, State(form));
				Assert.Equal(Globals.ResourceHandler.GetString("MainForm_Messages_TransactionCreatedSuccessfully"), form.statusBarMain.Text);
			}
		}

		[Fact]
		public void EditAfterAResultOpensTheInputsAgain()
		{
			using (MainForm form = Ui.Start())
			{
				// A result is planted and the state forced to ResultReceived through private
				// members; Edit must then clear the result and return to Valid.
				Ui.Set(Active(form), "Result", new ResponseInfo());
				Ui.Call(form, "SetControlState", FormState.ResultReceived);
				Assert.False(State(form) == FormState.Valid);
				Ui.Click(form, "tbbEdit");
				Assert.Null(Ui.Get<ResponseInfo>(Active(form), "Result"));
				Assert.Equal(FormState.Valid, State(form));
			}
		}

		[Fact]
		public void OptionsAreSavedOnCloseAndReadAtTheNextStartAndAShortUserIdIsRefused()
		{
			bool refused = false;
			using (MainForm form = Ui.Start())
			{
				Ui.OnDialog<OptionsForm>(d =>
				{
					Control user = Ui.Get<Control>(d, "txtUserID");
					// A four-digit ID must disable Save; this is read before the valid ID is typed
					// and saved.
					user.Text = "1234";
					refused = !Ui.Get<Control>(d, "OptionsForm_btnSave").Enabled;
					user.Text = "12345678";
					Ui.Get<Control>(d, "txtUserPassword").Text = "secret";
					Ui.Call(d, "btnSave_Click", null, EventArgs.Empty);
				});
				Ui.Click(form, "tbbOptions");
				// Show followed by Close runs the closing path, which writes DefaultSettings.xml
				// into the user folder that the next Start reads.
				form.Show();
				form.Close();
			}
			Assert.True(refused);
			Assert.Contains("12345678", File.ReadAllText(Path.Combine(Ui.UserFolder, "DefaultSettings.xml")));
			using (MainForm form = Ui.Start())
			{
				Assert.Equal("12345678", Config(form).UserInfo.UserID);
				Assert.Equal("secret", Config(form).UserInfo.UserPassword);
			}
		}

		[Fact]
		public void ChangingTheLanguageRelabelsTheWindow()
		{
			using (MainForm form = Ui.Start())
			{
				// The tab text in the default language, read before switching; switching back must
				// restore it exactly.
				string german = Ui.Get<Control>(form, "tpKrad").Text;
				form.ChangeLanguage("en-US");
				Assert.NotEqual(german, Ui.Get<Control>(form, "tpKrad").Text);
				form.ChangeLanguage("de-DE");
				Assert.Equal(german, Ui.Get<Control>(form, "tpKrad").Text);
			}
		}

		[Fact]
		public void TheGdprNoticeShowsOnFirstStartAndIsDueAgainAfterItsExpiry()
		{
			using (MainForm form = Ui.Start())
			{
				// Set after Start but before Show, so the notice appears when the window is shown.
				Ui.Set(Ui.Settings, "ShowGpdr", true);
				List<string> seen = Ui.OnDialog<GdprForm>(d => d.Close());
				form.Show();
				Assert.Equal(new[] { Globals.ResourceHandler.GetString("GdprTitle") }, seen);
			}
			using (MainForm form = Ui.Start())
			{
				// An expiry of yesterday must make the notice due again, and Show marks this by
				// setting ShowGpdr back to true.
				Ui.Set(Ui.Settings, "ExpireDateGpdr", DateTime.Today.AddDays(-1));
				form.Show();
				Assert.True(Ui.Get<bool>(Ui.Settings, "ShowGpdr"));
			}
		}

		[Theory]
		[InlineData(".xml", Request)]
		[InlineData(".ini", "GutachtenNr=AZ-4711\nFahrzeugart=PKW\nHersteller=Volkswagen\nTypenbezeichnung=Golf\nKmStand=85000\n")]
		public void AFileOnTheCommandLineFillsTheInputs(string extension, string content)
		{
			string file = Ui.Write(extension, content);
			using (MainForm form = Ui.Start(file))
			{
				Assert.Equal(VehicleType.PKW, Ui.Get<VehicleType>(Active(form), "VehicleType"));
				Assert.Equal("AZ-4711", Active(form).FileNumber);
				Assert.Equal("Volkswagen", Active(form).ReadVehicleInfo().Manufacturer);
				Assert.Equal(85000, Active(form).ReadVehicleInfo().Mileage);
				Assert.Equal(FormState.Valid, State(form));
			}
		}

		[Fact]
		public void InfoOpensTheAboutFormWithTheManualButton()
		{
			using (MainForm form = Ui.Start())
			{
				List<string> buttons = new List<string>();
				Ui.OnDialog<AlneTia.Forms.AOAboutForm>(d =>
				{
					// Each entry of the about form's private buttons collection holds a
					// ButtonInfo, whose Name is collected.
					foreach (object b in Ui.Get<System.Collections.IEnumerable>(d, "buttons")) buttons.Add(Ui.Get<AlneTia.Forms.AOAboutForm.ButtonInfo>(b, "ButtonInfo").Name);
					d.Close();
				});
				Ui.Click(form, "tbbInfo");
				Assert.Contains("btnManual", buttons);
			}
		}

		[Fact]
		public void OpenArchiveReadsAnArchivedRequestBack()
		{
			string folder = Path.Combine(Path.GetTempPath(), "vp016archive_" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			// The first window archives the command-line request into a new folder;
			// ReadInputInfoFromControls runs first so that ArchiveRequest has the inputs to write.
			using (MainForm form = Ui.Start(Ui.Write(".xml", Request)))
			{
				Config(form).FolderInfo.ArchiveFolder = folder;
				Ui.Call(form, "ReadInputInfoFromControls");
				Ui.Call(form, "ArchiveRequest");
			}
			// Exactly one file must have been archived; its path is typed into the open dialog
			// below.
			string archived = Directory.GetFiles(folder).Single();
			using (MainForm form = Ui.Start())
			{
				Config(form).FolderInfo.ArchiveFolder = folder;
				Ui.OnDialog<Form>(d =>
				{
					// The dialog's controls are found by content: the only empty combo box takes
					// the path, and the button labelled Open confirms.
					d.Controls.OfType<ComboBox>().Single(c => c.Text == "").Text = archived;
					d.Controls.OfType<Button>().Single(b => b.Text == "Open").PerformClick();
				});
				Ui.Click(form, "tbbArchive");
				Assert.Equal("Golf", Active(form).ReadVehicleInfo().Type);
				Assert.Equal(85000, Active(form).ReadVehicleInfo().Mileage);
				Assert.Equal(FormState.Valid, State(form));
			}
		}
		[Theory]
		[InlineData("tbbDATImport", "calc.dat", "DATRKAKT-START\nKAKT_LKZ \"D \"\nKAKT_AZ \"2024-0815\"\nKAKT_DATUM \"{0}\"\nDATRKTVF-START\nKTVF_HST \"Volkswagen\"\nDATRKTVF-END\nDATRKAKT-END\n", "2024-0815", "Volkswagen")]
		[InlineData("tbbGarvidorImport", "calc.txt", "FF00001 KALKULATION\r\nNL00002 Kalkulationsnummer  4711\r\nNL00003 Aktenzeichen  GA-0815\r\nNL00004 Datum  {0}\r\nNL00010 Hersteller  Opel\r\nNL00011 Typ  Astra\r\nLL00099 Ende\r\n", "GA-0815", "Opel")]
		public void ACalculationImportFillsTheInputsWithTheChosenCalculation(string button, string file, string content, string fileNumber, string make)
		{
			string folder = Path.Combine(Path.GetTempPath(), "vp016import_" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			// Today's date, formatted dd.MM.yyyy, fills the {0} slot of the template, and the text
			// is written in code page 1252.
			File.WriteAllText(Path.Combine(folder, file), string.Format(content, DateTime.Today.ToString("dd.MM.yyyy")), System.Text.Encoding.GetEncoding(1252));
			using (MainForm form = Ui.Start())
			{
				// Both import folders point at the same folder, so either button finds the single
				// file written above.
				Config(form).FolderInfo.DatFolder = Config(form).FolderInfo.GarvidorFolder = folder;
				List<string> seen = Ui.OnDialog<AlneTia.Data.Import.UI.WinForms.DataImportForm>(d =>
				{
					// The one file in the list is selected before OK is pressed.
					Ui.Get<AOVehicleList>(d, "vlsFilesDat").SelectedIndex = 0;
					Ui.Call(d, "btOk_Click", null, EventArgs.Empty);
				});
				Ui.Click(form, button);
				Assert.Single(seen);
				Assert.Equal(fileNumber, Active(form).FileNumber);
				Assert.Equal(make, Active(form).ReadVehicleInfo().Manufacturer);
			}
		}

		[Fact]
		public void VehicleSearchFillsTheCarTabWithTheChosenVehicle()
		{
			string folder = Path.Combine(Path.GetTempPath(), "vp016index_" + Guid.NewGuid().ToString("N"));
			// Builds an index from vehicles.csv into folder/Index/de-DE; BaseDirectoryPath points
			// at folder for this test and is restored in finally.
			LuceneIndexBuilder.Program.BuildIndex(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "vehicles.csv"), Path.Combine(Path.Combine(folder, "Index"), "de-DE"));
			System.Configuration.SettingsBase settings = (System.Configuration.SettingsBase)Ui.Settings;
			object baseDirectory = settings["BaseDirectoryPath"];
			settings["BaseDirectoryPath"] = folder;
			// An exception in a window's message handler would otherwise end the message loops (and the dialog) unseen.
			List<string> errors = new List<string>();
			System.Threading.ThreadExceptionEventHandler record = (sender, e) => errors.Add(e.Exception.ToString());
			Application.ThreadException += record;
			try
			{
				using (MainForm form = Ui.Start())
				{
					Assert.True(form.ShowLuceneSearch);
					Ui.OnDialog<LuceneSearchForm>(d =>
					{
						AOVehicleSelector selector = Ui.Get<AOVehicleSelector>(d, "LucenSearchForm_VehicleSelector");
						AODataList results = Ui.Get<AODataList>(selector, "dlVehicleTrimVariants");
						Ui.Get<Control>(selector, "txtSearch").Text = "golf tsi";
						// This runs inside the timer's tick on the UI thread, so pumping messages
						// here is what lets the search results arrive, for up to 20 seconds.
						for (DateTime end = DateTime.Now.AddSeconds(20); results.DataView.Count == 0 && DateTime.Now < end; ) Application.DoEvents();
						results.SelectedIndex = 0;
						Ui.Call(d, "LuceneSearchForm_btnOk_Click", null, EventArgs.Empty);
					});
					Ui.Click(form, "tbbSearch");
					// An empty list means no message handler threw while the dialog was open.
					Assert.Empty(errors);
					Assert.Equal("Volkswagen", Active(form).ReadVehicleInfo().Manufacturer);
					Assert.Equal("Golf 1.4 TSI", Active(form).ReadVehicleInfo().Type);
					Assert.Equal(FormState.Valid, State(form));
				}
			}
			finally
			{
				// Unhooks the handler and restores the base directory before deleting the index,
				// so later tests in this domain see the original setting.
				Application.ThreadException -= record;
				settings["BaseDirectoryPath"] = baseDirectory;
				Directory.Delete(folder, true);
			}
		}
	}
}
