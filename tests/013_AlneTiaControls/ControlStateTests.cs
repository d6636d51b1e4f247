/*
 * Tests for the custom WinForms controls: toolbar hover state after a button is removed, painting
 * an empty tree, cell settings and widths, check-list items and the standard-items dialog. They
 * also cover wrapped text box rows, typed validation, switch colours and vehicle package
 * selection. Protected and private members such as OnMouseMove, OnPaint, a private field and a
 * menu handler are reached by reflection. UiHelper.Host places a control on a form, which each
 * test closes itself. Sharing the "WinForms" collection makes xUnit run these tests one at a time.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AlneTia.Controls;
using AlneTia.Controls.Controls;
using AlneTia.Data;
using AlneTia.Data.VehicleData;
using Xunit;

namespace AlneTia.Tests
{
	[Collection("WinForms")]
	public class ControlStateTests
	{
		/// <summary>
		/// Covers both public and non-public instance members, so GetMethod and GetField find
		/// protected and private ones.
		/// </summary>
		private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

		private class PaintableTree : AOTreeView
		{
			/// <summary>
			/// Exposes the protected OnPaint, so a test can paint onto any Graphics, here a bitmap.
			/// </summary>
			public void PaintOn(Graphics g) { this.OnPaint(new PaintEventArgs(g, this.ClientRectangle)); }
		}

		[Fact]
		public void ToolbarKeepsWorkingWhenAClickHandlerRemovesTheHighlightedButton()
		{
			var toolbar = new AOToolbar { Dock = DockStyle.Top };
			toolbar.Buttons.Add(new AOToolbarButton { Name = "btnOpen", Text = "Öffnen" });
			toolbar.Buttons.Add(new AOToolbarButton { Name = "btnSave", Text = "Speichern" });
			var form = UiHelper.Host(toolbar);
			toolbar.Refresh();
			var move = typeof(Control).GetMethod("OnMouseMove", Any);
			Func<int, MouseEventArgs> over = i =>
			{
				// Reads each button's private xPosition. Two pixels in from that edge at half the
				// toolbar height lands on the button.
				int x = (int)typeof(AOToolbarButton).GetField("xPosition", Any).GetValue(toolbar.Buttons[i]);
				return new MouseEventArgs(MouseButtons.None, 0, x + 2, toolbar.Height / 2, 0);
			};

			move.Invoke(toolbar, new object[] { over(1) });	// the last button is highlighted
			toolbar.Buttons.Remove(toolbar.Buttons[1]);
			// Moving over the first button after the highlighted one was removed must not fail.
			// The test passes if no exception occurs and one button is left.
			move.Invoke(toolbar, new object[] { over(0) });
			form.Close();

			Assert.Single(toolbar.Buttons);
		}

		[Fact]
		public void EmptyTreeWithRootLinesPaints()
		{
			var tree = new PaintableTree { ShowRootLines = true, Dock = DockStyle.Fill };
			var form = UiHelper.Host(tree);
			using (var bitmap = new Bitmap(200, 100))
			using (var g = Graphics.FromImage(bitmap))
				tree.PaintOn(g);
			form.Close();
		}

		[Fact]
		public void CellsTakeSettingsBeforeTheyBelongToATree()
		{
			// Settings given before a cell belongs to any item must be kept as set.
			var text = new AOTreeViewTextCell("t", "Audi", 100) { LeftPadding = 4, YPadding = 2, Visible = false, Enabled = false };
			var image = new AOTreeViewImageCell("i") { LeftPadding = 4 };
			var check = new AOTreeViewCheckBoxCell("c", "Klima", 20) { Checked = true, LeftPadding = 4 };

			Assert.False(text.Enabled);
			Assert.Equal(4, image.LeftPadding);
			Assert.True(check.Checked);

			var tree = new AOTreeView();
			var item = new AOTreeViewItem("audi", tree, null, new AOTreeViewTextCell("t", "Audi", 100));
			var replacement = new AOTreeViewTextCell("t", "BMW", 100);
			// Replacing a cell through the indexer must make the item its Parent.
			item.Cells["t"] = replacement;
			Assert.Same(item, replacement.Parent);
		}

		[Fact]
		public void CheckBoxCellTakesItsConfiguredWidthInTheRow()
		{
			var tree = new AOTreeView();
			var item = new AOTreeViewItem("audi", tree, null, new AOTreeViewCheckBoxCell("c", "Klima", 100), new AOTreeViewTextCell("t", "Audi", 50));

			// Checkbox width 100, plus the tree's margin, plus text width 50.
			Assert.Equal(100 + tree.CellMargin + 50, item.GetWidth());
		}

		[Fact]
		public void ItemBuiltTickedWithAGroupIsTicked()
		{
			var item = new CheckListItem("Klima", "Komfort", true, false, new AOCheckList());

			Assert.True(item.Value);
		}

		[Fact]
		public void StandardItemsRemovedFromTheGridButTickedStayAsNormalItems()
		{
			var checkList = new AOCheckList { DefaultItemsEditEnabled = true };
			checkList.Items.Add("Klima", true, true);
			checkList.Items.Add("ABS", true, true);
			checkList.Items.Add("Radio", false, false);
			var form = UiHelper.Host(checkList);
			Exception error = null;

			// Both standard items are deleted in the edit dialog, then OK.
			UiHelper.WhenShown<Form>(f =>
			{
				try
				{
					((AOButton)f.Controls.Find("btnDelete", true).Single()).PerformClick();
					((AOButton)f.Controls.Find("btnDelete", true).Single()).PerformClick();
					((AOButton)f.Controls.Find("btnOk", true).Single()).PerformClick();
				}
				catch (Exception e) { error = e; f.Close(); }
			}, "frmEditStandardItems");
			// Opens the dialog through the private menu handler, with a null sender.
			typeof(AOCheckList).GetMethod("mnuContextEditStandardItems_Click", Any)
				.Invoke(checkList, new object[] { null, EventArgs.Empty });
			form.Close();

			Assert.Null(error);
			// Both removed standard items were ticked, so all three names stay in their order and
			// none is marked as default any more.
			Assert.Equal(new[] { "Klima", "ABS", "Radio" }, Enumerable.Range(0, checkList.Items.Count).Select(i => checkList.Items[i].Name));
			Assert.DoesNotContain(Enumerable.Range(0, checkList.Items.Count), i => checkList.Items[i].IsDefault);
		}

		[Fact]
		public void RealTextBoxRowsAreTheTypedRowsOfAWrappingTextBox()
		{
			var box = new TextBox { Multiline = true, WordWrap = true, Width = 80, Height = 200 };
			var form = UiHelper.Host(box);
			box.Text = "eins zwei drei vier fünf sechs sieben\r\nacht";
			// Lets the form process pending messages before the rows are read.
			Application.DoEvents();

			var rows = AlneTia.Controls.Utils.GetRealTextBoxRows(box);
			form.Close();

			// The first typed line is wider than the 80-pixel box and wraps on screen, yet it must
			// come back as one row. Only the CRLF splits rows.
			Assert.Equal(new[] { "eins zwei drei vier fünf sechs sieben", "acht" }, rows);
		}

		[Fact]
		public void NumberTypedTextWithinMaximumLengthIsStillCheckedForItsType()
		{
			var text = new AOTextBox { ValueType = ValueTypeEnum.Int, MaximumLength = 5, Text = "abc" };
			// "abc" fits MaximumLength 5 but is not an Int, so it must still fail. "123" passes.
			Assert.NotEqual(ValidationResult.Valid, text.ValidateInput(new ErrorInfos()));
			text.Text = "123";
			Assert.Equal(ValidationResult.Valid, text.ValidateInput(new ErrorInfos()));
		}

		[Fact]
		public void SwitchGetsItsBackColorBackWhenValidAgain()
		{
			var sw = new AOSwitch();
			Color valid = sw.BackColor;
			sw.SetValidationState(false);
			// The invalid state must change BackColor, and the valid state must restore the
			// original.
			Assert.NotEqual(valid, sw.BackColor);
			sw.SetValidationState(true);
			Assert.Equal(valid, sw.BackColor);
		}

		[Fact]
		public void ReferenceToOneVehicleOfAPackageSelectsOnlyItsRow()
		{
			AOVehiclePackageList list = new AOVehiclePackageList();
			// The column reads Vehicle.Mileage, so selected rows expose that key.
			list.Columns.Add("Km", VehicleListColumnType.Number, "Vehicle.Mileage", 100, false, true);
			VehiclePackage package = new VehiclePackage();
			package.Vehicles.Add(new Vehicle { Mileage = 12345 });
			Vehicle second = new Vehicle { Mileage = 54321 };
			package.Vehicles.Add(second);
			list.VehiclePackageList = new VehiclePackages { package };

			// Selecting the package's second vehicle must select its row alone, and that row's
			// mileage comes back as the decimal 54321.
			list.SelectedVehicles.Add(package, second);

			Assert.Single(list.SelectedRows);
			Assert.Equal(54321m, list.SelectedRows[0]["Vehicle.Mileage"]);
		}
	}
}
