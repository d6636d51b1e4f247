using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using AlneTia.Common;

namespace AlneTia.Controls
{
	public partial class AODataListBase
	{
		#region Layout

		/// <summary>
		/// Lays out legend, filter box, scroll bars and the data panel for the current size, data
		/// and settings.
		/// </summary>
		protected internal void InitializeControl(bool calculateLegendDimensions)
		{
			// Called from property setters before the constructor has created everything.
			if (this.legend == null || this.columns == null || this.layoutSuspended)
				return;

			if (calculateLegendDimensions)
			{
				this.legend.CalculateDimensions(false);
			}

			int dataHeight = this.Height;
			int dataWidth = this.Width;

			if (this.legend.Visible)
			{
				if (this.alignment == DataListAlignment.Vertical)
				{
					this.vsbLegend.Visible = false;

					if (this.Width < this.legend.Width)
					{
						// The legend is wider than the control: it gets its own scroll bar below it.
						this.legend.Rectangle = new Rectangle(0, this.Height - this.legend.Rectangle.Height - this.hsbLegend.Height, this.legend.Width, this.legend.Rectangle.Height);
						this.hsbLegend.Left = this.legend.Rectangle.Left;
						this.hsbLegend.Width = this.ClientRectangle.Width;
						this.hsbLegend.Top = this.ClientRectangle.Height - this.hsbLegend.Height;
						this.hsbLegend.Visible = true;
						this.hsbLegend.Maximum = Math.Max(0, this.legend.Width - this.Width);
						this.hsbLegend.LargeChange = Math.Max(1, this.Width / 5);
						this.hsbLegend.SmallChange = 10;
						if (this.hsbLegend.Value > this.hsbLegend.Maximum)
						{
							this.hsbLegend.Value = Math.Max(0, this.hsbLegend.Maximum);
						}
						dataHeight -= this.hsbLegend.Height;
					}
					else
					{
						this.hsbLegend.Visible = false;
						this.legend.Rectangle = new Rectangle(0, this.Height - this.legend.Rectangle.Height, this.legend.Rectangle.Width, this.legend.Height);
					}

					// Vertically aligned, the legend takes height from the data panel.
					dataHeight -= this.legend.Rectangle.Height;
				}
				else
				{
					// Horizontally aligned, the legend takes width from the data panel.
					dataWidth = this.Width - this.legend.Width;
					this.hsbLegend.Visible = false;

					if (this.Height < this.legend.Height)
					{
						this.vsbLegend.Top = 0;
						this.vsbLegend.Left = this.ClientRectangle.Width - this.vsbLegend.Width;
						this.vsbLegend.Height = this.ClientRectangle.Height;
						this.vsbLegend.Visible = true;
						dataWidth -= this.vsbLegend.Width;
						this.legend.Rectangle = new Rectangle(this.Width - this.legend.Width - this.vsbLegend.Width, 0, this.legend.Width, this.Height);
						this.vsbLegend.Maximum = Math.Max(0, this.legend.Height - this.Height);
						this.vsbLegend.LargeChange = Math.Max(1, this.legend.RowHeight * 2);
						this.vsbLegend.SmallChange = Math.Max(1, this.legend.RowHeight);
						if (this.vsbLegend.Value > this.vsbLegend.Maximum)
						{
							this.vsbLegend.Value = Math.Max(0, this.vsbLegend.Maximum);
						}
					}
					else
					{
						this.legend.Rectangle = new Rectangle(this.Width - this.legend.Width, 0, this.legend.Width, this.Height);
						this.vsbLegend.Visible = false;
						this.legendYOffset = 0;
					}
				}

				if (this.userFilterMode != UserFilterMode.FilterDisabled)
				{
					// Filter label and box sit on the bottom edge of the legend.
					this.lblFilter.Visible = true;
					this.lblFilter.Left = this.legend.Rectangle.Left + this.legend.ItemPadding;
					this.lblFilter.Top = this.Height - this.txtFilter.Height - (this.hsbLegend.Visible ? this.hsbLegend.Height : 0) - 2;

					this.txtFilter.Visible = true;
					this.txtFilter.Left = this.lblFilter.Left + this.lblFilter.Width + 5;
					this.txtFilter.Top = this.lblFilter.Top - 2;

					this.legend.SetFilterTextBoxWidth();
				}
				else
				{
					this.lblFilter.Visible = false;
					this.txtFilter.Visible = false;
				}
			}
			else
			{
				this.hsbLegend.Visible = false;
				this.hsbLegend.Value = 0;
				this.vsbLegend.Visible = false;
				this.txtFilter.Visible = false;
				this.lblFilter.Visible = false;
			}

			this.hsbData.Left = 0;
			this.hsbData.Width = dataWidth;
			this.hsbData.Top = dataHeight - this.hsbData.Height;

			int rowsCount = (this.dataView != null ? this.dataView.Count : 0);
			int visibleRowsCount = 0;

			this.dataPanelInfo.Rectangle = new Rectangle(0, 0, dataWidth, dataHeight);

			using (Graphics g = this.CreateGraphics())
			{
				this.GetHeadingColumnTextRows(g, this.headingFont);
				this.InitDataHScrollBar(dataWidth);
				if (this.hsbData.Visible)
				{
					dataHeight -= this.hsbData.Height;
				}
				// Counted from the last row upwards: the rows that fit on the last page.
				if (rowsCount > 0)
				{
					visibleRowsCount = this.GetVisibleRowsCount(g, this.Font, dataHeight, false);
				}
			}

			this.dataPanelInfo.VerticalScrollBarRequired = (visibleRowsCount < rowsCount);
			if (this.dataPanelInfo.VerticalScrollBarRequired)
			{
				dataWidth -= this.vsbData.Width;
				this.vsbData.Top = 0;
				this.vsbData.Left = dataWidth;
				this.vsbData.Height = dataHeight;
				this.vsbData.Minimum = 0;
				// Scrolling is by whole rows, e.g. 50 rows with 20 fitting gives 0..30.
				this.vsbData.Maximum = Math.Max(0, rowsCount - visibleRowsCount);
				this.vsbData.SmallChange = 1;
				this.vsbData.LargeChange = Math.Max(1, visibleRowsCount);
				this.vsbData.Visible = true;

				this.hsbData.Width = dataWidth;
				this.InitDataHScrollBar(dataWidth);
			}
			else
			{
				this.vsbData.Visible = false;
			}
			this.dataPanelInfo.HorizontalScrollBarRequired = this.hsbData.Visible;

			this.dataPanelInfo.Rectangle = new Rectangle(0, 0, dataWidth, dataHeight);

			if (this.alignment == DataListAlignment.Vertical)
			{
				this.legend.Rectangle.Width = this.Width;
			}
			else
			{
				this.legend.Rectangle.Width = this.legend.Width;
			}

			if (this.legend.Visible)
			{
				this.legend.CalculateQuickFilterRectangles();
			}

			// Keeps the first row shown in range after a resize or a new filter.
			if (this.topIndex < 0 || !this.vsbData.Visible)
			{
				this.topIndex = 0;
			}
			else if (this.topIndex > this.vsbData.Maximum)
			{
				this.topIndex = this.vsbData.Maximum;
			}
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			this.InitializeControl(true);
			this.Invalidate();
		}

		#endregion

		#region Data view and filters

		/// <summary>
		/// Creates a new view of the data table with the current filter and sorting.
		/// </summary>
		internal void RenewDataView()
		{
			if (this.dataTable == null)
			{
				this.dataView = null;
				return;
			}

			this.dataView = new DataView(this.dataTable);
			this.dataView.RowFilter = this.GetFilterString();
			this.SetSorting();
			this.InitializeControl(true);
			this.Invalidate();
		}

		/// <summary>
		/// Gibt an, ob die Zeile mit dem angegebenen Index (im DataView) aktiviert ist. Ohne
		/// DataListRowEnabledInfo-Objekt sind alle Zeilen aktiviert.
		/// </summary>
		internal bool IsRowEnabled(int index)
		{
			if (this.rowInfoObjects.RowEnabledInfo == null || this.dataView == null || index < 0 || index >= this.dataView.Count)
				return true;

			object value = this.dataView[index][this.rowInfoObjects.RowEnabledInfo.DataField];
			return (value == DBNull.Value || Convert.ToBoolean(value));
		}

		/// <summary>
		/// Applies the extra, quick and user filter to the view; the selection is kept by primary
		/// key.
		/// </summary>
		internal void SetFilters()
		{
			if (this.dataView == null)
				return;

			this.userSelectedWithControlCursor = false;
			this.currentShiftCursorDirection = VerticalDirection.None;

			if (this.RemoveDeletedRowsFromSelection())
			{
				this.OnSelectionChanged(new SelectionChangedEventArgs(this.selectedRows));
			}

			if (this.columns.PrimaryKeyColumn == null)
			{
				throw new Exception(Globals.ResourceHandler.GetString("exception_no_primaryKey"));
			}

			StringCollection selectedPrimaryKeyValues = new StringCollection();
			for (int i = 0; i < this.selectedRows.Count; i++)
			{
				selectedPrimaryKeyValues.Add(this.selectedRows[i][this.columns.PrimaryKeyColumn.DataField].ToString());
			}

			try
			{
				this.dataView.RowFilter = this.GetFilterString();
			}
			catch (Exception ex)
			{
				throw new AODataListFilterException(ex.Message);
			}

			this.InitializeControl(true);
			this.CalculateQuickFiltersRecordCount(true);
			this.RestoreSelection(selectedPrimaryKeyValues);
			this.Invalidate();

			this.OnFiltered(new EventArgs());
		}

		/// <summary>
		/// Builds the quick filter from the selected quick filters of the legend: filters of one
		/// group are joined by OR, the groups by AND. The reset filter stands for no filter.
		/// </summary>
		internal void SetQuickFilters()
		{
			SortedDictionary<byte, string> groupFilters = new SortedDictionary<byte, string>();

			foreach (DataListQuickFilter quickFilter in this.legend.QuickFilters)
			{
				string expression = quickFilter.IsSelected ? quickFilter.GetFilterExpression() : null;
				if (expression != null && expression.Trim().Length > 0)
				{
					if (groupFilters.ContainsKey(quickFilter.GroupNumber))
						groupFilters[quickFilter.GroupNumber] += " OR " + expression;
					else
						groupFilters[quickFilter.GroupNumber] = expression;
				}
			}

			this.currentQuickFilter = null;
			foreach (string groupFilter in groupFilters.Values)
			{
				if (this.currentQuickFilter != null) this.currentQuickFilter += " AND ";
				this.currentQuickFilter += "(" + groupFilter + ")";
			}

			this.SetFilters();
		}

		#endregion

		#region Selection and clipboard

		/// <summary>Selektiert alle aktivierten Zeilen</summary>
		public void SelectAllRows()
		{
			if (this.dataView == null) return;

			this.selectedRows.Clear();
			this.selectedIndices.Clear();
			for (int i = 0; i < this.dataView.Count; i++)
			{
				if (this.IsRowEnabled(i))
				{
					this.selectedRows.Add(this.dataView[i].Row);
					this.selectedIndices.Add(i);
				}
			}

			this.OnSelectionChanged(new SelectionChangedEventArgs(this.selectedRows));
			this.Invalidate(this.dataPanelInfo.Rectangle);
		}

		/// <summary>
		/// Copies the selected rows (visible columns, tab separated, one line per row) to the
		/// clipboard. Line breaks inside a value are replaced by newLineReplacement; with
		/// withHeadings the first line holds the column headings.
		/// </summary>
		public void CopyCurrentSelectionToClipboard(string newLineReplacement, bool withHeadings)
		{
			if (this.dataView == null || this.selectedIndices.Count == 0) return;

			StringBuilder text = new StringBuilder();
			System.Collections.ObjectModel.ReadOnlyCollection<DataListColumn> visibleColumns = this.VisibleColumns;

			if (withHeadings)
			{
				for (int c = 0; c < visibleColumns.Count; c++)
				{
					if (c > 0) text.Append('\t');
					text.Append(visibleColumns[c].Heading);
				}
				text.Append(Environment.NewLine);
			}

			List<int> rows = new List<int>(this.selectedIndices);
			rows.Sort();
			foreach (int row in rows)
			{
				for (int c = 0; c < visibleColumns.Count; c++)
				{
					if (c > 0) text.Append('\t');
					string value = this.dataView[row][visibleColumns[c].DataField].ToString();
					text.Append(value.Replace("\r\n", newLineReplacement).Replace("\n", newLineReplacement));
				}
				text.Append(Environment.NewLine);
			}

			Clipboard.SetDataObject(text.ToString(), true);
		}

		/// <summary>Lädt Spalteneinstellungen und Sortierung aus der XML-Datei</summary>
		public void LoadSettings(string xmlFileName, bool loadSorting, bool loadColumnSettings)
		{
			System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
			doc.Load(xmlFileName);
			this.LoadSettings(doc, xmlFileName, loadSorting, loadColumnSettings);
			this.InitializeControl(true);
			this.Invalidate();
		}

		/// <summary>Speichert Spalteneinstellungen und Sortierung in der XML-Datei (andere Einstellungen darin bleiben erhalten)</summary>
		public void SaveSettings(string xmlFileName)
		{
			System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
			if (System.IO.File.Exists(xmlFileName))
				doc.Load(xmlFileName);
			else
				doc.AppendChild(doc.CreateElement("root"));

			this.SaveSettings(doc, xmlFileName);
			doc.Save(xmlFileName);
		}

		/// <summary>Bringt die Zeile mit dem angegebenen Index in den sichtbaren Bereich</summary>
		public void EnsureVisible(int index)
		{
			this.EnsureVisible(index, true, false);
		}

		/// <summary>Gibt die Spalte unter dem Mauszeiger zurück (oder null)</summary>
		public ColumnInfo ColumnUnderMouse()
		{
			Point position = this.PointToClient(Control.MousePosition);
			ColumnInfo columnInfo;
			this.GetRequestedColumn(position.X, position.Y, out columnInfo, 0);
			return columnInfo;
		}

		#endregion

		#region Editing

		/// <summary>Makes the column with the given index the column that is edited.</summary>
		protected void SetEditColumnInternal(int columnIndex)
		{
			this.currentActionColumnInfo = new ColumnInfo(this.columns[columnIndex], columnIndex, 0, 0, 0, false, this.SelectedIndex);
			this.selectedColumnIndex = columnIndex;

			if (this.editMode != DataListEditMode.None && this.SelectedIndex > -1 && !this.columns[columnIndex].ReadOnly)
			{
				this.SetEditControl();
			}
			this.Invalidate(this.dataPanelInfo.Rectangle);
		}

		/// <summary>Hides the edit control without saving its value.</summary>
		internal void HideEditControl()
		{
			for (int i = 0; i < this.columns.Count; i++)
			{
				DataListEditableTextColumn column = this.columns[i] as DataListEditableTextColumn;
				if (column != null && column.EditControl != null)
				{
					((Control)column.EditControl).Visible = false;
				}
			}
			this.currentEditControl = null;
		}

		internal void editControl_KeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Return:
				case Keys.Tab:
					// Return and Tab save the value (the edit controls turn Return into Tab).
					e.Handled = true;
					this.FinishEditing(sender);
					break;

				case Keys.Escape:
					// Escape discards the value.
					e.Handled = true;
					this.currentEditActionCancelled = true;
					this.editCancelled = true;
					object value = ((IAOControl)sender).Value;
					this.HideEditControl();
					this.Focus();
					this.OnAfterEdit(value, true);
					break;
			}
		}

		internal void editControl_Validating(object sender, CancelEventArgs e)
		{
			// Leaving the edit control saves its value, unless it is being closed anyway.
			if (this.dontHandleEditControlLeave || this.currentEditActionCancelled || !((Control)sender).Visible)
				return;

			if (!this.FinishEditing(sender) && ((Control)sender).Visible)
			{
				e.Cancel = true;
			}
		}

		internal void editControl_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// A resize or move cursor of the list must not stay over the edit control.
			this.Cursor = Cursors.Default;
		}

		#endregion

		#region Mouse

		protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
		{
			base.OnMouseDown(e);
			this.Focus();

			// A click into the legend toggles the quick filter under the mouse.
			if (this.legend.Visible && this.legend.Rectangle.Contains(e.Location))
			{
				this.ToggleQuickFilter(e.X + this.legend.XOffset, e.Y - this.legend.Rectangle.Y - this.legendYOffset);
				return;
			}

			ColumnInfo columnInfo;
			if (!this.GetRequestedColumn(e.X, e.Y, out columnInfo, 0))
				return;

			ClickEventArgs clickEventArgs = new ClickEventArgs();
			clickEventArgs.Column = columnInfo.Column;
			clickEventArgs.ClickedOnHeader = columnInfo.MouseOnHeader;
			clickEventArgs.ClickedOnColumMargin = columnInfo.MouseOnColumnMargin;
			clickEventArgs.DataRowIndex = columnInfo.MouseRowIndex;
			if (columnInfo.MouseRowIndex > -1 && this.dataView != null && columnInfo.MouseRowIndex < this.dataView.Count)
			{
				clickEventArgs.DataRow = this.dataView[columnInfo.MouseRowIndex].Row;
			}
			this.OnClick(clickEventArgs);
			if (clickEventArgs.Handled)
				return;

			if (columnInfo.MouseOnHeader)
			{
				if (e.Button == MouseButtons.Right)
				{
					this.mnuHeaderContextMenuHideColumn.Visible = columnInfo.Column.UserCanShowAndHide;
					this.headerContextMenu.Show(this, e.Location);
				}
				else if (this.allowSorting && !columnInfo.MouseOnColumnMargin)
				{
					// A click on the heading sorts by the column; a second click reverses the order.
					this.ascendingSort = (this.currentSortColumn == columnInfo.Column) ? !this.ascendingSort : true;
					this.currentSortColumn = columnInfo.Column;
					this.OnSortRequested();
					this.SetSorting();
					this.Invalidate();
				}
				return;
			}

			if (e.Button == MouseButtons.Right && !this.allowSelectionWithRightMouseButton)
				return;

			this.currentActionColumnInfo = columnInfo;
			int rowIndex = columnInfo.MouseRowIndex;
			if (rowIndex < 0 || this.dataView == null || rowIndex >= this.dataView.Count || !this.IsRowEnabled(rowIndex))
				return;

			if (this.multiSelect && e.Button == MouseButtons.Left && (Control.ModifierKeys & Keys.Control) == Keys.Control)
			{
				// Ctrl+click adds the row to the selection or removes it.
				CancelEventArgs cancelArgs = new CancelEventArgs(false);
				this.FireSelectionChanging(cancelArgs);
				if (cancelArgs.Cancel) return;

				DataRow row = this.dataView[rowIndex].Row;
				if (this.selectedRows.Contains(row))
				{
					this.selectedRows.Remove(row);
					this.selectedIndices.Remove(rowIndex);
				}
				else
				{
					this.selectedRows.Add(row);
					this.selectedIndices.Add(rowIndex);
				}
				this.lastSelectedRowIndex = rowIndex;
				this.OnSelectionChanged(new SelectionChangedEventArgs(this.selectedRows));
				this.Invalidate(this.dataPanelInfo.Rectangle);
			}
			else if (this.SelectedIndex != rowIndex)
			{
				this.SelectedIndex = rowIndex;
			}
			else if (this.editMode == DataListEditMode.OnDemand && !columnInfo.Column.ReadOnly)
			{
				this.SetEditControl();
			}
			else
			{
				this.Invalidate(this.dataPanelInfo.Rectangle);
			}
		}

		protected override void OnMouseDoubleClick(System.Windows.Forms.MouseEventArgs e)
		{
			base.OnMouseDoubleClick(e);

			ColumnInfo columnInfo;
			if (!this.GetRequestedColumn(e.X, e.Y, out columnInfo, 0) || columnInfo.MouseOnHeader)
				return;

			DoubleClickEventArgs doubleClickEventArgs = new DoubleClickEventArgs();
			doubleClickEventArgs.Column = columnInfo.Column;
			doubleClickEventArgs.DataRowIndex = columnInfo.MouseRowIndex;
			if (columnInfo.MouseRowIndex > -1 && this.dataView != null && columnInfo.MouseRowIndex < this.dataView.Count)
			{
				doubleClickEventArgs.DataRow = this.dataView[columnInfo.MouseRowIndex].Row;
			}
			this.OnDoubleClick(doubleClickEventArgs);
		}

		protected virtual void OnSortRequested()
		{
			if (this.SortRequested != null)
				this.SortRequested(this, new EventArgs());
		}

		/// <summary>
		/// Selects or deselects the quick filter at the given legend position. The reset filter
		/// deselects all others; no selected filter selects the reset filter again.
		/// </summary>
		private void ToggleQuickFilter(int x, int y)
		{
			for (int i = 0; i < this.legend.QuickFilters.Count; i++)
			{
				DataListQuickFilter quickFilter = this.legend.QuickFilters[i];
				if (!quickFilter.Rectangle.Contains(x, y))
					continue;

				bool reset = (quickFilter is DataListResetQuickFilter);
				quickFilter.IsSelected = reset || !quickFilter.IsSelected;

				bool otherSelected = false;
				foreach (DataListQuickFilter other in this.legend.QuickFilters)
				{
					if (other is DataListResetQuickFilter)
						continue;
					if (reset)
						other.IsSelected = false;
					otherSelected |= other.IsSelected;
				}
				if (this.legend.ShowQuickFilterResetButton && this.legend.QuickFilters[0] is DataListResetQuickFilter)
				{
					this.legend.QuickFilters[0].IsSelected = !otherSelected;
				}

				this.SetQuickFilters();
				this.Invalidate();
				return;
			}
		}

		#endregion

		#region Column forms

		/// <summary>
		/// Lets the user choose the columns the user filter searches in. Returns false when the
		/// user cancels.
		/// </summary>
		public bool ShowColumnFilterInclusionForm()
		{
			List<DataListTextColumn> textColumns = new List<DataListTextColumn>();
			List<bool> included = new List<bool>();
			foreach (DataListColumn column in this.columns)
			{
				DataListTextColumn textColumn = column as DataListTextColumn;
				if (textColumn != null && textColumn.Visible)
				{
					textColumns.Add(textColumn);
					included.Add(textColumn.IncludeInUserFilter);
				}
			}

			if (!ShowColumnCheckForm(Globals.ResourceHandler.GetString("menu_ColumnFilterInclusion"), textColumns.ConvertAll<DataListColumn>(delegate(DataListTextColumn c) { return c; }), included))
				return false;

			for (int i = 0; i < textColumns.Count; i++)
			{
				textColumns[i].IncludeInUserFilter = included[i];
			}

			this.OnUserChangedColumnFilterInclusion();
			this.SetUserFilter();
			return true;
		}

		/// <summary>
		/// Lets the user choose the visible columns (those the user may show and hide).
		/// </summary>
		public bool ShowColumnSelectionForm()
		{
			List<DataListColumn> columns = new List<DataListColumn>();
			List<bool> visible = new List<bool>();
			foreach (DataListColumn column in this.columns)
			{
				if (column.UserCanShowAndHide)
				{
					columns.Add(column);
					visible.Add(column.Visible);
				}
			}

			if (!ShowColumnCheckForm(this.mnuHeaderContextMenuShowHideColumn.Text, columns, visible))
				return false;

			for (int i = 0; i < columns.Count; i++)
			{
				columns[i].Visible = visible[i];
			}

			this.OnUserChangedColumnVisibility();
			this.InitializeControl(false);
			this.Invalidate();
			return true;
		}

		/// <summary>
		/// A small dialog with a check box per column; the checked states come back in values.
		/// </summary>
		private static bool ShowColumnCheckForm(string caption, List<DataListColumn> columns, List<bool> values)
		{
			using (Form form = new Form())
			{
				form.Text = caption;
				form.FormBorderStyle = FormBorderStyle.FixedDialog;
				form.StartPosition = FormStartPosition.CenterParent;
				form.MinimizeBox = false;
				form.MaximizeBox = false;
				form.ShowInTaskbar = false;
				form.ClientSize = new Size(260, 300);
				form.Font = Globals.DefaultFont;

				CheckedListBox list = new CheckedListBox();
				list.CheckOnClick = true;
				list.SetBounds(8, 8, 244, 250);
				for (int i = 0; i < columns.Count; i++)
				{
					list.Items.Add(columns[i].Heading, values[i]);
				}

				Button ok = new Button();
				ok.Text = Globals.ResourceHandler.GetString("buttonText_OK");
				ok.DialogResult = DialogResult.OK;
				ok.SetBounds(96, 266, 75, 24);

				Button cancel = new Button();
				cancel.Text = Globals.ResourceHandler.GetString("buttonText_Cancel");
				cancel.DialogResult = DialogResult.Cancel;
				cancel.SetBounds(177, 266, 75, 24);

				form.Controls.AddRange(new Control[] { list, ok, cancel });
				form.AcceptButton = ok;
				form.CancelButton = cancel;

				if (form.ShowDialog() != DialogResult.OK)
					return false;

				for (int i = 0; i < columns.Count; i++)
				{
					values[i] = list.GetItemChecked(i);
				}
				return true;
			}
		}

		#endregion
	}
}
