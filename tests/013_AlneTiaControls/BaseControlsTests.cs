/*
 * Drives the custom WinForms controls and dialogs in a real message loop. UiHelper hosts a control
 * on a shown form, or reaches a modal form through a timer that ticks inside that form's modal
 * loop. Private click handlers are started through reflection, and text inputs are tested under
 * the de-DE culture so that dates and numbers parse the same on every machine. All classes share
 * the WinForms collection, so xUnit runs them one after another.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using AlneTia.Controls;
using AlneTia.Data;
using AlneTia.Forms;
using Xunit;

namespace AlneTia.Tests
{
	/// <summary>
	/// Runs an action on the first visible form of type T once it is open (inside its modal loop).
	/// </summary>
	internal static class UiHelper
	{
		/// <summary>
		/// The timer has to be started before the call that shows the modal form. That call does
		/// not return until the form closes, and only its message loop lets the WinForms timer
		/// tick. A typeName narrows the match when T is just Form. The timer is stopped and
		/// disposed before the action runs, so the action runs at most once.
		/// </summary>
		public static void WhenShown<T>(Action<T> action, string typeName = null) where T : Form
		{
			var timer = new System.Windows.Forms.Timer { Interval = 100 };
			timer.Tick += (s, e) =>
			{
				// Only visible forms count, so a form that is created but not yet shown is not
				// handled too early.
				T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (typeName == null || f.GetType().Name == typeName));
				if (form != null)
				{
					timer.Stop();
					timer.Dispose();
					action(form);
				}
			};
			timer.Start();
		}

		/// <summary>
		/// DoEvents lets the form create handles and lay out the control before the test uses it.
		/// The caller must close the returned form.
		/// </summary>
		public static Form Host(Control control)
		{
			var form = new Form { ClientSize = new Size(500, 300), ShowInTaskbar = false };
			form.Controls.Add(control);
			form.Show();
			Application.DoEvents();
			return form;
		}
	}

	[Collection("WinForms")]
	public class BaseInputTests
	{
		[Fact]
		public void TextNumberAndDateInputsRejectBadInputAndReportTheError()
		{
			// The de-DE culture makes "28.02.2020" a valid date. "31.02.2020" fails because
			// February has no 31st day.
			Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");

			var text = new AOTextBox { MaximumLength = 3, Text = "abcdef" };
			var errors = new ErrorInfos();
			// Text of six characters against a maximum of 3 gives InputTooLong. The message must
			// carry the actual length and must not contain an unresolved "[error_" placeholder.
			Assert.Equal(ValidationResult.InputTooLong, text.ValidateInput(errors));
			Assert.Contains("6", errors.Single().ErrorMessage);
			Assert.DoesNotContain("[error_", errors.Single().ErrorMessage);

			// The value 5 is below the minimum of 10, so the error message is expected to name
			// that minimum.
			var number = new AONumberTextBox { ValueType = ValueTypeEnum.Int, Minimum = 10, Text = "5" };
			errors = new ErrorInfos();
			Assert.NotEqual(ValidationResult.Valid, number.ValidateInput(errors));
			Assert.Contains("10", errors.Single().ErrorMessage);
			number.Text = "12";
			Assert.Equal(ValidationResult.Valid, number.ValidateInput(new ErrorInfos()));

			var date = new AODateTextBox { Text = "31.02.2020" };
			errors = new ErrorInfos();
			Assert.NotEqual(ValidationResult.Valid, date.ValidateInput(errors));
			Assert.NotEmpty(errors);
			date.Text = "28.02.2020";
			Assert.Equal(ValidationResult.Valid, date.ValidateInput(new ErrorInfos()));
		}

		[Fact]
		public void ComboBoxAndListBoxSelectAnItem()
		{
			var combo = new AOComboBox();
			var list = new AOListBox();
			// Selection is set only after the controls are hosted on a shown form. The combo's
			// Text is expected to follow the selected item.
			var form = UiHelper.Host(combo);
			form.Controls.Add(list);
			combo.Items.AddRange(new object[] { "Audi", "BMW", "Opel" });
			list.Items.AddRange(new object[] { "Audi", "BMW", "Opel" });

			combo.SelectedIndex = 1;
			list.SelectedIndex = 2;

			Assert.Equal("BMW", combo.SelectedItem);
			Assert.Equal("BMW", combo.Text);
			Assert.Equal("Opel", list.SelectedItem);
			form.Close();
		}

		[Fact]
		public void DateTimeBoxButtonOpensThePopupAndOkWritesTheTimeBack()
		{
			Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
			var box = new AODateTimeTextBox();
			var form = UiHelper.Host(box);
			box.Value = new DateTime(2026, 5, 3, 14, 30, 15);
			bool selected = false;
			box.DateSelected += (s, e) => selected = true;

			// innerButton_Click is private and declared on the AOButtonTextBox base, so it is
			// found through that type. The popup it opens is then looked up among the open forms,
			// with no timer.
			typeof(AOButtonTextBox).GetMethod("innerButton_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
				.Invoke(box, new object[] { null, EventArgs.Empty });
			var popup = Application.OpenForms.OfType<AODateTimePopup>().Single();
			popup.Controls.Find("txtHour", true).Single().Text = "16";
			((AOButton)popup.Controls.Find("btnOk", true).Single()).PerformClick();
			form.Close();

			Assert.True(selected);
			// Only the hour is changed in the popup. The date, minutes and seconds from Value must
			// come back unchanged after OK.
			Assert.Equal("03.05.2026 16:30:15", box.Text);
		}
	}

	[Collection("WinForms")]
	public class BaseContainerTests
	{
		/// <summary>
		/// Exposes the protected OnMouseDown so the test can click at exact client coordinates.
		/// </summary>
		private class ClickableTree : AOTreeView
		{
			public void ClickAt(int x, int y) { this.OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0)); }
		}

		[Fact]
		public void TreeShowsItemsAddedBeforeItsFormIsShownAndItsPlusExpandsThem()
		{
			var tree = new ClickableTree { Dock = DockStyle.Fill };
			var form = new Form { ClientSize = new Size(500, 300), ShowInTaskbar = false };
			form.Controls.Add(tree);
			// The items are added before the form is shown, so the tree has to handle them when
			// its handle is created.
			var audi = new AOTreeViewItem("audi", tree, null, null, false, new AOTreeViewTextCell("t", "Audi", 150));
			audi.Items.Add(new AOTreeViewItem("a4", tree, audi, new AOTreeViewTextCell("t", "A4", 150)));
			tree.Items.Add(audi);
			form.Show();
			Application.DoEvents();

			// Half the row height puts the click in the vertical middle of the first row.
			tree.ClickAt(14, 10 + audi.Height / 2);	// the plus left of the first row
			form.Close();

			Assert.True(audi.IsExpanded);
		}

		[Fact]
		public void CheckListEditsItsStandardItems()
		{
			var checkList = new AOCheckList { DefaultItemsEditEnabled = true };
			checkList.Items.Add("Klima", true);
			checkList.Items.Add("ABS", true);
			checkList.Items.Add("Radio", true);
			bool changed = false;
			checkList.DefaultItemsChanged += (s, e) => changed = true;
			// The edit dialog is modal, so the timer must be armed before the handler below opens
			// it. The reflected call returns only after the dialog closes.
			var form = UiHelper.Host(checkList);

			// The first standard item is moved down one place in the edit dialog, then OK.
			UiHelper.WhenShown<Form>(f =>
			{
				((AOButton)f.Controls.Find("btnDown", true).Single()).PerformClick();
				((AOButton)f.Controls.Find("btnOk", true).Single()).PerformClick();
			}, "frmEditStandardItems");
			typeof(AOCheckList).GetMethod("mnuContextEditStandardItems_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
				.Invoke(checkList, new object[] { null, EventArgs.Empty });
			form.Close();

			Assert.True(changed);
			// Moving the first item down swaps Klima and ABS, and Radio stays last.
			Assert.Equal(new[] { "ABS", "Klima", "Radio" }, Enumerable.Range(0, checkList.Items.Count).Select(i => checkList.Items[i].Name));
		}

		[Fact]
		public void ToolbarRaisesButtonClickWithTheButtonsName()
		{
			var toolbar = new AOToolbar { Dock = DockStyle.Top };
			toolbar.Buttons.Add(new AOToolbarButton { Name = "btnSearch", Text = "Suchen" });
			var form = UiHelper.Host(toolbar);
			// Refresh makes the toolbar lay out and paint its button, so a mouse position can hit
			// it.
			toolbar.Refresh();
			string clicked = null;
			toolbar.ButtonClick += (s, e) => clicked = e.ButtonName;

			// These MethodInfo objects come from Control, but Invoke still calls the toolbar's
			// overrides.
			var down = typeof(Control).GetMethod("OnMouseDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
			var up = typeof(Control).GetMethod("OnMouseUp", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
			// The scan steps across the width in 4-pixel steps at mid-height until a button
			// reports a click, so the test does not depend on where the button is drawn.
			for (int x = 0; x < toolbar.Width && clicked == null; x += 4)
			{
				var args = new MouseEventArgs(MouseButtons.Left, 1, x, toolbar.Height / 2, 0);
				down.Invoke(toolbar, new object[] { args });
				up.Invoke(toolbar, new object[] { args });
			}
			form.Close();

			Assert.Equal("btnSearch", clicked);
		}

		[Fact]
		public void TabControlSwitchesPages()
		{
			var tabs = new AOTabControl { Dock = DockStyle.Fill };
			var first = new AOTabPage { Text = "Pkw" };
			var second = new AOTabPage { Text = "Lkw" };
			tabs.TabPages.Add(first);
			tabs.TabPages.Add(second);
			var form = UiHelper.Host(tabs);
			int changedTo = -1;
			tabs.SelectedIndexChanged += (s, e) => changedTo = tabs.SelectedIndex;

			tabs.SelectedIndex = 1;
			// DoEvents lets the page change update which page is visible before it is checked.
			Application.DoEvents();

			Assert.Same(second, tabs.SelectedTab);
			Assert.Equal(1, changedTo);
			Assert.True(((Control)second).Visible);
			Assert.False(((Control)first).Visible);
			form.Close();
		}
	}

	[Collection("WinForms")]
	public class BaseDialogTests
	{
		[Fact]
		public void MessageDialogReturnsTheButtonPressed()
		{
			// The handler is armed before the modal ShowQuestion call. Pressing No makes that call
			// return DialogResult.No.
			UiHelper.WhenShown<AOMessageDialog>(d => ((AOButton)d.Controls.Find("btnNo", true).Single()).PerformClick());
			Assert.Equal(DialogResult.No, AOMessageDialog.ShowQuestion("Frage", "Wirklich?"));

			UiHelper.WhenShown<AOMessageDialog>(d => ((AOButton)d.Controls.Find("btnRetry", true).Single()).PerformClick());
			// Button2 is the default, but the button actually pressed, Retry, decides the result.
			Assert.Equal(DialogResult.Retry, AOMessageDialog.Show("T", "H", "Text", MessageBoxButtons.RetryCancel, MessageBoxIcon.Error, MessageBoxDefaultButton.Button2));
		}
	}
}
