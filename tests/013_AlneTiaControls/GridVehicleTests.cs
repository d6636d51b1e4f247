/*
 * Tests the vehicle list, the vehicle package list and the vehicle selector controls from outside,
 * reaching private members by reflection with the Any flags. The list tests bind an in-memory
 * table or a package collection and read back the control's DataView. The selector tests first
 * call WriteIndex to build a three-document Lucene index in a new temp folder. They then point the
 * selector at that index, type into its private search box and pump window messages until
 * SearchCompleted fires or a deadline passes. Each selector test deletes its index folder in a
 * finally block, so the folder goes even when an assertion fails.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AlneTia.Controls;
using AlneTia.Data;
using AlneTia.Data.VehicleData;
using Lucene.Net.Analysis.Standard;
using Lucene.Net.Documents;
using Lucene.Net.Index;
using Lucene.Net.Store;
using Lucene.Net.Util;
using Xunit;

namespace AlneTia.Tests
{
	public class GridVehicleTests
	{
		/// <summary>
		/// Covers public and non-public instance members, which is what finds the private
		/// txtSearch, dlVehicleTrimVariants, indexSearcher and SetStatusFilter below; static
		/// members are not included.
		/// </summary>
		private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

		[Fact]
		public void VehicleListCountsRecordStatesAndFiltersByState()
		{
			AOVehicleList list = new AOVehicleList();
			list.Size = new Size(400, 300);
			list.Columns.Add("ID", VehicleListColumnType.Id, "ID", 0, false, false);
			list.Columns.Add("Status", VehicleListColumnType.Status, "Status", 30, false, true);
			list.Columns.Add("Make", VehicleListColumnType.Text, "Make", 120, false, true);
			// The assertions below read entry 0 of RecordStates as all rows and entry 2 as status
			// 1, so these two states sit behind an all-states entry, one for each status value 0
			// and 1.
			list.Legend.RecordStates.Add(null, "Neu");
			list.Legend.RecordStates.Add(null, "Importiert");
			AODataTable table = new AODataTable();
			table.Columns.Add("ID", typeof(int));
			table.Columns.Add("Status", typeof(int));
			table.Columns.Add("Make", typeof(string));
			// The rows carry status 0, 1, 1: three rows in all, two of them with status 1, which
			// gives the counts 3 and 2 asserted below.
			table.Rows.Add(new object[] { 1, 0, "Opel" });
			table.Rows.Add(new object[] { 2, 1, "Audi" });
			table.Rows.Add(new object[] { 3, 1, "Ford" });
			// The counts are read right after this assignment with no further call, so binding the
			// table must already fill them.
			list.DataTable = table;

			Assert.Equal(3, list.Legend.RecordStates[0].AbsoluteRecordCount);	// all states
			Assert.Equal(2, list.Legend.RecordStates[2].AbsoluteRecordCount);	// status 1

			// With the all-states entry off and only the status-1 entry on, SetStatusFilter
			// narrows the view to rows 2 and 3; entry 0's FilteredRecordCount then reports those 2
			// rows.
			list.Legend.RecordStates[0].IsSelected = false;
			list.Legend.RecordStates[2].IsSelected = true;
			typeof(AOVehicleList).GetMethod("SetStatusFilter", Any).Invoke(list, null);
			Assert.Equal(2, list.DataView.Count);
			Assert.Equal(2, list.Legend.RecordStates[0].FilteredRecordCount);
		}

		[Fact]
		public void VehiclePackageListShowsANullableMileageColumn()
		{
			AOVehiclePackageList list = new AOVehiclePackageList();
			// The third argument names the data column the value lands in, read back below as
			// "Vehicle.Mileage".
			list.Columns.Add("Km", VehicleListColumnType.Number, "Vehicle.Mileage", 100, false, true);
			// The first package holds two vehicles, one of them without a mileage, and the second
			// holds one; the view yields one row per vehicle, three in all, in insertion order.
			VehiclePackage audiAndBmw = new VehiclePackage();
			audiAndBmw.Vehicles.Add(new Vehicle { Mileage = 12345 });
			audiAndBmw.Vehicles.Add(new Vehicle());
			VehiclePackage vw = new VehiclePackage();
			vw.Vehicles.Add(new Vehicle { Mileage = 99000 });

			list.VehiclePackageList = new VehiclePackages { audiAndBmw, vw };

			// Mileages come back as decimal (12345m), and the unset one comes back as DBNull.Value
			// rather than 0.
			Assert.Equal(new object[] { 12345m, DBNull.Value, 99000m }, list.DataView.Cast<DataRowView>().Select(r => r["Vehicle.Mileage"]));
		}

		[Fact]
		public void VehicleSelectorFindsVehiclesByMakeAndModel()
		{
			// WriteIndex returns a new temp folder, which the finally block deletes whatever
			// happens inside.
			string index = WriteIndex();
			try
			{
				using (Form form = new Form())
				{
					AOVehicleSelector selector = new AOVehicleSelector();
					form.Controls.Add(selector);
					form.Show();
					selector.IndexDirectoryPath = index;
					bool completed = false;
					// The handler only sets a flag. The loop below pumps messages until the flag
					// flips or 20 seconds pass, and Assert.True(completed) then tells a timeout
					// apart from a wrong result.
					selector.SearchCompleted += delegate { completed = true; };

					((Control)typeof(AOVehicleSelector).GetField("txtSearch", Any).GetValue(selector)).Text = "vw golf";
					// Setting the Text of the private txtSearch box starts the search; the
					// deadline keeps a search that never completes from hanging the run.
					DateTime until = DateTime.Now.AddSeconds(20);
					while (!completed && DateTime.Now < until) Application.DoEvents();

					AODataList results = (AODataList)typeof(AOVehicleSelector).GetField("dlVehicleTrimVariants", Any).GetValue(selector);
					Assert.True(completed);
					// Of the three indexed vehicles, the query must leave exactly one row, the one
					// whose Model is checked next.
					Assert.Single((System.Collections.IEnumerable)results.DataView);
					Assert.Equal("Golf", results.DataView[0]["Model"]);
				}
			}
			finally { System.IO.Directory.Delete(index, true); }
		}

		[Fact]
		public void VehicleSelectorSearchingOnlyVisibleColumnsFindsVehicles()
		{
			string index = WriteIndex();
			try
			{
				using (Form form = new Form())
				{
					// With SearchAlsoInHiddenColumns off, the same query must still find the
					// model; only the first row is checked here, not the row count.
					AOVehicleSelector selector = new AOVehicleSelector { SearchAlsoInHiddenColumns = false };
					form.Controls.Add(selector);
					form.Show();
					selector.IndexDirectoryPath = index;
					bool completed = false;
					selector.SearchCompleted += delegate { completed = true; };

					((Control)typeof(AOVehicleSelector).GetField("txtSearch", Any).GetValue(selector)).Text = "vw golf";
					DateTime until = DateTime.Now.AddSeconds(20);
					while (!completed && DateTime.Now < until) Application.DoEvents();

					AODataList results = (AODataList)typeof(AOVehicleSelector).GetField("dlVehicleTrimVariants", Any).GetValue(selector);
					Assert.True(completed);
					Assert.Equal("Golf", results.DataView[0]["Model"]);
				}
			}
			finally { System.IO.Directory.Delete(index, true); }
		}

		/// <summary>Writes a small vehicle search index into a new temp folder.</summary>
		private static string WriteIndex()
		{
			// A new GUID names the folder, so repeated or parallel runs don't share an index.
			string index = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			// Disposing the writer commits the three documents and releases the directory before
			// the path is returned, so the selector can open the index.
			using (FSDirectory directory = FSDirectory.Open(index))
			using (IndexWriter writer = new IndexWriter(directory, new IndexWriterConfig(LuceneVersion.LUCENE_48, new StandardAnalyzer(LuceneVersion.LUCENE_48))))
			{
				string[,] vehicles = { { "1", "Volkswagen", "Golf" }, { "2", "Volkswagen", "Passat" }, { "3", "Opel", "Astra" } };
				for (int i = 0; i < 3; i++)
				{
					Document document = new Document();
					// Id and ProductionStartYearMonth are StringFields, indexed as one untokenised
					// term each. Make and Model are TextFields passed through the
					// StandardAnalyzer, so they match word by word and in lower case. All fields
					// are stored so that result rows can show them.
					document.Add(new StringField("Id", vehicles[i, 0], Field.Store.YES));
					document.Add(new TextField("Make", vehicles[i, 1], Field.Store.YES));
					document.Add(new TextField("Model", vehicles[i, 2], Field.Store.YES));
					// Every document gets the same value here, so this field does not tell the
					// vehicles apart.
					document.Add(new StringField("ProductionStartYearMonth", "200801", Field.Store.YES));
					writer.AddDocument(document);
				}
			}
			return index;
		}

		/// <summary>Keeps the first search busy (Running) until it is aborted.</summary>
		private class HeldSearcher : Lucene.Net.Search.IndexSearcher
		{
			/// <summary>
			/// Set on the thread that runs the search and polled by the test's UI thread; volatile
			/// keeps that polling loop from reading a stale value.
			/// </summary>
			public volatile bool Entered;
			public HeldSearcher(IndexReader reader) : base(reader) { }
			public override Lucene.Net.Search.TopDocs Search(Lucene.Net.Search.Query query, int n)
			{
				// Only the first call stalls: it spins for 30 seconds of wall-clock time before
				// searching, and later calls search at once.
				if (!this.Entered)
				{
					this.Entered = true;
					DateTime until = DateTime.Now.AddSeconds(30);
					while (DateTime.Now < until) { }
				}
				return base.Search(query, n);
			}
		}

		[Fact]
		public void VehicleSelectorNewQueryAbortsRunningSearch()
		{
			string index = WriteIndex();
			// Written by the SearchCompleted handler on the ui thread and read after Join, which
			// orders that write before the read.
			string found = null;
			try
			{
				// The selector lives on its own thread, so a hanging abort loop fails the Join instead of the run.
				Thread ui = new Thread(() =>
				{
					using (Form form = new Form())
					{
						AOVehicleSelector selector = new AOVehicleSelector();
						form.Controls.Add(selector);
						form.Show();
						selector.IndexDirectoryPath = index;
						// A second reader over the same index, wrapped in HeldSearcher, replaces
						// the selector's private indexSearcher after IndexDirectoryPath has been
						// set, so the selector's searches run through it.
						HeldSearcher searcher = new HeldSearcher(DirectoryReader.Open(FSDirectory.Open(index)));
						typeof(AOVehicleSelector).GetField("indexSearcher", Any).SetValue(selector, searcher);
						AODataList results = (AODataList)typeof(AOVehicleSelector).GetField("dlVehicleTrimVariants", Any).GetValue(selector);
						// Reads the first result row whenever a search completes; the assertion
						// after Join expects it to come from the second query.
						selector.SearchCompleted += delegate { found = (string)results.DataView[0]["Model"]; };
						Control search = (Control)typeof(AOVehicleSelector).GetField("txtSearch", Any).GetValue(selector);

						// The first query starts the held search, and the loop waits until
						// HeldSearcher has entered Search, so the second query is typed while that
						// search is still running.
						search.Text = "Astr";
						while (!searcher.Entered) Thread.Sleep(10);
						search.Text = "Astra";	// aborts the running first search
						// Pumping messages lets the second search's completion reach the handler;
						// the 20-second bound lies inside the 40-second Join below.
						DateTime until = DateTime.Now.AddSeconds(20);
						while (found == null && DateTime.Now < until) Application.DoEvents();
					}
				});
				// STA because Windows Forms controls need a single-threaded apartment; background
				// so that a thread still running after a failed Join does not keep the process
				// alive.
				ui.IsBackground = true;
				ui.SetApartmentState(ApartmentState.STA);
				ui.Start();
				// Join returns false after 40 seconds, which turns a search that never returns
				// into this failed assertion instead of a hung run.
				Assert.True(ui.Join(TimeSpan.FromSeconds(40)), "the second search did not return");
				Assert.Equal("Astra", found);
			}
			finally { System.IO.Directory.Delete(index, true); }
		}
	}
}
