/*
 * Sets and reads the Value and related properties of several custom controls, reaching private
 * inner controls and methods through reflection where no public member exists. It covers a
 * data-bound combo box, date selection with and without time, tab selection by value, number
 * formatting and stepping, file name validation, and the quick filter count of a data list.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AlneTia.Controls;
using AlneTia.Data;
using Xunit;

namespace AlneTia.Tests
{
	[Collection("WinForms")]
	public class ControlValueTests
	{
		/// <summary>
		/// Public and non-public instance members, so reflection finds private fields and methods.
		/// </summary>
		private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

		/// <summary>
		/// Reads a private field that holds an inner control; the name must match that field
		/// exactly.
		/// </summary>
		private static Control Inner(Control owner, string name) { return (Control)owner.GetType().GetField(name, Any).GetValue(owner); }

		[Fact]
		public void ComboBoxBoundToATableReadsAndSetsTheValueByColumn()
		{
			DataTable table = new DataTable();
			table.Columns.Add("Id", typeof(int));
			table.Columns.Add("Name", typeof(string));
			table.Rows.Add(new object[] { 7, "Audi" });
			table.Rows.Add(new object[] { 9, "BMW" });
			var combo = new AOComboBox { DropDownStyle = ComboBoxStyle.DropDownList, AutoExpand = false };
			// A WinForms combo box needs a binding context for DataSource, which it gets from the
			// form it is hosted on, so it is hosted before being bound.
			var form = UiHelper.Host(combo);
			combo.DisplayMember = "Name";
			combo.ValueMember = "Id";
			combo.DataSource = table;

			combo.SelectedIndex = 0;
			// Value returns the ValueMember column, Id, and not the displayed Name. Setting Value
			// to 9 selects the row where Id is 9.
			Assert.Equal(7, combo.Value);
			combo.Value = 9;
			Assert.Equal(1, combo.SelectedIndex);
			form.Close();
		}

		[Fact]
		public void DateSelectionKeepsTheDateWithARegularExpressionOrWithoutTime()
		{
			Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
			// The date's text contains "2024", so the date is kept under this expression.
			var withExpression = new AODateSelection { InputValidationRegularExpression = "2024" };
			withExpression.Date = new DateTime(2024, 5, 17);
			Assert.Equal(new DateTime(2024, 5, 17), withExpression.Date);

			var withTime = new AODateSelection { ShowTime = true };
			withTime.Date = new DateTime(2024, 5, 17, 10, 30, 0);
			// Emptying the hour and minute boxes leaves the date at midnight rather than making it
			// invalid.
			Inner(withTime, "cboHour").Text = "";
			Inner(withTime, "cboMinute").Text = "";
			Assert.Equal(new DateTime(2024, 5, 17), withTime.Date);
		}

		[Fact]
		public void TabControlValueShowsThePageAndRemovingTheSelectedPageClearsTheSelection()
		{
			var tabs = new AOTabControl { Dock = DockStyle.Fill };
			var first = new AOTabPage { Text = "Pkw" };
			var second = new AOTabPage { Text = "Lkw" };
			tabs.TabPages.Add(first);
			tabs.TabPages.Add(second);
			var form = UiHelper.Host(tabs);

			tabs.Value = 1;
			Application.DoEvents();
			Assert.True(((Control)second).Visible);

			tabs.TabPages.Remove(second);
			Assert.Null(tabs.SelectedTab);
			form.Close();
		}

		[Fact]
		public void NumberTextBoxAppliesItsFormatAndStopsAByteAtItsMinimum()
		{
			var number = new AONumberTextBox { ValueType = ValueTypeEnum.Double, Format = "N2" };
			number.Value = 3.5;
			// N2 depends on the current culture, so the expected text is formatted with the same
			// culture.
			Assert.Equal(3.5.ToString("N2"), number.Text);

			var small = new AONumberTextBox { ValueType = ValueTypeEnum.Byte, Minimum = 0, Text = "0" };
			// The argument false is the step down here: a Byte at its minimum of 0 must stay 0.
			typeof(AONumberTextBox).GetMethod("HandleIncrement", Any).Invoke(small, new object[] { false });
			Assert.Equal("0", small.Text);
		}

		[Fact]
		public void RequiredFileNameMustNameAnExistingFile()
		{
			var box = new AOFileNameTextBox { InputRequired = true, CheckFileExists = true };
			box.Text = Path.Combine(Path.GetTempPath(), "no-such-file-" + Guid.NewGuid().ToString("N") + ".txt");
			// The path uses a fresh GUID, so no file can exist there.
			Assert.Equal(ValidationResult.FileNotFound, box.ValidateInput(new ErrorInfos()));
		}

		[Fact]
		public void DeletingAVisibleRowLowersTheFilteredCount()
		{
			var list = new AODataList();
			list.Size = new System.Drawing.Size(400, 300);
			list.Columns.Add(new DataListIdColumn("Id", "Id"));
			list.Columns.Add(new DataListPlainTextColumn("Make", "Make", 100));
			AODataTable table = new AODataTable();
			table.Columns.Add("Id", typeof(int));
			table.Columns.Add("Make", typeof(string));
			table.Rows.Add(new object[] { 1, "Opel" });
			table.Rows.Add(new object[] { 2, "Audi" });
			// AcceptChanges makes the rows Unchanged, so Delete marks a row as Deleted instead of
			// removing it as it would an Added row.
			table.AcceptChanges();
			list.DataTable = table;
			list.CreateControl();
			// Refreshing on table changes is turned off, yet the quick filter count must still
			// drop from 2 to 1.
			list.RefreshOnDataTableChanges = false;
			int before = list.Legend.QuickFilters[0].FilteredRecordCount;

			table.Rows[0].Delete();

			Assert.Equal(2, before);
			Assert.Equal(1, list.Legend.QuickFilters[0].FilteredRecordCount);
		}
	}
}
