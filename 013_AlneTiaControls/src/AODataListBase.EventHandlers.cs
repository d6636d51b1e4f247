/*
 * Keeps the list's drawing, selection, row heights and quick-filter record counts in step with its
 * DataTable, scroll bars, filter text box and focus state. RowChanging and RowChanged share state:
 * the first snapshots a row's current values and whether the row was in dataView, and the second
 * hands that snapshot to UpdateQuickFiltersRecordCount. The dontHandleDataChangedEvents flag lets
 * every table-event handler here bail out at once. A timer auto-scrolls the data panel while a
 * column is dragged past either edge, and PreProcessMessage can keep Tab inside the control.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Security;
using System.Text;
using System.Windows.Forms;
using AlneTia.Common;
using AlneTia.Common.NullableTypes;
using AlneTia.Data;
using AlneTia.Utils;
using AlneTia.Mail;

namespace AlneTia.Controls
{
	public partial class AODataListBase : Control, IAOControl, IExtendedInputControl, ITabTrapable, IReadOnlySupport, ICultureChange
	{
		#region privates

		/// <summary>
		/// Gives selection-changing listeners a veto before a row is deleted; if they cancel, the
		/// row's changes are rolled back with RejectChanges, otherwise quick-filter counts are
		/// adjusted while the row's values can still be read.
		/// </summary>
		private void dataTable_RowDeleting(object sender, DataRowChangeEventArgs e)
		{
			if (dontHandleDataChangedEvents == true)
			{
				return;
			}

			CancelEventArgs args = new CancelEventArgs(false);
			FireSelectionChanging(args);
			if (args.Cancel == true)
			{
				e.Row.RejectChanges();
				return;
			}

			UpdateQuickFiltersRecordCount(e.Row, null, false, DataAction.Delete);
		}

		private void dataTable_RowDeleted(object sender, DataRowChangeEventArgs e)
		{
			if (dontHandleDataChangedEvents == true || dontHandleRowDeleted == true)
			{
				return;
			}

			bool selectionChanged = false;
			// Walks backwards so RemoveAt never shifts an entry not yet visited. It also drops any
			// other selected rows already Deleted or Detached, not just e.Row; e.g. with three
			// selected rows and the middle one deleted, index 1 goes and index 2 is still checked.
			for (int i = selectedRows.Count - 1; i >= 0; i--)
			{
				if (selectedRows[i] == e.Row || selectedRows[i].RowState == DataRowState.Deleted || selectedRows[i].RowState == DataRowState.Detached)
				{
					selectionChanged = true;
					selectedRows.RemoveAt(i);
					// Drops the selectedIndices entry at the same position i as the removed
					// entry in selectedRows.
					if (i < selectedIndices.Count)
					{
						selectedIndices.RemoveAt(i);
					}
				}
			}
			// SelectionChanged is raised once, and only if at least one selected row was removed.
			if (selectionChanged == true)
			{
				SelectionChangedEventArgs args = new SelectionChangedEventArgs(selectedRows);
				OnSelectionChanged(args);
			}
			

			if (this.refreshOnDataTableChanges == true)
			{
				this.Refresh(true, true);
			}
		}

		private void dataTable_RowChanging(object sender, DataRowChangeEventArgs e)
		{
			if (dontHandleDataChangedEvents == true)
			{
				return;
			}

			// The snapshot is rebuilt on every change and stays empty when the row has no Current
			// version; dataTable_RowChanged reads it, so this handler must run first for the same
			// row.
			oldRowValues.Clear();
			if (e.Row.HasVersion(DataRowVersion.Current))
			{
				foreach (DataColumn column in ((DataTable)dataTable).Columns)
				{
					oldRowValues.Add(column.ColumnName, e.Row[column.ColumnName, DataRowVersion.Current]);
				}
			}

			changedRowWasInDataView = false;
			// Linear scan, so each row change costs time proportional to the number of rows in the
			// view.
			for (int i = 0; i < dataView.Count; i++)
			{
				if (e.Row == dataView[i].Row)
				{
					changedRowWasInDataView = true;
					break;
				}
			}
		}

		private void dataTable_RowChanged(object sender, DataRowChangeEventArgs e)
		{
			if (dontHandleDataChangedEvents == true)
			{
				return;
			}

			// Additions are left to dataTable_RowAdded; only other actions update counts and
			// layout here.
			if (e.Action != DataRowAction.Add && e.Action != DataRowAction.Commit)
			{
				if (allowIndividualRowHeights)
				{
					InitializeControl(false);
				}
				UpdateQuickFiltersRecordCount(e.Row, oldRowValues, changedRowWasInDataView, DataAction.Change);
				InitializeControl(true);
				Invalidate();
			}
		}

		private void dataTable_RowAdded(object sender, DataRowEventArgs e)
		{
			if (dontHandleDataChangedEvents == true)
			{
				return;
			}

			// With one shared row height, a new row copies the last height, and only an empty list
			// is measured. Example: measured 19, minRowHeight 18, rowPadding 2, a 16-pixel icon:
			// max(19, 18+4) = 22, then max(22, 16+4) = 22.
			if (allowIndividualRowHeights)
			{
				InitializeControl(false);
			}
			else
			{
				if (rowHeights.Count > 0)
				{
					rowHeights.Add(rowHeights[rowHeights.Count - 1]);
				}
				else
				{
					int minQuickFilterIconheight = 0;
					if (this.textRowsPerDataRow > 0 && this.adjustMinRowHeightOnStatusIcons == true)
					{
						//always adjust text rows to quickfilter icon height
						for (int i = 0; i < this.legend.QuickFilters.Count; i++)
						{
							if (this.legend.QuickFilters[i].Icon != null)
							{
								minQuickFilterIconheight = Math.Max(minQuickFilterIconheight, this.legend.QuickFilters[i].Icon.Height + 2 * this.rowPadding);
							}
						}
					}

					// The Graphics is needed to measure text and is disposed by the using block.
					using (Graphics g = this.CreateGraphics())
					{
						int rowheight;

						this.GetRowHeightAndTextRowsForAllVisibleColumns(g, 0, out rowheight);

						if (this.minRowHeight > 0)
						{
							rowheight = Math.Max(rowheight, this.minRowHeight + (2 * rowPadding));
						}

						if (minQuickFilterIconheight > 0)
						{
							rowheight = Math.Max(rowheight, minQuickFilterIconheight);
						}

						rowHeights.Add(rowheight);
					}
				}
			}

			this.UpdateQuickFiltersRecordCount(e.Row, null, false, DataAction.Add);
			InitializeControl(true);
			Invalidate();
		}

		/// <summary>
		/// Only the legend area is repainted; data scrolling below repaints the data panel and
		/// moves any visible edit control with the cells.
		/// </summary>
		private void hsbLegend_Scroll(object sender, ScrollEventArgs e)
		{
			Invalidate(this.legend.Rectangle);
		}

		private void hsbData_Scroll(object sender, ScrollEventArgs e)
		{
			Invalidate(dataPanelInfo.Rectangle);
			if (isEditControlVisible)
			{
				PositionEditControl();
			}
		}

		/// <summary>
		/// Enter and Leave both repaint the data panel so it is redrawn whenever focus changes.
		/// </summary>
		private void DataList_Leave(object sender, EventArgs e)
		{
			Invalidate(dataPanelInfo.Rectangle);
		}

		private void DataList_Enter(object sender, EventArgs e)
		{
			Invalidate(dataPanelInfo.Rectangle);
		}

		private void headerContextMenu_HideColumn_Click(object sender, EventArgs e)
		{
			// A currentColumn of -1 means no column, and the menu item does nothing.
			if (currentColumn > -1)
			{
				columns[currentColumn].Visible = false;
				InitializeControl(false);
				Invalidate();
			}

		}

		private void headerContextMenu_ShowHideColumns_Click(object sender, EventArgs e)
		{
			ShowColumnSelectionForm();
		}

		private void headerContextMenu_ColumnFilterInclusion_Click(object sender, EventArgs e)
		{
			ShowColumnFilterInclusionForm();
		}

		private void mnuFilterTextBoxColumnFilterInclusion_Click(object sender, EventArgs e)
		{
			ShowColumnFilterInclusionForm();
		}

		private void txtFilter_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Keys typed in the filter box are forwarded to the list's own handlers first. In the
			// on-demand modes the filter is applied only on Enter ('\r'), while the on-change
			// modes apply it in txtFilter_TextChanged.
			this.OnKeyPress(e);

			if ((userFilterMode == UserFilterMode.FilterOnDemandFromStart || userFilterMode == UserFilterMode.FilterOnDemandInside)
				&& e.KeyChar == '\r')
			{
				SetUserFilter();
			}
		}

		private void txtFilter_KeyDown(object sender, KeyEventArgs e)
		{
			this.OnKeyDown(e);
		}

		private void txtFilter_TextChanged(object sender, EventArgs e)
		{
			if (userFilterMode == UserFilterMode.FilterOnChangeFromStart || userFilterMode == UserFilterMode.FilterOnChangeInside)
			{
				SetUserFilter();
			}
		}

		private void txtFilter_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				// The menu text is reread from the resource handler on each right-click, and the
				// item is hidden when filtering is off.
				filterTextBoxContextMenu.MenuItems[0].Text = Globals.ResourceHandler.GetString("menu_ColumnFilterInclusion");
				filterTextBoxContextMenu.MenuItems[0].Visible = (userFilterMode != UserFilterMode.None);

				// e.X and e.Y are relative to the text box, so its Left and Top shift the point
				// into this control's coordinates.
				filterTextBoxContextMenu.Show(this, new Point(txtFilter.Left + e.X, txtFilter.Top + e.Y));
			}
		}

		private void vsbData_ValueChanged(object sender, EventArgs e)
		{
			SetTopIndex(vsbData.Value, false);
			if (isEditControlVisible)
			{
				PositionEditControl();
			}
		}

		private void vsbLegend_Scroll(object sender, ScrollEventArgs e)
		{
			// The offset is the negated scroll value, e.g. value 30 draws the legend 30 pixels
			// higher.
			legendYOffset = vsbLegend.Value * -1;
			Invalidate(this.Legend.Rectangle);
		}

		private void columnMoveTimer_Tick(object sender, EventArgs e)
		{
			if (this.currentActionColumnInfo == null)
			{
				((Timer)sender).Enabled = false;
				return;
			}

			// The column's left edge is the mouse X minus the grab offset. Example: column at 100
			// grabbed at 130, mouse now at 20: 20 - 30 = -10, so the list scrolls left.
			int columnXLocationInControl = this.currentActionColumnInfo.CurrentMouseX - (this.currentActionColumnInfo.MouseX - this.currentActionColumnInfo.ColumnX);

			if (columnXLocationInControl < 0)
			{
				// In column mode each tick moves the scroll bar by one; otherwise it moves by the
				// dragged column's width. In both cases the timer stops itself when the bar
				// reaches its limit.
				if (this.scrollByColumns)
				{
					if (hsbData.Value > 0)
					{
						hsbData.Value--;

						if (hsbData.Value == 0)
						{
							((Timer)sender).Enabled = false;
						}

						Invalidate(this.dataPanelInfo.Rectangle);
					}
				}
				else
				{
					if (hsbData.Value > 0)
					{
						int newvalue = hsbData.Value - this.currentActionColumnInfo.Column.Width;
						if (newvalue <= 0)
						{
							// Clamped at zero so the scroll bar never gets a negative value.
							newvalue = 0;
							((Timer)sender).Enabled = false;
						}
						hsbData.Value = Math.Max(0, newvalue);
						Invalidate(this.dataPanelInfo.Rectangle);
					}
				}
			}
			else if (columnXLocationInControl + this.currentActionColumnInfo.Column.Width > Width)
			{
				if (this.scrollByColumns)
				{
					if (hsbData.Value < hsbData.Maximum)
					{
						hsbData.Value++;

						if (hsbData.Value == hsbData.Maximum)
						{
							((Timer)sender).Enabled = false;
						}

						Invalidate(this.dataPanelInfo.Rectangle);
					}
				}
				else
				{
					if (hsbData.Value < hsbData.Maximum)
					{
						int newvalue = hsbData.Value + this.currentActionColumnInfo.Column.Width;
						if (newvalue >= hsbData.Maximum)
						{
							// Clamped at Maximum for the same reason on the right.
							newvalue = hsbData.Maximum;
							((Timer)sender).Enabled = false;
						}
						hsbData.Value = Math.Max(0, newvalue);
						Invalidate(this.dataPanelInfo.Rectangle);
					}
				}
			}
		}


		private void vsbData_MouseEnter(object sender, EventArgs e)
		{
			this.Cursor = Cursors.Default;
		}
		#endregion

		#region publics

		/// <summary>
		/// PrePorcessMessage.  Ones the framework has determined that a mesage
		/// should be processed this method is called.  It is our chance to
		/// change the behavior if we desire. In this app we want to change
		/// the default behavior.
		/// </summary>
		public override bool PreProcessMessage(ref Message msg)
		{
			// When TrapTab is set, a Tab key-down goes to OnKeyDown with the current modifiers, so
			// Shift+Tab can be told apart. Returning true stops the default focus move.
			if (this.TrapTab == true)
			{
				if (msg.Msg == NativeMethods.WM_KEYDOWN)
				{
					Keys keyData = (Keys)msg.WParam.ToInt32();
					if (keyData == Keys.Tab)
					{
						this.OnKeyDown(new KeyEventArgs(Keys.Tab | Control.ModifierKeys));
						return true;
					}
				}
			}
			return base.PreProcessMessage (ref msg);
		}

		public override void Refresh()
		{
			// The parameterless form refreshes with both flags true, the same call the RowDeleted
			// handler makes.
			Refresh(true, true);
		}

		#endregion

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus (e);
			// The focused colour is swapped in here and originalBackColor is restored in
			// OnLostFocus.
			base.BackColor = focussedBackColor;
			if (dataView != null && selectFirstItemOnFocus 
				&& dataView.Count > 0 && selectedRows.Count == 0)
			{
				// Selection events are forced on just for this automatic selection of the first
				// row, which only happens when nothing is selected and the view has rows. The
				// caller's setting is then restored.
				bool previousDontFireSelectionChangeEvents = dontFireSelectionChangeEvents;
				dontFireSelectionChangeEvents = false;
				this.SelectedIndex = 0;
				dontFireSelectionChangeEvents = previousDontFireSelectionChangeEvents;
			}
			Invalidate();
		}

		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus (e);
			base.BackColor = originalBackColor;

			Invalidate();
		}


	}
}
