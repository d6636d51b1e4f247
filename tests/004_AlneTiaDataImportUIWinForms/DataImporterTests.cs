/*
 * Tests the WinForms data import dialog end to end. Folder writes sample files into a fresh temp
 * folder. Import runs DataImporter.ImportPackage with rules naming a format, while a WinForms
 * timer passes every open form to a handler that acts as a user would: it reads private controls
 * through Field, selects rows and presses buttons. The tests then check the returned
 * VehiclePackages and the rows the handler copied out of the list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using AlneTia.Controls;
using AlneTia.Data.Import.UI.WinForms;
using AlneTia.Data.VehicleData;
using Xunit;

namespace AlneTia.Tests
{
	public class DataImporterTests
	{
		/// <summary>
		/// Dates in the sample files are today in dd.MM.yyyy, inside the seven-day import range
		/// that Import passes.
		/// </summary>
		static readonly string Today = DateTime.Today.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture);

		/// <summary>
		/// Reads a private instance field; this is how tests reach the dialog's list and buttons.
		/// </summary>
		static T Field<T>(object o, string name)
		{
			return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
		}

		/// <summary>
		/// Arguments come in name, text pairs, and each file is written in code page 1252.
		/// </summary>
		static string Folder(params string[] nameAndText)
		{
			string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			for (int i = 0; i < nameAndText.Length; i += 2)
				File.WriteAllText(Path.Combine(folder, nameAndText[i]), nameAndText[i + 1], Encoding.GetEncoding(1252));
			return folder;
		}

		/// <summary>
		/// land is either a KAKT_LKZ line or empty; an empty land gives a DAT file the import
		/// cannot read.
		/// </summary>
		static string Dat(string land, string fileNumber)
		{
			return "DATRKAKT-START\n" + land + "KAKT_AZ \"" + fileNumber + "\"\nKAKT_KZ \"M-AB 1234\"\nKAKT_DATUM \"" + Today + "\"\n" +
				"DATRKTVF-START\nKTVF_HST \"Volkswagen\"\nKTVF_TYP \"Golf\"\nDATRKTVF-END\nDATRKAKT-END\n";
		}

		/// <summary>
		/// Runs the import dialog; a timer hands every open form to the handler, as a user would act on it.
		/// </summary>
		static VehiclePackages Import(string rules, string folder, Action<Form> handler)
		{
			// The import may change the thread cultures, so they are saved here and restored in
			// finally.
			CultureInfo culture = Thread.CurrentThread.CurrentCulture, uiCulture = Thread.CurrentThread.CurrentUICulture;
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
			// The timer ticks on the UI thread while the modal dialog pumps messages; OpenForms is
			// copied first because a handler can close forms during the loop.
			timer.Tick += delegate { foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) handler(form); };
			timer.Start();
			try
			{
				return new DataImporter().ImportPackage(rules, folder, new DataImportOptions(DateTime.Today.AddDays(-7), DateTime.Today),
					Path.Combine(folder, "settings.xml"), "test");
			}
			finally
			{
				timer.Dispose();
				Thread.CurrentThread.CurrentCulture = culture;
				Thread.CurrentThread.CurrentUICulture = uiCulture;
			}
		}

		/// <summary>
		/// Selects the first row once listed and presses OK; returns the listed rows.
		/// </summary>
		static Action<Form> PickFirst(List<DataRow> rows)
		{
			return delegate(Form form)
			{
				if (!(form is DataImportForm)) return;
				AOVehicleList list = Field<AOVehicleList>(form, "vlsFilesDat");
				AOButton ok = Field<AOButton>(form, "btnOk");
				if (list.SelectedIndex == -1 && list.DataTable.Rows.Count > 0)
				{
					// Rows are copied so they can still be read after the dialog closes; the first
					// tick with rows selects index 0, and a later tick presses OK once it is
					// enabled.
					rows.AddRange(((DataTable)list.DataTable).Copy().Rows.Cast<DataRow>());
					list.SelectedIndex = 0;
				}
				else if (list.SelectedIndex == 0 && ok.Enabled)
					ok.PerformClick();
			};
		}

		[Fact]
		public void DatAndGarvidorFilesAreListedAndImported()
		{
			string folder = Folder("a.dat", Dat("KAKT_LKZ \"D \"\n", "2024-0815"),
				"b.txt", "FF00001 KALKULATION\r\nNL00002 Kalkulationsnummer  4711\r\nNL00004 Datum  " + Today + "\r\n" +
				"NL00010 Hersteller  Opel\r\nNL00011 Typ  Astra\r\nNL00014 Erstzulassung  15.03.2019\r\nLL00099 Ende\r\n");
			try
			{
				List<DataRow> datRows = new List<DataRow>();
				// Under DAT.Germany the list holds a single row, from a.dat; Garvidor.Germany
				// below lists only b.txt from the same folder.
				VehiclePackages dat = Import("DAT.Germany", folder, PickFirst(datRows));
				Assert.Equal("2024-0815", datRows.Single()["Aktenzeichen"]);
				Assert.Equal("Volkswagen", datRows.Single()["Hersteller"]);
				Assert.Equal("2024-0815", dat.Single().FileNumber);
				Assert.Equal("M-AB 1234", dat[0].Vehicles[0].RegistrationNumber);
				Assert.Equal("Golf", dat[0].Vehicles[0].Type);

				List<DataRow> garvidorRows = new List<DataRow>();
				VehiclePackages garvidor = Import("Garvidor.Germany", folder, PickFirst(garvidorRows));
				Assert.Equal("4711", garvidorRows.Single()["Kalkulation-Nr"]);
				Assert.Equal("Opel", garvidor.Single().Vehicles[0].Manufacturer);
				Assert.Equal(new DateTime(2019, 3, 15), garvidor[0].Vehicles[0].FirstRegistrationDate);
			}
			finally { Directory.Delete(folder, true); }
		}

		[Fact]
		public void BrokenFileOpensErrorFormAndIgnoreGoesOn()
		{
			// A DAT file without KAKT_LKZ cannot be read; the good file is listed whichever comes first.
			string folder = Folder("a.dat", Dat("", "1"), "b.dat", Dat("KAKT_LKZ \"D \"\n", "2"), "c.dat", Dat("", "3"));
			int errors = 0, listed = -1;
			HashSet<Form> seen = new HashSet<Form>();
			try
			{
				Import("DAT.Germany", folder, delegate(Form form)
				{
					// An error form stays open over several ticks, so seen makes sure each one is
					// counted and ignored once.
					if (form.GetType().Name == "ImportErrorForm" && seen.Add(form))
					{
						errors++;
						Field<AOButton>(form, "btnIgnore").PerformClick();
					}
					else if (form is DataImportForm && !Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "ImportErrorForm"))
					{
						listed = Field<AOVehicleList>(form, "vlsFilesDat").DataTable.Rows.Count;
						Field<AOButton>(form, "btnCancel").PerformClick();
					}
				});
			}
			finally { Directory.Delete(folder, true); }
			// a.dat and c.dat lack KAKT_LKZ and raise two error forms; only b.dat is listed, and
			// listed would still be -1 had the list never been read.
			Assert.Equal(2, errors);
			Assert.Equal(1, listed);
		}

		[Fact]
		public void OptionsRejectRangeEndingBeforeStart()
		{
			// An end date one day before the start is refused.
			Assert.Throws<ArgumentException>(() => new DataImportOptions(DateTime.Today, DateTime.Today.AddDays(-1)));
		}
	}
}
