/*
 * Builds a four-row data list in memory and drives it through clicks, filters, selection events,
 * painting, in-place editing and saved settings. Private fields and methods of AODataListBase are
 * reached through reflection. MakeList gives every test the same rows: Opel, Audi, Volkswagen and
 * Ford, with Status 0, 1, 0 and 1.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using AlneTia.Common;
using AlneTia.Controls;
using AlneTia.Controls.Conditions;
using AlneTia.Data;
using Xunit;

namespace AlneTia.Tests
{
	public class GridTests
	{
		private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

		/// <summary>
		/// Exposes the protected OnMouseDown, so clicks land at exact client coordinates.
		/// </summary>
		private class TestList : AODataList
		{
			public void ClickAt(int x, int y) { this.OnMouseDown(new System.Windows.Forms.MouseEventArgs(MouseButtons.Left, 1, x, y, 0)); }
		}

		private static TestList MakeList()
		{
			TestList list = new TestList();
			list.Size = new Size(400, 300);
			list.Columns.Add(new DataListIdColumn("Id", "Id"));
			list.Columns.Add(new DataListPlainTextColumn("Make", "Make", 100));
			list.Columns.Add(new DataListStatusColumn("Status", "Status", 40, 10, HorizontalAlignment.Left, true, false));
			AODataTable table = new AODataTable();
			table.Columns.Add("Id", typeof(int));
			table.Columns.Add("Make", typeof(string));
			table.Columns.Add("Status", typeof(int));
			string[] makes = { "Opel", "Audi", "Volkswagen", "Ford" };
			// i % 2 alternates the Status: the even rows Opel and Volkswagen get 0, while Audi and
			// Ford get 1.
			for (int i = 0; i < makes.Length; i++) table.Rows.Add(new object[] { i + 1, makes[i], i % 2 });
			table.AcceptChanges();
			list.DataTable = table;
			list.CreateControl();
			return list;
		}

		/// <summary>
		/// The fields are declared on AODataListBase, so they are looked up on that type and not on
		/// TestList.
		/// </summary>
		private static object Field(object o, string name) { return typeof(AODataListBase).GetField(name, Any).GetValue(o); }

		[Fact]
		public void ClickOnHeadingSortsByColumnAndReverses()
		{
			TestList list = MakeList();
			// According to the sort assertions, a click at x 10 near the top hits the Make
			// heading. Ascending order puts Audi first, and a second click reverses it so
			// Volkswagen comes first.
			list.ClickAt(10, 3);
			Assert.Equal("Audi", list.DataView[0]["Make"]);
			list.ClickAt(10, 3);
			Assert.Equal("Volkswagen", list.DataView[0]["Make"]);
		}

		[Fact]
		public void FiltersByUserFilterAndByQuickFilter()
		{
			TestList list = MakeList();
			int filtered = 0;
			list.Filtered += delegate { filtered++; };
			((Control)Field(list, "txtFilter")).Text = "o";
			// The text filter ignores case: "Opel" contains "O", and Audi is the only make without
			// an o.
			Assert.Equal(3, list.DataView.Count);	// Opel, Volkswagen, Ford
			Assert.True(filtered > 0);

			DataListStatusQuickFilter quickFilter = new DataListStatusQuickFilter(null, "Eins", 1, 1);
			list.Legend.QuickFilters.Add(quickFilter);
			// Selecting the new filter and clearing the first one changes only flags.
			// SetQuickFilters is then called to apply them to the view.
			quickFilter.IsSelected = true;
			list.Legend.QuickFilters[0].IsSelected = false;
			typeof(AODataListBase).GetMethod("SetQuickFilters", Any).Invoke(list, null);
			Assert.Single((System.Collections.IEnumerable)list.DataView);	// Ford: contains "o" and status 1
			Assert.Equal("Ford", list.DataView[0]["Make"]);
		}

		[Fact]
		public void SelectionRaisesChangingAndChangedAndCanBeVetoed()
		{
			TestList list = MakeList();
			List<DataRow> selected = null;
			bool veto = false;
			// The veto flag is captured by the handler, so setting it to true later makes the next
			// change get cancelled.
			list.SelectionChanging += delegate(object s, System.ComponentModel.CancelEventArgs e) { e.Cancel = veto; };
			list.SelectionChanged += delegate(object s, AODataListBase.SelectionChangedEventArgs e) { selected = new List<DataRow>(e.SelectedRows); };
			list.SelectedIndex = 1;
			Assert.Equal("Audi", selected[0]["Make"]);
			veto = true;
			list.SelectedIndex = 2;
			// The cancelled change leaves the selection on Audi at index 1.
			Assert.Equal(1, list.SelectedIndex);
		}

		[Fact]
		public void RowsMatchingAColorConditionArePaintedInItsColor()
		{
			TestList list = MakeList();
			// Audi is the second row in table order, so its row is compared with Opel's row above
			// it.
			list.RowColorConditions.Add(new RowColorCondition(new RowFieldEqualsCondition("Make", "Audi", false), Color.Black, Color.Red, Color.Black, Color.Red));
			using (Bitmap bitmap = new Bitmap(list.Width, list.Height))
			{
				list.DrawToBitmap(bitmap, new Rectangle(0, 0, list.Width, list.Height));
				List<int> rowY = (List<int>)Field(list, "rowYPositions");
				// rowYPositions holds the top of each drawn row. Two pixels down, at x 90, the
				// point lies inside the row's own background.
				Color audi = bitmap.GetPixel(90, rowY[1] + 2), opel = bitmap.GetPixel(90, rowY[0] + 2);
				Assert.Equal(Color.Red.ToArgb(), audi.ToArgb());
				Assert.NotEqual(Color.Red.ToArgb(), opel.ToArgb());
			}
		}

		[Fact]
		public void EditedCellIsWrittenToTheRowOnReturn()
		{
			TestList list = MakeList();
			object updated = null;
			list.AfterUpdate += delegate(object s, AODataListBase.EditEventArgs e) { updated = e.Value; };
			// Drawing once lays out the rows, so the editor can be placed over a cell.
			list.DrawToBitmap(new Bitmap(list.Width, list.Height), new Rectangle(0, 0, list.Width, list.Height));	// shown before it is edited
			list.EditMode = DataListEditMode.Direct;
			list.SelectedIndex = 0;
			list.SetEditColumn(1);
			Control editor = null;
			// The text filter box is also an IAOControl, so it is skipped. The visible one left
			// over is the cell editor.
			foreach (Control c in list.Controls) if (c is IAOControl && c.Visible && c != Field(list, "txtFilter")) editor = c;
			Assert.Equal("Opel", ((IAOControl)editor).Value);
			((IAOControl)editor).Value = "Seat";
			// Return commits the editor's value to the row, raises AfterUpdate and hides the
			// editor.
			typeof(Control).GetMethod("OnKeyDown", Any).Invoke(editor, new object[] { new KeyEventArgs(Keys.Return) });
			Assert.Equal("Seat", list.DataTable.Rows[0]["Make"]);
			Assert.Equal("Seat", updated);
			Assert.False(editor.Visible);
		}

		[Fact]
		public void ColumnSettingsAreSavedAndLoaded()
		{
			string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
			try
			{
				TestList list = MakeList();
				// Both lists get the same Name, and the second one reads back the width, the
				// hidden column and the sort.
				list.Name = "grid";
				list.Columns[1].Width = 155;
				list.Columns[2].Visible = false;
				list.ClickAt(10, 3);	// sort by Make
				list.SaveSettings(file);

				TestList other = MakeList();
				other.Name = "grid";
				other.LoadSettings(file, true, true);
				Assert.Equal(155, other.Columns[1].Width);
				Assert.False(other.Columns[2].Visible);
				// The restored sort by Make puts Audi first.
				Assert.Equal("Audi", other.DataView[0]["Make"]);
			}
			finally { File.Delete(file); }
		}
	}
}
