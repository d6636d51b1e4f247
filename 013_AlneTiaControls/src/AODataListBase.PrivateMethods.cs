/*
 * Private helpers of a WinForms data list control. They build the child scrollbars, filter box and
 * context menus, and size the horizontal scroll range. They keep a row in view and compose the
 * DataView row filter from extra, quick and user filter parts. They carry the selection across
 * rebuilds by primary-key strings, show and commit inline edit controls, auto-size columns, and
 * store column and sort settings in XML. Most methods share the parallel lists selectedRows and
 * selectedIndices, topIndex (mirrored into vsbData.Value) and dataView. Refresh needs its fixed
 * order: capture keys, rebuild, sort, then restore.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using AlneTia.Common;
using AlneTia.Data;
using AlneTia.Forms;
using AlneTia.Utils;

namespace AlneTia.Controls
{
	public partial class AODataListBase : System.Windows.Forms.Control, IAOControl, IExtendedInputControl, ITabTrapable, IReadOnlySupport, ICultureChange
	{
        #region Designer generated code

        /// <summary>
        /// Builds the child controls and wires their events. All four scrollbars start hidden, the
        /// header menu items start with empty text, and the filter text box and label are anchored
        /// bottom-left.
        /// </summary>
        private void InitializeComponent()
        {
            this.hsbLegend = new AOHScrollBar();
            this.hsbData = new AOHScrollBar();
            this.vsbData = new AOVScrollBar();
            this.vsbLegend = new AOVScrollBar();
            this.headerContextMenu = new System.Windows.Forms.ContextMenu();
            this.mnuHeaderContextMenuHideColumn = new System.Windows.Forms.MenuItem();
            this.mnuHeaderContextMenuShowHideColumn = new System.Windows.Forms.MenuItem();
            this.mnuHeaderContextMenuColumnFilterInclusion = new System.Windows.Forms.MenuItem();
            this.txtFilter = new AOTextBox();
            this.lblFilter = new AOLabel();
            this.filterTextBoxContextMenu = new System.Windows.Forms.ContextMenu();
            this.mnuFilterTextBoxColumnFilterInclusion = new System.Windows.Forms.MenuItem();
            this.SuspendLayout();

            // hsbLegend
            this.hsbLegend.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hsbLegend.Location = new System.Drawing.Point(0, 225);
            this.hsbLegend.Name = "hsbLegend";
            this.hsbLegend.RightOrBottomArrowBitmapSize = 20;
            this.hsbLegend.TabIndex = 1;
            this.hsbLegend.Visible = false;
            this.hsbLegend.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hsbLegend_Scroll);
            
            // hsbData
            this.hsbData.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hsbData.Location = new System.Drawing.Point(347, 225);
            this.hsbData.Name = "hsbData";
            this.hsbData.RightOrBottomArrowBitmapSize = 20;
            this.hsbData.TabIndex = 3;
            this.hsbData.Visible = false;
            this.hsbData.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hsbData_Scroll);
            
            // vsbData
            this.vsbData.BackColor = System.Drawing.Color.WhiteSmoke;
            this.vsbData.Location = new System.Drawing.Point(105, 225);
            this.vsbData.Name = "vsbData";
            this.vsbData.RightOrBottomArrowBitmapSize = 20;
            this.vsbData.TabIndex = 0;
            this.vsbData.Visible = false;
            this.vsbData.ValueChanged += new System.EventHandler(this.vsbData_ValueChanged);
            this.vsbData.MouseEnter += new System.EventHandler(this.vsbData_MouseEnter);
            
            // vsbLegend
            this.vsbLegend.BackColor = System.Drawing.Color.WhiteSmoke;
            this.vsbLegend.Location = new System.Drawing.Point(297, 0);
            this.vsbLegend.Name = "vsbLegend";
            this.vsbLegend.RightOrBottomArrowBitmapSize = 20;
            this.vsbLegend.TabIndex = 0;
            this.vsbLegend.Visible = false;
            this.vsbLegend.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vsbLegend_Scroll);
            
            // headerContextMenu
            this.headerContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuHeaderContextMenuHideColumn,
            this.mnuHeaderContextMenuShowHideColumn,
            this.mnuHeaderContextMenuColumnFilterInclusion});
            
            // mnuHeaderContextMenuHideColumn
            this.mnuHeaderContextMenuHideColumn.Index = 0;
            this.mnuHeaderContextMenuHideColumn.Text = "";
            this.mnuHeaderContextMenuHideColumn.Click += new System.EventHandler(this.headerContextMenu_HideColumn_Click);
            
            // mnuHeaderContextMenuShowHideColumn
            this.mnuHeaderContextMenuShowHideColumn.Index = 1;
            this.mnuHeaderContextMenuShowHideColumn.Text = "";
            this.mnuHeaderContextMenuShowHideColumn.Click += new System.EventHandler(this.headerContextMenu_ShowHideColumns_Click);

            // mnuHeaderContextMenuColumnFilterInclusion
            this.mnuHeaderContextMenuColumnFilterInclusion.Index = 2;
            this.mnuHeaderContextMenuColumnFilterInclusion.Text = "";
            this.mnuHeaderContextMenuColumnFilterInclusion.Click += new System.EventHandler(this.headerContextMenu_ColumnFilterInclusion_Click);

            // txtFilter
            this.txtFilter.Anchor = ((AnchorStyles) ((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.txtFilter.CaseSensitiveDirtyCompare = false;
            this.txtFilter.DataObjectClassName = null;
            this.txtFilter.DataObjectPropertyName = null;
            this.txtFilter.ErrorProvider = null;
            this.txtFilter.Font = new System.Drawing.Font("Tahoma", 8f);
            this.txtFilter.Location = new System.Drawing.Point(402, 0);
            this.txtFilter.Name = "txtFilter";
            this.txtFilter.TabIndex = 0;
            this.txtFilter.Text = "";
            this.txtFilter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFilter_KeyPress);
            this.txtFilter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFilter_KeyDown);
            this.txtFilter.TextChanged += new System.EventHandler(this.txtFilter_TextChanged);
            this.txtFilter.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtFilter_MouseDown);
            
            // lblFilter
            this.lblFilter.Anchor = ((AnchorStyles) ((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.lblFilter.AutoSize = true;
            this.lblFilter.DataObjectClassName = null;
            this.lblFilter.DataObjectPropertyName = null;
            this.lblFilter.ErrorProvider = null;
            this.lblFilter.Font = new System.Drawing.Font("Tahoma", 8f);
            this.lblFilter.InputValidationRegularExpression = null;
            this.lblFilter.Location = new System.Drawing.Point(499, 22);
            this.lblFilter.Name = "lblFilter";
            this.lblFilter.Prefix = null;
            this.lblFilter.Size = new System.Drawing.Size(28, 16);
            this.lblFilter.Suffix = null;
            this.lblFilter.TabIndex = 0;
            this.lblFilter.Text = "Filter";
            
            // mnuFilterTextBoxColumnFilterInclusion
            this.mnuFilterTextBoxColumnFilterInclusion.Index = -1;
            this.mnuFilterTextBoxColumnFilterInclusion.Text = "Spalten ein-/ausblenden";
            this.mnuFilterTextBoxColumnFilterInclusion.Click += new System.EventHandler(this.mnuFilterTextBoxColumnFilterInclusion_Click);
            
            // filterTextBoxContextMenu
            this.filterTextBoxContextMenu.MenuItems.Add(this.mnuFilterTextBoxColumnFilterInclusion);
            
            // AODataListBase
            this.Controls.Add(this.hsbData);
            this.Controls.Add(this.hsbLegend);
            this.Controls.Add(this.vsbData);
            this.Controls.Add(this.vsbLegend);
            this.Controls.Add(this.txtFilter);
            this.Controls.Add(this.lblFilter);
            this.Size = new System.Drawing.Size(312, 240);
            this.Enter += new System.EventHandler(this.DataList_Enter);
            this.Leave += new System.EventHandler(this.DataList_Leave);
            this.ResumeLayout(false);

        }
        #endregion

		#region Methods
		/// <summary>
		/// Decides whether the data area needs a horizontal scrollbar. The width of the visible
		/// columns, each with its separator and starting from leftMargin, is compared against
		/// dataWidth. In column mode the bar's units are whole columns; otherwise they are pixels.
		/// </summary>
		private void InitDataHScrollBar(int dataWidth) {
			int oldDataHScrollValue = hsbData.Value;
			// Get column Width
			int totalColWidth = leftMargin;
			for (int i = 0; i < columns.Count; i++) {
				if (columns[i].Visible) {
					totalColWidth += columns[i].Width + columnSeparatorLineWidth;
				}
			}
			if (totalColWidth > dataWidth) {
				hsbData.Minimum = 0;
				if (scrollByColumns) {
					if (columns.Count > 1) {
						int visibleColumns = 0;
						for (int i = 0; i < columns.Count; i++) {
							if (columns[i].Visible) {
								visibleColumns++;
							}
						}
						int sum = 0;
						int cols = 0;
						// Counts, from the rightmost visible column leftwards, how many columns
						// fit in the panel. With 5 visible columns of width 100, separator 1 and
						// panel width 250, the sums are 101, 202 and 303, so cols becomes 2 and
						// Maximum = 5 - 2 = 3.
						for (int i = columns.Count - 1; i >= 0; i--) {
							if (columns[i].Visible) {
								sum = sum + columns[i].Width + columnSeparatorLineWidth;
								if (sum<= dataPanelInfo.Rectangle.Width) {
									cols++;
								}
								else {
									break;
								}
							}
						}
						// A last column wider than the panel still counts as one, so Maximum
						// becomes visibleColumns - 1 rather than visibleColumns.
						if (cols == 0) {
							cols = 1;
						}
						hsbData.Maximum = Math.Max(0, visibleColumns - cols);
					}
					else {
						hsbData.Maximum = 0;
					}
					// One step per arrow or page click, so each scroll moves exactly one column.
					hsbData.SmallChange = 1;
					hsbData.LargeChange = 1;
				}
				else {
					// Pixel mode: Maximum is the overflow, e.g. total 900 against dataWidth 600
					// gives 300. A page step is one panel width.
					hsbData.Maximum = Math.Max(0, totalColWidth - dataWidth);
					hsbData.LargeChange = dataPanelInfo.Rectangle.Width;
					hsbData.SmallChange = 10;
				}
				hsbData.Visible = true;
			}
			else {
				hsbData.Visible = false;
			}

		}

		/// <summary>
		/// Scrolls vertically so that row index is shown. Nothing happens for -1 or when the row is
		/// already the top row. A row is out of view when it lies above topIndex, or when the
		/// heading, the margin and the values added for rows topIndex..index together exceed the
		/// panel height.
		/// </summary>
		private void EnsureVisible(int index, bool refresh, bool userIsScrollingDown) {
			if (index > -1 && index != topIndex) {
				using (Graphics g = this.CreateGraphics()) {
					bool outOfView = false;
					if(index < topIndex) {
						outOfView = true;
					}
					else {
						int rowsHeight = headingRowHeight + rowMargin; // get rows height including row with index
						for(int i = topIndex; i <= index; i++) {
							int unused;
							GetRowHeightAndTextRowsForAllVisibleColumns(g, i, out unused);
							rowsHeight += unused;
						}
						if (rowsHeight > dataPanelInfo.Rectangle.Height) {
							outOfView = true;
						}
					}
					if (outOfView) {
						int visibleRows = GetVisibleRowsCount(g, this.Font, dataPanelInfo.Rectangle.Height, false);
						// When scrolling up, or when enough rows remain below, the row is put at
						// the top. Otherwise topIndex is chosen so the row becomes the last one
						// shown: with index 50 and 10 rows fitting, topIndex = 41.
						if (!userIsScrollingDown && index < dataView.Count - visibleRows) {
							topIndex = index;
							vsbData.Value = Math.Max(0, topIndex);
						}
						else {
							int extraVisibleRows = GetVisibleRowsCount(g, dataPanelInfo.Rectangle.Height, false, index);
							topIndex = index - extraVisibleRows + 1;
							// Keeps the view from starting past the last full page of rows. When
							// the view has fewer rows than fit, this value can go negative, which
							// is why Math.Max(0, ...) guards the scrollbar assignments.
							if (topIndex > dataView.Count - visibleRows) {
								topIndex = dataView.Count - visibleRows;
							}
							// A ScrollBar throws when Value exceeds Maximum, so Maximum is raised
							// first.
							if (vsbData.Maximum < topIndex) {
								vsbData.Maximum = Math.Max(0, topIndex);
							}
							vsbData.Value = Math.Max(0, topIndex);
						}
					}
					// Repaints only the data panel rectangle, not the whole control.
					if (refresh) {
						this.Invalidate(dataPanelInfo.Rectangle);
					}
				}


			}
		}

		/// <summary>
		/// Joins every non-blank filter part, each in parentheses, with AND in the order extra,
		/// quick, user. For example, extra "A=1" and user "B LIKE 'x%'" give "(A=1) AND (B LIKE
		/// 'x%')". The result is null when all three parts are blank.
		/// </summary>
		private string GetFilterString() {
			string filterString = null;
			if (currentExtraFilter != null && currentExtraFilter.Trim().Length > 0) {
				filterString = "(" + currentExtraFilter + ")";
			}
			if (currentQuickFilter != null && currentQuickFilter.Trim().Length > 0) {
				if (filterString != null && filterString.Trim().Length > 0) {
					filterString = filterString + " AND (" + currentQuickFilter + ")";
				}
				else {
					filterString = "(" + currentQuickFilter + ")";
				}
			}
			if (currentUserFilter != null && currentUserFilter.Trim().Length > 0) {
				if (filterString != null && filterString.Trim().Length > 0) {
					filterString = filterString + " AND (" + currentUserFilter + ")";
				}
				else {
					filterString = "(" + currentUserFilter + ")";
				}
			}
			return filterString;
		}

		/// <summary>
		/// Returns the key strings of the selected rows in reverse selection order. The result is
		/// empty without a view, a key column or any rows. The backward loop lets a row deleted
		/// from its table be removed from both lists without shifting entries still to be visited.
		/// </summary>
		private StringCollection GetPrimaryKeyValuesOfSelectedValues() {
			StringCollection retValue = new StringCollection();
			if (dataView != null && columns.PrimaryKeyColumn != null && dataView.Count > 0) {
				for (int i = selectedRows.Count - 1; i >= 0; i--) {
					try {
						string value = selectedRows[i][columns.PrimaryKeyColumn.DataField].ToString();
						retValue.Add(value);
					}
					catch (RowNotInTableException) {
						// row was deleted
						SelectedRows.RemoveAt(i);
						// The lists are guarded separately because selectedIndices may be shorter
						// than selectedRows.
						if (i < selectedIndices.Count) {
							selectedIndices.RemoveAt(i);
						}
					}
				}
			}
			return retValue;
		}

		/// <summary>
		/// Replaces the selection with every view row whose key string matches one of the given
		/// values. Matching rows are taken in view order, so selectedIndices ends up ascending and
		/// lastSelectedRowIndex ends at the highest match.
		/// </summary>
		private void SetSelectionByPrimaryKeyValues(StringCollection primaryKeyValues) {
			if (dataView != null && columns.PrimaryKeyColumn != null) {
				// Purging deleted or detached rows first keeps the key reads below from failing on
				// them.
				RemoveDeletedRowsFromSelection();
				string[] oldValues = new string[selectedRows.Count];
				for (int i = 0; i < selectedRows.Count; i++) {
					oldValues[i] = selectedRows[i][columns.PrimaryKeyColumn.DataField].ToString();
				}

				int firstIndex = -1;
				selectedRows.Clear();
				selectedIndices.Clear();
				for (int i = 0; i < dataView.Count; i++) {
					string value = dataView[i][columns.PrimaryKeyColumn.DataField].ToString();
					for (int j = 0; j < primaryKeyValues.Count; j++) {
                        if (value == primaryKeyValues[j]) {
                            selectedRows.Add(dataView[i].Row);
                            selectedIndices.Add(i);
                            if (firstIndex == -1) {
                                firstIndex = i;
                            }
                            lastSelectedRowIndex = i;
                        }
					}
				}
				// SelectionChanged fires unless the old and new key sets have the same size and
				// every old key is still selected. For example, old {1,2} and new {2,3} give
				// equals = 1, so the event fires.
				int equals = 0;
				for (int i = 0; i < oldValues.Length; i++) {
					for (int j = 0; j < selectedRows.Count; j++) {
						if (oldValues[i] == selectedRows[j][columns.PrimaryKeyColumn.DataField].ToString()) {
							equals++;
							break;
						}
					}
				}
				if (equals != selectedRows.Count || equals != oldValues.Length) {
					OnSelectionChanged(new SelectionChangedEventArgs(selectedRows));
				}
			}
			else {
				// Without a view or a key column, the selection is cleared and the list scrolls
				// back to the top.
				this.SelectedIndex = -1;
				topIndex = 0;
				vsbData.Value = 0;
			}
		}

		/// <summary>
		/// Drops Deleted or Detached rows from both selection lists, iterating backwards so
		/// removals are safe. Returns true if anything was removed.
		/// </summary>
		private bool RemoveDeletedRowsFromSelection() {
			bool retValue = false;
			for (int i = selectedRows.Count - 1; i >= 0; i--) {
				if (selectedRows[i].RowState == DataRowState.Deleted || selectedRows[i].RowState == DataRowState.Detached) {
					retValue = true;
					SelectedRows.RemoveAt(i);
					if (i < selectedIndices.Count) {
						selectedIndices.RemoveAt(i);
					}
				}
			}
			return retValue;
		}

		/// <summary>
		/// Loads column settings, then the sort order from settings/&lt;type name&gt;/&lt;control
		/// name&gt;/sorting.
		/// </summary>
		private void LoadSettings(XmlDocument doc, string xmlFileName, bool loadSorting, bool loadColumnSettings) {
			try {
				if (loadColumnSettings) {
					LoadColumnSettings(doc, xmlFileName);
				}
				if (loadSorting) {
					string xPath = "settings/" + this.GetType().Name + "/" + this.Name;
					XmlNode node = doc.DocumentElement.SelectSingleNode(xPath);
					xPath = "settings/" + this.GetType().Name + "/" + this.Name + "/sorting";
					XmlNode sortNode = doc.DocumentElement.SelectSingleNode(xPath);
					if (sortNode != null) {
						string sorting = sortNode.InnerText;
						string columnName = null;
						bool ascSorting = true;
						// Sort text such as "Price DESC" gives column "Price" descending. Text
						// without a direction keeps ascending, and an unknown column name is
						// silently ignored.
						if (sorting.EndsWith("ASC")) {
							ascSorting = true;
							columnName = sorting.Substring(0, sorting.Length - 3).Trim();
						}
						else if (sorting.EndsWith("DESC")) {
							ascSorting = false;
							columnName = sorting.Substring(0, sorting.Length - 4).Trim();
						}
						else {
							columnName = sorting;
						}
						if (columnName != null) {
							DataListColumn sortColumn = columns.FindColumn(columnName);
							if (sortColumn != null) {
								currentSortColumn = sortColumn;
								ascendingSort = ascSorting;
								SetSorting();
								Invalidate();
							}
						}
					}
					else {
						// A missing sorting node raises an error, but the catch below wraps it,
						// like any other failure, in error_ReadXmlFile with the inner message.
						throw new XmlException(Globals.ResourceHandler.GetString("error_PathNotExists", xPath));
					}
				}

			}
			catch (Exception ex) {
				throw new XmlException(Globals.ResourceHandler.GetString("error_ReadXmlFile", xmlFileName, ex.Message));
			}
		}

		/// <summary>
		/// Rebuilds the control. Selected key strings must be captured before InitializeControl,
		/// because the rows behind the selection may be replaced. Restoring without a key column
		/// throws, and the finally block still resumes layout.
		/// </summary>
		private void Refresh(bool restoreSelection, bool callBaseRefresh) {
			try {
				this.SuspendLayout();
				StringCollection selectedPrimaryKeyValues = new StringCollection();
				if (restoreSelection && dataView != null) {
					string primaryKeyField = null;
					if (columns.PrimaryKeyColumn != null) {
						primaryKeyField = columns.PrimaryKeyColumn.DataField;
						for (int i = 0; i < selectedRows.Count; i++) {
							selectedPrimaryKeyValues.Add(this.SelectedRows[i][primaryKeyField].ToString());
						}
					}
					else {
						throw new Exception(Globals.ResourceHandler.GetString("exception_no_primaryKey"));
					}
				}
				InitializeControl(true);
				CalculateQuickFiltersRecordCount(true);
				SetSorting();

				if (restoreSelection && dataView != null) {
					RestoreSelection(selectedPrimaryKeyValues);
				}
                
                if (callBaseRefresh) {
					base.Refresh();
				}
			}
			finally {
				this.ResumeLayout(false);
			}
		}

		/// <summary>
		/// Reselects the view rows whose keys were captured before the rebuild. The view scrolls
		/// only when exactly one row matches. SelectionChanged is raised only when the number of
		/// selected rows changed, so a different set of the same size raises nothing. This method
		/// needs PrimaryKeyColumn to be set.
		/// </summary>
		private void RestoreSelection(StringCollection oldPrimaryKeyValues) {
			selectedRows.Clear();
			selectedIndices.Clear();
			int firstIndex = -1;
			for (int i = 0; i < dataView.Count; i++) {
				string value = dataView[i][columns.PrimaryKeyColumn.DataField].ToString();
				for (int j = 0; j < oldPrimaryKeyValues.Count; j++) {
					if (value == oldPrimaryKeyValues[j]) {
						selectedRows.Add(dataView[i].Row);
						selectedIndices.Add(i);
						if (firstIndex == -1) {
							firstIndex = i;
						}
					}
				}
			}
			if (selectedRows.Count == 1) {
				this.EnsureVisible(firstIndex, false, false);
			}
			this.Invalidate();

			if(selectedRows.Count != oldPrimaryKeyValues.Count) {
				OnSelectionChanged(new SelectionChangedEventArgs(selectedRows));
			}
		}

		/// <summary>
		/// Shows the editor for the current action column on the selected row. dontUpdateCurrentRow
		/// stays set until the finally block, so UpdateCurrentRow returns early while edit controls
		/// are hidden and moved here.
		/// </summary>
		private void SetEditControl() {
            if (!readOnly) {
                try {
                    dontUpdateCurrentRow = true;
                    if (this.SelectedIndex > -1) {
                        if (isEditControlVisible) {
                            for (int i = 0; i < columns.Count; i++) {
                                DataListEditableTextColumn column = columns[i] as DataListEditableTextColumn;
                                if (column != null && column.EditControl != null) {
                                    ((Control) column.EditControl).Visible = false;
                                    currentEditControl = column.EditControl;
                                }
                            }
                        }
                        if (currentActionColumnInfo != null) {
                            if (currentActionColumnInfo.Column is DataListEditableTextColumn) {
                                DataListEditableTextColumn column = (DataListEditableTextColumn) currentActionColumnInfo.Column;
                                if (column.EditControl != null) {
                                    // The cell value is loaded into the editor, focus is given and
                                    // the edit is marked not cancelled only when positioning
                                    // reports true.
                                    if (PositionEditControl()) {
                                        column.EditControl.Value = dataView[this.SelectedIndex][currentActionColumnInfo.Column.DataField];
                                        ((Control) column.EditControl).Focus();
                                        currentEditControl = column.EditControl;
                                        currentEditActionCancelled = false;
                                    }
                                }
                            }
                        }
                    }
                }
                finally {
                    dontUpdateCurrentRow = false;
                }
            }
		}

		/// <summary>
		/// Places the editable column's control over the selected cell. The row is relative to
		/// topIndex. Top comes from the cached rowYPositions, or from just under the heading when
		/// the cache is empty and the row is the first. For the row just past the cache it is
		/// computed, e.g. cache [20,40,60] and row 3 give 60 + rowHeights[2] + rowMargin.
		/// </summary>
		private bool PositionEditControl() {
			if (currentActionColumnInfo != null && currentActionColumnInfo.Column is DataListEditableTextColumn) {
				DataListEditableTextColumn c = currentActionColumnInfo.Column as DataListEditableTextColumn;
				int row = this.SelectedIndex - topIndex;
				if (row > -1) {
					int top = 0;
					if (row < rowYPositions.Count) {
						top = rowYPositions[row];
					}
					else if (row == 0 && rowYPositions.Count == 0) {
						top = headingRowHeight;
					}
					else if (row == rowYPositions.Count) {
						top = rowYPositions[row - 1] + rowHeights[row - 1] + rowMargin;
					}
					else {
						top = 0;
					}
					// Horizontal position comes from EnsureVisibleInternal. The control is inset 1
					// px and made 2 px narrower than the column so the grid lines stay visible.
					int x = EnsureVisibleInternal(currentActionColumnInfo.Column);
					Control control = (Control) c.EditControl;
					if (control != null) {
						control.Left = x + 1;
						control.Top = top;
                        control.Width = currentActionColumnInfo.Column.Width - 2;
						if (row < rowHeights.Count) {
							control.Height = rowHeights[row];
						}
						else {
							control.Height = minRowHeight;
						}
						control.Visible = true;
						editCancelled = false;
						return true;
					}
					else {
						return false;
					}
				}
				else {
					// A selected row above the visible area hides the editor and still returns
					// true. The result is false only for a non-editable column or a missing
					// control.
					Control control = (Control) c.EditControl;
					if (control != null) {
						control.Visible = false;
						currentEditControl = null;
						return true;
					}
					else {
						return false;
					}
				}
			}
			else
				return false;
		}

		/// <summary>
		/// Writes the values of the visible edit controls into the selected DataRow. OnUserInput
		/// decides per column, through updateValue, whether a value is written. A failing
		/// assignment is rethrown with the field name added.
		/// </summary>
		private void UpdateCurrentRow() {
			if (dontUpdateCurrentRow || currentEditActionCancelled)
				return;
			if (isEditControlVisible && this.SelectedIndex > -1) {
				DataRow row = dataView[this.SelectedIndex].Row;
				for (int i = 0; i < columns.Count; i++) {
					DataListEditableTextColumn column = columns[i] as DataListEditableTextColumn;
					if (column != null) {
						if (column.Visible && column.EditControl != null) {
							if (((Control) column.EditControl).Visible) {
								bool updateValue;
								OnUserInput(row, column, column.EditControl.Value, out updateValue);
								if (updateValue) {
									row.BeginEdit();
									try {
										row[column.DataField] = column.EditControl.Value;
									}
									catch (Exception ex) {
										throw new Exception("Data field '" + column.DataField + "' cannot be updated: " + ex.Message, ex);
									}
									row.EndEdit();
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Ends an edit. OnBeforeUpdate may set a cancel mode through its ref parameter, and
		/// dontHandleEditControlLeave is held true only while that callback runs.
		/// </summary>
		private bool FinishEditing(object editControl) {
			IAOControl control = (IAOControl) editControl;
			object value = control.Value;
			EditCancelMode cancelMode = EditCancelMode.None;
			try {
				dontHandleEditControlLeave = true;
				OnBeforeUpdate(control.Value, ref cancelMode);
				if (cancelMode == EditCancelMode.None) {
					// Writes back the value captured before the callback, overwriting any change
					// the handler made to the control.
					control.Value = value;
				}
			}
			finally {
				dontHandleEditControlLeave = false;
			}
			// Accepted: commit the row, hide the editor, refocus the list, clear the clicked cell
			// in OnDemand mode, then raise AfterUpdate and AfterEdit. Returns true.
			if (cancelMode == EditCancelMode.None) {
				UpdateCurrentRow();
				((Control) editControl).Visible = false;
				currentEditControl = null;
				this.Focus();

				if (editMode == DataListEditMode.OnDemand) {
					lastClickedCell.RowIndex = -1;
					lastClickedCell.ColumnIndex = -1;
				}
				OnAfterUpdate(value);
				OnAfterEdit(value, true);
				return true;
			}
			else {
				// Cancelled: only CancelAndHideEditControl hides the editor. AfterEdit reports
				// whether it was hidden, and the method returns false.
				bool isHidden = false;
				if (cancelMode == EditCancelMode.CancelAndHideEditControl) {
					((Control) editControl).Visible = false;
					currentEditControl = null;
					isHidden = true;
					this.Focus();
				}
				if (editMode == DataListEditMode.OnDemand) {
					lastClickedCell.RowIndex = -1;
					lastClickedCell.ColumnIndex = -1;
				}
				OnAfterEdit(value, isHidden);
				return false;
			}
		}


		/// <summary>
		/// Builds the user filter as an OR of LIKE tests over the text columns included in the user
		/// filter. Non-string columns are compared through CONVERT(..., System.String). Text "ab"
		/// in a contains mode over Name (string) and Id (int) gives "[Name] LIKE '%ab%' OR
		/// CONVERT([Id], System.String) LIKE '%ab%'".
		/// </summary>
		private void SetUserFilter() {
			// set current user filter 
			currentUserFilter = null;
			bool userStringGiven = (txtFilter.Text != null && txtFilter.Text.Trim().Length > 0);
			if (userStringGiven) {
				string filterText = EscapeLikeValue(txtFilter.Text);
				// Both FromStart modes anchor the match at the start of the value; the other modes
				// match anywhere.
				string suffix = (userFilterMode == AlneTia.Controls.UserFilterMode.FilterOnChangeFromStart || userFilterMode == AlneTia.Controls.UserFilterMode.FilterOnDemandFromStart) ? " LIKE '" + filterText + "%'" : " LIKE '%" + filterText + "%'";
				foreach (DataListColumn column in columns) {
					DataListTextColumn textColumn = column as DataListTextColumn;
                    if (textColumn != null && textColumn.IncludeInUserFilter) {
						string filter = null;
						switch (dataTable.Columns[column.DataField].DataType.Name) {
							case "String":
								filter = "[" + column.DataField + "]" + suffix;
								break;

							default:
								filter = "CONVERT([" + column.DataField + "], System.String)" + suffix;
								break;
						}
						if (filter != null) {
							if (currentUserFilter != null) currentUserFilter += " OR ";
							currentUserFilter += filter;
						}
					}
				}
				// With text entered but no column included, the user is asked to choose columns.
				// Both branches return without calling SetFilters, clearing the text when the user
				// declines or the form is cancelled.
				if (currentUserFilter == null) {
					if (AOMessageDialog.ShowQuestion(Globals.ResourceHandler.GetString("heading_UserFilter"), Globals.ResourceHandler.GetString("info_NoColumnsForUserFilter"), MessageBoxDefaultButton.Button1) == DialogResult.Yes) {
						if (ShowColumnFilterInclusionForm() == false) {
							// form canceled
							txtFilter.Text = null;
						}
                        return;
					}
					else {
						txtFilter.Text = null;
                        return;
					}

				}
			}
			// The reset quick filter at position 0 is deselected while user text exists. Without
			// text it is selected only when no other quick filter, from position 1 on, is
			// selected.
			if (legend.ShowQuickFilterResetButton) {
				if (userStringGiven) {
					if (legend.QuickFilters.Count > 0 && legend.QuickFilters[0] is DataListResetQuickFilter) {
						legend.QuickFilters[0].IsSelected = false;
					}
					this.Invalidate();
				}
				else {
					bool otherFilterIsSet = false;
					for (int i = 1; i < legend.QuickFilters.Count; i++) {
						if (legend.QuickFilters[i].IsSelected) {
							otherFilterIsSet = true;
							break;
						}
					}
					if (legend.QuickFilters.Count > 0 && legend.QuickFilters[0] is DataListResetQuickFilter) {
						legend.QuickFilters[0].IsSelected = !otherFilterIsSet;
					}
					this.Invalidate();
				}
			}
			SetFilters();
		}

		/// <summary>
		/// Escapes user text for a DataColumn LIKE literal. Wildcards and brackets are wrapped in
		/// brackets and single quotes are doubled, so "50%" becomes "50[%]" and "O'Neil" becomes
		/// "O''Neil".
		/// </summary>
		private static string EscapeLikeValue(string value) {
			StringBuilder sb = new StringBuilder(value.Length);
			foreach (char c in value) {
				switch (c) {
					case '[':
					case ']':
					case '%':
					case '*':
						sb.Append('[').Append(c).Append(']');
						break;
					case '\'':
						sb.Append("''");
						break;
					default:
						sb.Append(c);
						break;
				}
			}
			return sb.ToString();
		}

		/// <summary>
		/// Returns the nearest enabled row above index, or -1 if there is none.
		/// </summary>
		private int GetPreviousEnabledRow(int index) {
			for (int i = index - 1; i >= 0; i--) {
				if (IsRowEnabled(i)) {
					return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// Returns the nearest enabled row below index, or -1 if there is none. An index of -1
		/// starts the search at row 0.
		/// </summary>
		private int GetNextEnabledRow(int index) {
			for (int i = index + 1; i < dataView.Count; i++) {
				if (IsRowEnabled(i)) {
					return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// Replaces the control's settings node with fresh column settings and a sorting element.
		/// The element holds the view's Sort text, the form LoadSettings parses, or no text when no
		/// column is sorted. Only the sorting step is wrapped in error_WriteXmlFile.
		/// </summary>
		private void SaveSettings(XmlDocument doc, string xmlFileName) {
			XmlNode node = GetControlSettingsNode(doc);
			node.RemoveAll();

			SaveColumnSettings(doc, node, xmlFileName);

			// save sorting
			try {
				XmlNode sortingNode = doc.CreateElement("sorting");
				sortingNode.InnerText = (currentSortColumn == null) ? null : ((DataView) dataView).Sort;
				node.AppendChild(sortingNode);
			}
			catch (Exception ex) {
				throw new XmlException(Globals.ResourceHandler.GetString("error_WriteXmlFile", xmlFileName, ex.Message));
			}
		}

		/// <summary>
		/// Sets the column width to the widest heading line or cell content, plus textPadding on
		/// both sides. A widest measurement of 87.6 is truncated to 87, and padding 4 makes 95.
		/// </summary>
		private void AutoSizeColumnInternal(DataListColumn column, Graphics g) {
			Font imageFontLocal;
			if (column is DataListTextColumn && ((DataListTextColumn) column).FontBold) {
				imageFontLocal = this.boldDataFont;
			}
			else {
				imageFontLocal = this.Font;
			}
			int width = 0;
			
			StringCollection headTexts = GetColumnTextList(g, column.Heading, headingFont, column, this.headerWordWrap, true);
			foreach (string text in headTexts) {
				SizeF size = g.MeasureString(text, headingFont);
				float textWidth = size.Width;
				width = Math.Max(width, (int) textWidth);
            }

			if (dataView != null) {
				foreach (DataRowView view in dataView) {
					object value = view[column.DataField];
					// Image widths come either from the ImageList entry at the value's index or
					// from decoding a byte[] as an image. Any failure here leaves the width
					// unchanged.
					if (column is DataListImageColumn) {
						DataListImageColumn imageColumn = (DataListImageColumn) column;
						if (value != DBNull.Value) {
							try {
								DataColumn dataColumn = dataTable.Columns[imageColumn.DataField];
								if (dataColumn.DataType != typeof(byte[])) {
									if (imageColumn.ImageList != null) {
										int ind = 0;
										ind = Convert.ToInt32(value);
										if (ind >= 0 && ind < imageColumn.ImageList.Images.Count) {
											Image image = imageColumn.ImageList.Images[ind];
											if (image != null) {
												width = Math.Max(width, image.Width);
											}
										}
									}
								}
								else {
									byte[] data = (byte[]) value;
									MemoryStream stream = new MemoryStream(data);
									Image image = Image.FromStream(stream);
									width = Math.Max(width, image.Width);
								}
							}
							catch (Exception ex) {
								string txt = ex.Message;
							}
						}
					}
					else if (column is DataListStatusColumn) {
						try {
							int ind = Convert.ToInt32(value);
							Image image = legend.QuickFilters[ind].Icon;
							width = Math.Max(width, image.Width);
						}
						catch {
						}
						// This break ends the row loop, so for a status column only the first
						// row's icon is measured.
						break;
					}
					else if (column is DataListCheckBoxColumn) {
						width = Math.Max(width, AOCheckBox.NormalBitmap.Width);
                    }
                    else if (column is DataListTextColumn) {
                        if (DataWordWrap == false) { // Im Falle von Wordwrap das Heading in Relation zum DataField höher (und evtl. schmäler) erscheinen lassen
                            DataListTextColumn textColumn = (DataListTextColumn) column;
                            string text = null;
						    if (value != DBNull.Value) {
							    if (textColumn.Format != null) {
								    text = String.Format("{0:" + textColumn.Format + "}", value);
							    }
							    else {
								    text = value.ToString();
							    }
							    // In single-line mode, line breaks are shown as " - ", so they are
							    // measured that way.
							    if (textRowsPerDataRow == 1) {
								    text = text.Replace("\r\n", " - ");
							    }
							    headTexts = GetColumnTextList(g, text, imageFontLocal, textColumn, this.DataWordWrap, true);
							    foreach (string line in headTexts) {
								    SizeF size = g.MeasureString(line, imageFontLocal);
								    float textWidth = size.Width;
								    width = Math.Max(width, (int) textWidth);
							    }

						    }
                        }
					}
                    else {
                        // Any column type not handled above stops the sizing with an exception.
                        throw new Exception("Unexpected column type '" + column.GetType().Name + "'");
                    }
				}
			}
			width += (textPadding) * 2;
			column.Width = width;
		}

		/// <summary>
		/// Flips a check box cell directly in the DataRow. DBNull counts as false and becomes true.
		/// A value that cannot convert to bool throws a FormatException naming the field. The event
		/// receives the new value.
		/// </summary>
		private void SwapCheckBoxColumnValue(DataListColumn column, int rowIndex) {
			bool b = false;
			object o = dataView[rowIndex][column.DataField];
			if (o != DBNull.Value) {
				try {
					b = Convert.ToBoolean(o);
				}
				catch (Exception ex) {
					throw new FormatException("The value '" + o.ToString() + "' stored in field '" + column.DataField + "' could not be converted to a boolean value: " + ex.Message);
				}
			}
            DataRow row = dataView[rowIndex].Row;
			b = !b;
			row[column.DataField] = b;

            OnCheckBoxColumnValueChanged(row, column as DataListCheckBoxColumn, b);
        }

		/// <summary>
		/// A pending edit cancellation vetoes exactly one selection change and then clears itself,
		/// so the next attempt goes through.
		/// </summary>
		private void FireSelectionChanging(CancelEventArgs e) {
			if (!this.editCancelled) {
				OnSelectionChanging(e);
			}
			else {
				e.Cancel = true;
				editCancelled = false;
			}
		}
		#endregion
	}
}
