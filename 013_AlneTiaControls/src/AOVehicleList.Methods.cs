/*
 * Helper methods for a Windows Forms list control that shows the rows of a DataTable through a
 * DataView, with a legend of record states beside or around the data. Mouse positions are mapped
 * to displayed rows and to column resize or move zones, and the vertical and horizontal scrollbars
 * are kept in step with topIndex and the column widths. Extra, status and user filters are joined
 * into one RowFilter, and sorting is applied to the same view. Because both change the view's
 * indices, selection is carried across filter, sort and refresh by primary-key strings.
 * SelectedRows and the parallel selectedIndices list are then rebuilt from those keys, and the
 * legend's per-state counts are recounted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using AlneTia.Controls.Exceptions;
using AlneTia.Common;
using AlneTia.Common.NullableTypes;
using AlneTia.Data;
using AlneTia.Forms;
using AlneTia.Utils;

namespace AlneTia.Controls
{
	#region AOVehicleList

	/// <summary>
	/// Represents a List for displaying Vehicles.
	/// </summary>
	public partial class AOVehicleList : System.Windows.Forms.Control, IAOControl 
	{
		#region instance methods

		#region private methods

		/// <summary>
		/// Returns -1 for the heading band, -2 when y hits no drawn row, otherwise the absolute row
		/// index; rowYPositions and rowHeights hold only the rows currently drawn, so topIndex is
		/// added back.
		/// </summary>
		private int GetRowOnYPosition(int y) 
		{
			if (y > commandIconMargin && y < commandIconMargin + headingRowHeight)
			{
				return -1;
			}

			if (rowYPositions != null) 
			{
				for (int i = 0; i < rowYPositions.Count; i++) 
				{
					int	iRowTop		= rowYPositions[i];
					int iRowBottom	= iRowTop + rowHeights[i];

					// Both edges are inclusive, so a y shared by one row's bottom and the next
					// row's top resolves to the upper row.
					if (y >= iRowTop && y <= iRowBottom) 
					{
						return i + topIndex;
					}
				}
			}
			return -2;
		}

		private void SetTopIndex(int value, bool throwExceptionOnInvalidIndex) 
		{
			// Without a DataTable only 0 is a valid top index; any other value either throws or
			// silently falls back to 0.
			if (dataTable == null) 
			{
				if (value != 0) 
				{
					if (throwExceptionOnInvalidIndex) 
					{
						throw new DataTableNotSetException(Globals.ResourceHandler.GetString("exception_dataTable_notSet_TopIndex"));
					} 
					else 
					{
						topIndex = 0;
					}
				} 
				else 
				{
					topIndex = 0;
					// The scrollbar is only synced while it is shown, so a hidden scrollbar keeps
					// its old value.
					if ((vsbData.Visible) ) 
					{
						vsbData.Value = System.Math.Max(0, topIndex);
						Invalidate();
					}
				}
			}
			else
			{
				// The valid range is 0 to dataView.Count - 1 of the filtered view; an empty view
				// therefore rejects every value, including 0.
				if ((value >= 0 && value <= dataView.Count - 1) )
				{ 
					topIndex = value;
					if ((vsbData.Visible)) 
					{ 
						vsbData.Value = System.Math.Max(0, value);
						// Only the data area is repainted here, while the no-table branch above
						// repaints the whole control.
						Invalidate(dataRectangle);
					}
				} 
				else 
				{
					if (throwExceptionOnInvalidIndex) 
					{
						throw new ListIndexException(Globals.ResourceHandler.GetString("exception_TopIndex", new object[] {dataTable.Rows.Count}));
					} 
					else 
					{
						topIndex = 0;
					}
				}
			}
		}

		private void PrintSortIcon(Graphics g, int iconLeft, int rowTop) 
		{
			// Centers the triangle vertically in the heading row: with headingRowHeight 20 and
			// sortIconHeight 9, iconTop is 5, giving an ascending triangle with apex (left+4,
			// top+5) and base corners at top+15.
			int iconTop = (headingRowHeight - sortIconHeight)/2; 

			Point[] sortIcon;
			// Ascending puts the apex at the top and the base at the bottom; descending mirrors
			// it, so the icon is always sortIconHeight wide.
			if (ascendingSort)
			{
				sortIcon = new Point[] {
					new Point(iconLeft + sortIconHeight/2, rowTop + iconTop),
					new Point(iconLeft + sortIconHeight, rowTop + headingRowHeight - iconTop),
					new Point(iconLeft, rowTop + headingRowHeight - iconTop)};
			} 
			else 
			{
				sortIcon = new Point[] {
					new Point(iconLeft + sortIconHeight/2, rowTop + headingRowHeight - iconTop),
					new Point(iconLeft + sortIconHeight, rowTop + iconTop),
					new Point(iconLeft, rowTop + iconTop)};
			}

			g.FillPolygon(sortIconBrush, sortIcon);
		}

		/// <summary>
		/// Returns the <see cref="ColumnInfo"/> of the requested columnWidth modification area.
		/// </summary>
		/// <param name="mouseX">The x value of the actual mouse position.</param>
		/// <param name="mouseY">The y value of the actual mouse position.</param>
		/// <param name="columnInfo">Column properties used to mark a request.</param>
		/// <returns>True, if a request was found.</returns>
		private bool GetRequestedColumn(int mouseX, int mouseY, 
			out ColumnInfo columnInfo, int columnMoveMargin) 
		{
			// Only positions inside the data rectangle's vertical span and left of its right edge
			// are tested; everything else falls through to the null result below.
			if (mouseX <= dataRectangle.Width &&
				mouseY > dataRectangle.Y && 
				mouseY < dataRectangle.Y + dataRectangle.Height) 
			{
				// The resize grip is never narrower than
				// MINIMAL_VIRTUAL_MOUSE_COLUMN_BORDER_WITDH, so thin separator lines still give a
				// usable hit zone centred on the column's right edge.
				int offsetAdjustment		= columnSeparatorLineWidth < MINIMAL_VIRTUAL_MOUSE_COLUMN_BORDER_WITDH ? 
					MINIMAL_VIRTUAL_MOUSE_COLUMN_BORDER_WITDH : columnSeparatorLineWidth;
				int columnSkipCount			= 0;
				int columnLeft				= leftMargin;
	
				// In column-scroll mode the scrollbar value counts hidden leading columns, which
				// are skipped without advancing columnLeft; in pixel mode every column is walked
				// but the start is shifted left by the scroll offset.
				if (scrollByColumns) 
				{
					columnSkipCount = hsbData.Visible ? hsbData.Value : 0;
				} 
				else 
				{
					if (hsbData.Visible) 
					{
						columnLeft = (hsbData.Value * -1) + leftMargin;
					}
				}
	
				int columnNumber = -1;
				int adjustedColumnRight;

				for (int columnsIndex = 0; columnsIndex < Columns.Count; columnsIndex++) 
				{
					if (Columns[columnsIndex].Visible) 
					{
						columnNumber++;
						// Skipped columns do not add their width, so the first shown column starts
						// again at leftMargin.
						if (columnNumber >= columnSkipCount) 
						{
							int columnRight			= columnLeft + Columns[columnsIndex].Width;
							int leftOffsetBorder	= columnRight - (offsetAdjustment / 2);
							int rightOffsetBorder	= leftOffsetBorder + offsetAdjustment;
							
							// Resize zone: with columnLeft 10, width 100 and offsetAdjustment 6,
							// columnRight is 110 and the zone spans 107 to 113, reaching into the
							// separator and the next column.
							if (mouseX >= leftOffsetBorder && 
								mouseX <= rightOffsetBorder) 
							{
								int rowOnYPosition = GetRowOnYPosition(mouseY);

								columnInfo = new ColumnInfo(Columns[columnsIndex], columnsIndex, columnLeft, columnLeft, 
									mouseX, true, rowOnYPosition);
								currentColumn = columnsIndex;

								return true;
							}

							// Move zone: with columnMoveMargin 5 the same column reacts from 15 to
							// 105; gaps between the two zones match nothing and the loop moves on.
							adjustedColumnRight = columnRight - columnMoveMargin;
							if (mouseX >= (columnLeft + columnMoveMargin) && mouseX <= adjustedColumnRight) 
							{
								int rowOnYPosition = GetRowOnYPosition(mouseY);

								columnInfo = new ColumnInfo(Columns[columnsIndex], columnsIndex, columnLeft, columnLeft, 
									mouseX, false, rowOnYPosition);
								currentColumn = columnsIndex;

								return true;
							} 

							// The next column begins after this one's separator line, matching the
							// spacing used in InitDataHScrollBar.
							columnLeft = columnRight + columnSeparatorLineWidth;
						}
					}
				}
			}

			// Clearing currentColumn here keeps it consistent with the returned result, since both
			// hit branches set it as a side effect.
			columnInfo = null;
			currentColumn = -1;

			return false;
		}

		private void CalcDimensions() 
		{
			// With a Font.Height of 15, FontYMargin becomes 3 and the sort icon 15 - 6 = 9 pixels
			// high.
			FontYMargin	= Font.Height / 5;
			sortIconHeight = Font.Height - (int) (FontYMargin * 2);
		}

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.hsbLegend = new AlneTia.Controls.AOHScrollBar();
			this.hsbData = new AlneTia.Controls.AOHScrollBar();
			this.vsbData = new AlneTia.Controls.AOVScrollBar();
			this.vsbLegend = new AlneTia.Controls.AOVScrollBar();
			this.headerContextMenu = new System.Windows.Forms.ContextMenu();
			this.mnuHeaderContextMenuHideColumn = new System.Windows.Forms.MenuItem();
			this.mnuHeaderContextMenuShowHideColumn = new System.Windows.Forms.MenuItem();
			this.mnuHeaderContextMenuColumnFilterInclusion = new System.Windows.Forms.MenuItem();
			this.txtFilter = new AlneTia.Controls.AOTextBox();
			this.lblFilter = new AlneTia.Controls.AOLabel();
			this.filterTextBoxContextMenu = new System.Windows.Forms.ContextMenu();
			this.mnuFilterTextBoxColumnFilterInclusion = new System.Windows.Forms.MenuItem();
			this.SuspendLayout();
			// 
			// hsbLegend
			// 
			this.hsbLegend.BackColor = System.Drawing.Color.WhiteSmoke;
			this.hsbLegend.Location = new System.Drawing.Point(0, 225);
			this.hsbLegend.Name = "hsbLegend";
			this.hsbLegend.RightOrBottomArrowBitmapSize = 20;
			this.hsbLegend.TabIndex = 1;
			this.hsbLegend.Visible = false;
			this.hsbLegend.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hsbLegend_Scroll);
			// 
			// hsbData
			// 
			this.hsbData.BackColor = System.Drawing.Color.WhiteSmoke;
			this.hsbData.Location = new System.Drawing.Point(347, 225);
			this.hsbData.Name = "hsbData";
			this.hsbData.RightOrBottomArrowBitmapSize = 20;
			this.hsbData.TabIndex = 3;
			this.hsbData.Visible = false;
			this.hsbData.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hsbData_Scroll);
			// 
			// vsbData
			// 
			this.vsbData.BackColor = System.Drawing.Color.WhiteSmoke;
			this.vsbData.Location = new System.Drawing.Point(105, 225);
			this.vsbData.Name = "vsbData";
			this.vsbData.RightOrBottomArrowBitmapSize = 20;
			this.vsbData.TabIndex = 0;
			this.vsbData.Visible = false;
			this.vsbData.ValueChanged += new System.EventHandler(this.vsbData_ValueChanged);
			// 
			// vsbLegend
			// 
			this.vsbLegend.BackColor = System.Drawing.Color.WhiteSmoke;
			this.vsbLegend.Location = new System.Drawing.Point(297, 0);
			this.vsbLegend.Name = "vsbLegend";
			this.vsbLegend.RightOrBottomArrowBitmapSize = 20;
			this.vsbLegend.TabIndex = 0;
			this.vsbLegend.Visible = false;
			this.vsbLegend.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vsbLegend_Scroll);
			// 
			// headerContextMenu
			// 
			this.headerContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							   this.mnuHeaderContextMenuHideColumn,
																							   this.mnuHeaderContextMenuShowHideColumn,
																							   this.mnuHeaderContextMenuColumnFilterInclusion});
			// 
			// mnuHeaderContextMenuHideColumn
			// 
			this.mnuHeaderContextMenuHideColumn.Index = 0;
			this.mnuHeaderContextMenuHideColumn.Text = "";
			this.mnuHeaderContextMenuHideColumn.Click += new System.EventHandler(this.headerContextMenu_HideColumn_Click);
			// 
			// mnuHeaderContextMenuShowHideColumn
			// 
			this.mnuHeaderContextMenuShowHideColumn.Index = 1;
			this.mnuHeaderContextMenuShowHideColumn.Text = "";
			this.mnuHeaderContextMenuShowHideColumn.Click += new System.EventHandler(this.headerContextMenu_ShowHideColumns_Click);
			// 
			// mnuHeaderContextMenuColumnFilterInclusion
			// 
			this.mnuHeaderContextMenuColumnFilterInclusion.Index = 2;
			this.mnuHeaderContextMenuColumnFilterInclusion.Text = "";
			this.mnuHeaderContextMenuColumnFilterInclusion.Click += new System.EventHandler(this.headerContextMenu_ColumnFilterInclusion_Click);
			// 
			// txtFilter
			// 
			this.txtFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.txtFilter.CaseSensitiveDirtyCompare = false;
			this.txtFilter.DataObjectClassName = null;
			this.txtFilter.DataObjectPropertyName = null;
			this.txtFilter.ErrorProvider = null;
			this.txtFilter.Location = new System.Drawing.Point(402, 0);
			this.txtFilter.Name = "txtFilter";
			this.txtFilter.TabIndex = 0;
			this.txtFilter.Text = "";
			this.txtFilter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFilter_KeyPress);
			this.txtFilter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFilter_KeyDown);
			this.txtFilter.TextChanged += new System.EventHandler(this.txtFilter_TextChanged);
			this.txtFilter.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtFilter_MouseDown);
			// 
			// lblFilter
			// 
			this.lblFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblFilter.AutoSize = true;
			this.lblFilter.DataObjectClassName = null;
			this.lblFilter.DataObjectPropertyName = null;
			this.lblFilter.ErrorProvider = null;
			this.lblFilter.InputValidationRegularExpression = null;
			this.lblFilter.Location = new System.Drawing.Point(499, 22);
			this.lblFilter.Name = "lblFilter";
			this.lblFilter.Prefix = null;
			this.lblFilter.Size = new System.Drawing.Size(28, 16);
			this.lblFilter.Suffix = null;
			this.lblFilter.TabIndex = 0;
			this.lblFilter.Text = "Filter";
			// 
			// mnuFilterTextBoxColumnFilterInclusion
			// 
			this.mnuFilterTextBoxColumnFilterInclusion.Index = -1;
			this.mnuFilterTextBoxColumnFilterInclusion.Text = "Spalten ein-/ausblenden";
			this.mnuFilterTextBoxColumnFilterInclusion.Click += new System.EventHandler(this.mnuFilterTextBoxColumnFilterInclusion_Click);
			// 
			// filterTextBoxContextMenu
			// 
			this.filterTextBoxContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																									  this.mnuFilterTextBoxColumnFilterInclusion});
			// 
			// AOVehicleList
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.hsbData,
																		  this.hsbLegend,
																		  this.vsbData,
																		  this.vsbLegend,
																		  this.txtFilter,
																		  this.lblFilter});
			this.Size = new System.Drawing.Size(312, 240);
			this.Enter += new System.EventHandler(this.VehicleList_Enter);
			this.Leave += new System.EventHandler(this.VehicleList_Leave);
			this.ResumeLayout(false);

		}
		#endregion Designer generated code

		/// <summary>
		/// Gets the width of the data that is displayed in the list excluding the 
		/// legend but including placeholder for vertical scrollbar.
		/// </summary>
		/// <returns>The width of the data that is displayed in the list.</returns>
		private int GetDataWidth() 
		{
			int dataWidth = Width;

			// The legend only takes horizontal space when it sits beside the data; when the
			// control is lower than the legend, the legend's own vertical scrollbar needs room
			// too.
			if (Legend.Visible) 
			{
				if (alignment == VehicleListAlignment.Horizontal) 
				{
					dataWidth = Width - Legend.Width;
					if (Height < Legend.Height) 
					{
						dataWidth -= vsbLegend.Width;
					}
				}
			}

			int numberOfRows = dataView != null ? dataView.Count : 0; 
			int visibleRows;

			// A temporary Graphics is created only to measure how many rows fit, and the using
			// block disposes it immediately.
			using (Graphics g = CreateGraphics()) 
			{
				visibleRows = GetVisibleRowsCount(g, Font, false);
			}

			// Check if the vertical scrollbar is visible and adjust dataWidth.
			if (numberOfRows > visibleRows) 
			{ 
				dataWidth -= vsbData.Width; 
			}

			return dataWidth;
		}
		
		private void InitDataHScrollBar() 
		{
			InitDataHScrollBar(GetDataWidth());
		}

		private void InitDataHScrollBar(int dataWidth) 
		{
			// Store the current value ...		
			int tempValue = hsbData.Value;

			// ...and calc the sum of the column's width.
			int columnSpread = leftMargin;
			// columnSpread mirrors the drawn layout: leftMargin plus each visible column's width
			// and its separator line.
			for (int i = 0; i < Columns.Count; i++) 
			{
				if (Columns[i].Visible) columnSpread += (Columns[i].Width + columnSeparatorLineWidth);
			}

			// The horizontal scrollbar appears only when the laid-out columns are wider than the
			// space available for data.
			if (columnSpread > dataWidth)	// The HScrollbar is visible (if the left margin between column set it is not visible).
			{
				// array has items: hsb gets exactly that much range that you can only scroll one column at a time and all columns are visible
				hsbData.Minimum = 0;

				if (scrollByColumns) 
				{
					if (Columns.Count > 1) 
					{
						int visibleColumns = 0;
						for (int i = 0; i < Columns.Count; i++) 
						{
							if (Columns[i].Visible) 
							{
								visibleColumns++;
							} 
						}
						
						// Calc the number of visible columns.
						int curSpread = 0;
						int visibleColumnCount = 0;

						// Counts how many columns, taken from the right end, fit into the data
						// rectangle; with 6 visible columns of which the last 2 fit, Maximum
						// becomes 4, so the furthest scroll position still leaves the final
						// columns in view.
						for (int i = Columns.Count - 1; i >= 0; i--) 
						{
							if (Columns[i].Visible) 
							{
								curSpread += (Columns[i].Width + columnSeparatorLineWidth);
								if (curSpread <= dataRectangle.Width) 
								{
									visibleColumnCount++;
								} 
								else 
								{
									break;
								}
							}
						}

						// At least one column is assumed to fit, so a single very wide last column
						// does not make Maximum equal the full visible count.
						if (visibleColumnCount == 0) 
						{
							visibleColumnCount = 1;
						}

						hsbData.Maximum = System.Math.Max(0, visibleColumns - visibleColumnCount);
					} 
					else 
					{
						hsbData.Maximum = 0;
					}

					hsbData.SmallChange = 1;
					hsbData.LargeChange = 1;
				} 
				else 
				{
					// In pixel mode the range is the overflow in pixels, a page is the data
					// rectangle's width and an arrow click moves 10 pixels.
					hsbData.Maximum = System.Math.Max(0, columnSpread - dataWidth);
					hsbData.LargeChange = dataRectangle.Width;
					hsbData.SmallChange = 10;
				}

				hsbData.Visible = true;
			} 
			else	// The HScrollbar should not be visible.
			{				
				hsbData.Visible = false;
			}
		}
		
		/// <summary>
		/// This procedure determines if the row index is in the currently displayed area and
		/// moves the work area if required.
		/// </summary>
		/// <param name="index">Row index that has to be visible.</param>
		private void EnsureVisible(int index, bool refresh, bool userIsScrollingDown) 
		{
			// Nothing happens for a negative index or when the row is already at the top.
			if (index > -1 && index != topIndex) 
			{
				using (Graphics g = CreateGraphics()) 
				{
					/* Check if selected row is not visible */
					bool scrollListToSelectedRow = false;

					if (index < topIndex) 
					{
						scrollListToSelectedRow = true;
					} 
					else 
					{
						// Sums the heights from topIndex down to the target row, plus the command
						// icon, heading and row margins, to see whether the row's bottom still
						// lies inside the data area.
						int requiredDataHeight = commandIconMargin + headingRowHeight + rowMargin;
						for (int i = topIndex; i <= index; i++) 
						{							
							int rowHeight;
							GetRowHeightAndTextRowsForAllVisibleColumns(g, i, out rowHeight);
							requiredDataHeight += rowHeight;
						}

						if (requiredDataHeight > commandIconMargin + dataHeight) 
						{
							scrollListToSelectedRow = true;
						}
					}

					/* If needed, scroll the selected row in view */
					if (scrollListToSelectedRow) 
					{
						int visibleRowsFromCurrentTopIndex = GetVisibleRowsCount(g, Font, false);
						// When moving up, or when the row is not among the last screenful, the
						// target row becomes the new top row.
						if (!userIsScrollingDown && index < (dataView.Count - visibleRowsFromCurrentTopIndex)) 
						{
							topIndex = index;
							vsbData.Value = System.Math.Max(0, topIndex);
						} 
						else 
						{	
							// Otherwise the row is placed at the bottom: if 5 rows fit ending at
							// index 20, topIndex becomes 16, showing rows 16 to 20, and it is
							// clamped so the list is not scrolled past its last screenful.
							int selectedIndexToVisibleItemsAsTopIndexRowCount = GetVisibleRowsCount(g, Font, false, index); 
							topIndex = index - selectedIndexToVisibleItemsAsTopIndexRowCount + 1;
							if (topIndex > dataView.Count - visibleRowsFromCurrentTopIndex) 
								topIndex = dataView.Count - visibleRowsFromCurrentTopIndex;
							// The maximum is raised first so the value assignment stays within the
							// scrollbar's range.
							if (vsbData.Maximum < topIndex) 
							{
								vsbData.Maximum = System.Math.Max(0, topIndex);
							}
							vsbData.Value = System.Math.Max(0, topIndex);
						}
					}
					if (refresh) Invalidate(dataRectangle);
				}
			}
		}
		
		private void SetFilters()
		{			
			if (dataView != null)
			{	
				// Cursor-driven selection state is reset because row positions change under the
				// new filter.
				userSelectedWithControlCursor = false;
				currentShiftCursorDirection = VerticalDirection.None;

				if (RemoveDeletedRowsFromSelection())
				{
					OnSelectionChanged(new SelectionChangedEventArgs(SelectedRows));
				}

				// Store the PrimaryKeyValues for all selected rows and clear the selection.
				System.Collections.Specialized.StringCollection selectedPrimaryKeyValues = 
					new System.Collections.Specialized.StringCollection();

				// The primary key column is required, since the selection survives filtering only
				// through its values; without it the method throws before touching the view.
				string primaryKeyField = null;
				if (Columns.PrimaryKeyColumn != null) 
				{
					primaryKeyField = Columns.PrimaryKeyColumn.DataField;
					for (int i = 0; i < SelectedRows.Count; i++)
					{
						selectedPrimaryKeyValues.Add(SelectedRows[i][primaryKeyField].ToString());
					}
				} 
				else 
				{
					throw new Exception(Globals.ResourceHandler.GetString("exception_no_primaryKey"));
				}
				
				SelectedRows.Clear();
				selectedIndices.Clear();

				// Create filter.
				string filter = null;
				// Each non-empty part is parenthesised and joined with AND, for example "(A = 1)
				// AND (S IN (1,2)) AND (userFilter)"; when all three are empty the filter stays
				// null, which leaves the view unfiltered.
				if (currentExtraFilter != null && currentExtraFilter.Trim().Length > 0)
				{
					filter = "(" + currentExtraFilter + ")";
				}

				if (currentStatusFilter != null && currentStatusFilter.Trim().Length > 0)
				{
					if (filter != null && filter.Trim().Length > 0)
						filter = filter + " AND (" + currentStatusFilter + ")";
					else
						filter = "(" + currentStatusFilter + ")";
				}		

				if (currentUserFilter != null && currentUserFilter.Trim().Length > 0)
				{
					if (filter != null && filter.Trim().Length > 0)
						filter = filter + " AND (" + currentUserFilter + ")";
					else
						filter = "(" + currentUserFilter + ")";
				}						

				try
				{	
					// Any error from an invalid filter expression surfaces as
					// AOVehicleListFilterException carrying the original message.
					dataView.RowFilter = filter;
				}
				catch (Exception ex)
				{
					throw new AOVehicleListFilterException(ex.Message);
				}

				// The order matters: layout is rebuilt for the new row set before the legend
				// counts are refreshed and the selection is mapped onto the new view indices.
				InitializeControl(true);

				UpdateRecordStatesCountInternal(true);

				// Restore the selection.
				RestoreSelection(selectedPrimaryKeyValues);

				// And refresh.
				Invalidate(dataRectangle);

				OnFiltered(new EventArgs());
			}
		}

		private System.Collections.Specialized.StringCollection
			GetPrimaryKeyValuesOfSelectedValues() 
		{
			System.Collections.Specialized.StringCollection primaryKeyValues = 
				new System.Collections.Specialized.StringCollection();

			if (dataView != null && Columns.PrimaryKeyColumn != null && dataView.Count > 0) 
			{ 
				// Walks backwards so that removing a row whose access throws does not shift the
				// rows still to be visited; the keys are therefore collected in reverse selection
				// order.
				for (int i = SelectedRows.Count - 1; i >= 0; i--)
				{
					try 
					{
						string primaryValue = SelectedRows[i][Columns.PrimaryKeyColumn.DataField].ToString();
						primaryKeyValues.Add(primaryValue);
					} 
					catch (RowNotInTableException) 
					{
						SelectedRows.RemoveAt(i);
						// selectedIndices may hold fewer entries than SelectedRows, so its removal
						// is guarded.
						if (i < selectedIndices.Count) 
						{
							selectedIndices.RemoveAt(i);
						}
					}
				}
			}

			return primaryKeyValues;
		}

		private void SetSelectionByPrimaryKeyValues(
			System.Collections.Specialized.StringCollection primaryKeyValues) 
		{
			if (dataView != null && Columns.PrimaryKeyColumn != null) 
			{
				// Store the PrimaryKeyValues for all selected rows ...
				RemoveDeletedRowsFromSelection();
				// The old keys are captured after deleted rows are dropped, because reading a
				// field of a deleted row would fail.
				string[] oldPrimaryKeyValues = new string[SelectedRows.Count];

				for (int i = 0; i < SelectedRows.Count; i++) 
				{
					oldPrimaryKeyValues[i] = 
						SelectedRows[i][Columns.PrimaryKeyColumn.DataField].ToString();
				}

				// ... and clear selection.
				int firstRowIndex = -1;
				SelectedRows.Clear();
				selectedIndices.Clear();

				// Every view row whose key appears in the given collection is selected;
				// firstRowIndex and lastSelectedRowIndex record the first and last match in view
				// order.
				for (int i = 0; i < dataView.Count; i ++) 
				{
					string currentPrimaryValue = 
						dataView[i][Columns.PrimaryKeyColumn.DataField].ToString();
					
					for (int j = 0; j < primaryKeyValues.Count; j++) 
					{
						if (currentPrimaryValue == primaryKeyValues[j]) 
						{
							SelectedRows.Add(dataView[i].Row);
							selectedIndices.Add(i);
							if (firstRowIndex == -1) 
							{
								firstRowIndex = i;
							}
							lastSelectedRowIndex = i;
						}
					}
				}

				// If the selection has changed, fire an SelectionChanged event.
				int count = 0;

				// count is the number of old keys that are still selected; with old {A, B} and new
				// {A, B} it is 2 and no event fires, while new {A} gives count 1 and fires the
				// event.
				for (int i = 0; i < oldPrimaryKeyValues.Length; i++) 
				{
					for (int j = 0; j < SelectedRows.Count; j++) 
					{
						if (oldPrimaryKeyValues[i] == SelectedRows[j][Columns.PrimaryKeyColumn.DataField].ToString()) 
						{
							count ++;
							break;
						}
					}
				}

				// The event fires when the number of old keys still selected differs from the
				// new selection's size or from the old selection's size.
				if (count != SelectedRows.Count || count != oldPrimaryKeyValues.Length) 
				{
					OnSelectionChanged(new SelectionChangedEventArgs(SelectedRows));
				}
			} 
			else 
			{
				// Without a view or a primary key, the selection and scroll position are simply
				// reset.
				SelectedIndex = -1;
				topIndex = 0;
				vsbData.Value = 0;
			}
		}

		private void LoadSettingsInternal(XmlDocument doc, string xmlFileName, 
			bool loadSorting, bool loadColumnSettings) 
		{
			// Every failure inside, including the missing-path exception thrown below, is
			// rewrapped as an XmlException that names the settings file.
			try 
			{
				// Load Columns.
				if (loadColumnSettings) 
				{
					LoadColumnSettings(doc, xmlFileName);
				}
				
				// Load the sorting.
				if (loadSorting) 
				{
					string path1 = GetSettingsBasePath();
					XmlNode xNode = doc.DocumentElement.SelectSingleNode(path1);
				
					string path2 = GetSettingsBasePath() + "/sorting";
					XmlNode sNode = doc.DocumentElement.SelectSingleNode(path2);

					if (sNode != null) 
					{
						string sortingValue = sNode.InnerText;
						
						string sortingColumn = null;
						bool ascendingSorting = true;

						// The stored value is the column name followed by ASC or DESC, for example
						// "Plate DESC" gives column "Plate" and descending order; a value with
						// neither suffix is taken whole as the column name with ascending order.
						if (sortingValue.EndsWith("ASC")) 
						{
							ascendingSorting = true;
							sortingColumn = sortingValue.Substring(0, sortingValue.Length - 3).Trim();
						} 
						else if (sortingValue.EndsWith("DESC")) 
						{
							ascendingSorting = false;
							sortingColumn = sortingValue.Substring(0, sortingValue.Length - 4).Trim();
						} 
						else 
						{
							sortingColumn = sortingValue;
						}

						if (sortingColumn != null) 
						{
							VehicleListColumn col = Columns.FindColumn(sortingColumn);
							// An unknown column name is ignored, leaving the current sorting
							// unchanged.
							if (col != null) 
							{
								currentSortColumn = col;
								this.ascendingSort = ascendingSorting;
								SetSorting();
								Invalidate();
							}
						}	
					} 
					else 
					{
						throw new XmlException(Globals.ResourceHandler.GetString("error_PathNotExists", 
							new object[] {path2}));
					}
				}
			} 
			catch (Exception ex) 
			{
				throw new XmlException(Globals.ResourceHandler.GetString("error_ReadXmlFile", 
					new object[] {xmlFileName, ex.Message}));
			}
		}
		
		private string GetSettingsBasePath() 
		{
			// Settings are keyed by control type, control name and suffix, for example
			// "settings/AOVehicleList/list1_a" for a control named list1 with suffix "_a".
			return "settings/" + this.GetType().Name + "/" + this.Name +
				this.SettingsSuffix;
		}
		
		private void Refresh(bool restoreSelection) 
		{
			try 
			{
				// The flag is raised for the whole refresh and cleared in finally, so it is reset
				// even when an exception escapes.
				dontInitializeControl = true;
				System.Collections.Specialized.StringCollection selectedPrimaryKeyValues = 
					new System.Collections.Specialized.StringCollection();
				// Keys are captured before reinitialising because view indices may change; without
				// a primary key column the refresh aborts with an exception.
				if (restoreSelection && dataView != null) 
				{
					string primaryKeyField = null;
					if (Columns.PrimaryKeyColumn != null) 
					{
						primaryKeyField = Columns.PrimaryKeyColumn.DataField;
						for (int i = 0; i < SelectedRows.Count; i++)
						{
							selectedPrimaryKeyValues.Add(SelectedRows[i][primaryKeyField].ToString());
						}
					} 
					else 
					{
						throw new Exception(Globals.ResourceHandler.GetString("exception_no_primaryKey"));
					}
				}
						
				InitializeControl(true);

				UpdateRecordStatesCountInternal(true);

				// Sorting is reapplied after the reinitialisation so the restored selection maps
				// onto the final row order.
				SetSorting();

				if (restoreSelection && dataView != null) 
				{
					RestoreSelection(selectedPrimaryKeyValues);
				}
			} 
			finally 
			{
				dontInitializeControl = false;
			}
		}

		private void RestoreSelection(
			System.Collections.Specialized.StringCollection oldPrimaryKeyValues) 
		{
			SelectedRows.Clear();
			selectedIndices.Clear();

			int selectedIndex = -1;
			// The selection is rebuilt in view order, and selectedIndex keeps the first match for
			// scrolling.
			for (int i = 0; i < dataView.Count; i ++) 
			{
				string currentPrimaryValue = 
					dataView[i][Columns.PrimaryKeyColumn.DataField].ToString();
					
				for (int j = 0; j < oldPrimaryKeyValues.Count; j++) 
				{
					if (currentPrimaryValue == oldPrimaryKeyValues[j]) 
					{
						SelectedRows.Add(dataView[i].Row);
						selectedIndices.Add(i);
						if (selectedIndex == -1) selectedIndex = i;
					}
				}
			}

			// If only one row selected, ensure it is visible
			if (SelectedRows.Count == 1) 
			{
				EnsureVisible(selectedIndex, false, false);
			}

			Invalidate();

			// Fire SelectionChangedEvent
			if (SelectedRows.Count != oldPrimaryKeyValues.Count) 
			{
				OnSelectionChanged(new SelectionChangedEventArgs(SelectedRows));
			}
		}

		/// <summary>
		/// Escapes a text so that it can be used as literal value inside a LIKE filter expression.
		/// </summary>
		private static string EscapeFilterValue(string value) 
		{
			System.Text.StringBuilder escaped = new System.Text.StringBuilder();
			foreach (char c in value) 
			{
				// In DataView LIKE expressions the wildcard and bracket characters are escaped by
				// enclosing them in brackets, and a single quote is doubled to stay inside the
				// quoted literal: "50%" becomes "50[%]" and "O'Neil" becomes "O''Neil".
				if (c == '*' || c == '%' || c == '[' || c == ']') 
				{
					escaped.Append('[').Append(c).Append(']');
				} 
				else if (c == '\'') 
				{
					escaped.Append("''");
				} 
				else 
				{
					escaped.Append(c);
				}
			}
			return escaped.ToString();
		}

		private void SetUserFilter() 
		{			
			// Reset the user filter ...
			currentUserFilter	= null;

			// .. get the new filter value ...
			bool userFilterActivated = txtFilter.Text != null && 
										txtFilter.Text.Trim().Length > 0;
			if (userFilterActivated) 
			{
				string likeSyntaxFilter;
				// The from-start modes anchor the text at the beginning of the value; the other
				// modes match it anywhere.
				if (userFilterMode == UserFilterMode.FilterOnChangeFromStart ||
					userFilterMode == UserFilterMode.FilterOnDemandFromStart) 
				{
					likeSyntaxFilter = " LIKE '" + EscapeFilterValue(txtFilter.Text) + "%'";
				} 
				else 
				{
					likeSyntaxFilter = " LIKE '%" + EscapeFilterValue(txtFilter.Text) + "%'";
				}
				
				// .. traverse each column ...
				foreach (VehicleListColumn currentColumn in Columns) 
				{
					// .. that is included in the user filter ...
					if (currentColumn.IncludeInUserFilter) 
					{
						string currentColumnFilter = null;
						// .. and appent the filter to the whole filter depending on the type
						// of the corresponding data column.
						switch (dataTable.Columns[currentColumn.DataField].DataType.Name) 
						{
							case "String":
								currentColumnFilter = "[" + currentColumn.DataField + "]" + 
									likeSyntaxFilter;
								break;
							default:
							currentColumnFilter = "CONVERT([" + currentColumn.DataField + 
								"], System.String)" + likeSyntaxFilter;
																						break;
						}

						if (currentColumnFilter != null) 
						{
							if (currentUserFilter != null) 
							{
								currentUserFilter += " OR ";
							}

							currentUserFilter += currentColumnFilter;
						}
					}
				}

				// If the user tries to filter, but there are no filter columns,
				// we now ask him to open the corresponding form.
				if (currentUserFilter == null) 
				{
					if (AOMessageDialog.ShowQuestion(Globals.ResourceHandler.GetString("heading_UserFilter"), 
						Globals.ResourceHandler.GetString("info_NoColumnsForUserFilter"), DialogResult.None) 
						== DialogResult.Yes) 
					{
						if (!ShowColumnFilterInclusionForm()) 
						{
							txtFilter.Text = null;
						}
						return;
					} 
					else 
					{
						txtFilter.Text = null;
						return;
					}
				}
			}

			// .. check if a reset statsu filter button is present and if yes,
			// set it's filterstatus accordingly.
			if (Legend.ShowStatusFilterResetButton) 
			{
				// An active user filter deselects the first legend entry when it stands for all
				// items; clearing the user filter reselects it only when no specific status from
				// index 1 on is selected.
				if (userFilterActivated) 
				{
					if (Legend.RecordStates.Count > 0 && 
						Legend.RecordStates[0].IsStatusForAllItems) 
					{
						Legend.RecordStates[0].IsSelected = false;
					}
					Invalidate();
				} 
				else 
				{
					bool anyStatusSelected = false;
					for (int i = 1; i < Legend.RecordStates.Count; i++) 
					{
						if (Legend.RecordStates[i].IsSelected) 
						{
							anyStatusSelected = true;
							break;
						}
					}

					if (Legend.RecordStates.Count > 0 && 
						Legend.RecordStates[0].IsStatusForAllItems) 
					{
						Legend.RecordStates[0].IsSelected = !anyStatusSelected;
					}
					Invalidate();
				}
			}

			// At least but not at last set the new filters.
			SetFilters();
		}

		private void SetAutoWidthColumsWidth() 
		{
			// Set to true as soon as any column has AutoWidth, not only when every column does.
			bool areAllColumsSet = false;

			if (Columns != null) 
			{ 
				// Set all columns with autowidth to the available width.	
				foreach (VehicleListColumn column in Columns) 
				{
					if (column.AutoWidth) 
					{
						// An auto-width column fills the client width less one separator line, and
						// less the legend when it sits beside the data: 500 - 120 - 2 = 378.
						if (alignment == VehicleListAlignment.Horizontal && Legend.Visible) 
						{
							//Subtract 1 colum line width, so that there is some space before the scrollbar
							//will change
							column.Width = ClientRectangle.Width - this.Legend.Width - columnSeparatorLineWidth;
						} 
						else 
						{
							//Subtract 1 colum line width, so that there is some space before the scrollbar
							//will change
							column.Width = ClientRectangle.Width - columnSeparatorLineWidth;
						}
			
						areAllColumsSet = true;
					}
				}
			}
				

			// if there were no columns set at all, then initialize the control
			// again now, so that the above operations can work on a valid 
			// Columns object (i.e.: columns must exist).
			if (areAllColumsSet) 
			{
				// The first reinitialisation lays out the new widths so the scrollbar visibility
				// checked next reflects them.
				InitializeControl(true);

				if (vsbData.Visible || (alignment == VehicleListAlignment.Horizontal && vsbLegend.Visible)) 
				{
					foreach (VehicleListColumn column in Columns) 
					{
						// Each auto-width column is reduced by the data scrollbar's width minus
						// the legend scrollbar's width when that one is shown horizontally, so
						// both scrollbars together are not taken twice.
						if (column.AutoWidth) 
						{
							// Adjust width to VScrollBar width.
							column.Width -= (vsbData.Width - 
								((alignment == VehicleListAlignment.Horizontal && vsbLegend.Visible) ? vsbLegend.Width : 0));
						}
					}
				}
			}

			// Set the new columns ...
			InitializeControl(true);
		}

		private int GetPreviousEnabledRow(int index) 
		{
			// Both searches skip disabled rows and return -1 when no enabled row exists in that
			// direction.
			for (int i = index - 1; i >= 0; i--) 
			{
				if (IsRowEnabled(i)) 
				{
					return i;
				}
			}

			return -1;
		}

		private int GetNextEnabledRow(int index) 
		{
			for (int i = index + 1; i < dataView.Count; i++) 
			{
				if (IsRowEnabled(i)) 
				{
					return i;
				}
			}

			return -1;
		}


		/// <summary>
		/// Removes <see cref="System.Data.DataRow">DataRows</see> that exist in 
		/// <see cref="AOVehicleList.SelectedRows"/> and are deleted or detached.
		/// </summary>
		/// <returns><b>True</b> if the selection has changed, otherwise <b>false</b>.</returns>
		private bool RemoveDeletedRowsFromSelection() 
		{
			bool selectionHasChanged = false;

			// Walks backwards so removals do not skip entries; selectedIndices is trimmed at the
			// same position only when it is long enough.
			for (int i = SelectedRows.Count - 1; i >= 0; i--) 
			{
				if (SelectedRows[i].RowState == DataRowState.Deleted || 
					SelectedRows[i].RowState == DataRowState.Detached) 
				{	
					SelectedRows.RemoveAt(i);
					selectionHasChanged = true;

					if (i < selectedIndices.Count) 
					{
						selectedIndices.RemoveAt(i);
					}
				}
			}

			return selectionHasChanged;
		}

		#endregion

		#region protected methods

		/// <summary>
		/// Sorts the array of <see cref="System.Data.DataRow"/>s 
		/// according to the values given in <see cref="AlneTia.Controls.VehicleListColumn.DataField"/>
		/// in the <see cref="AlneTia.Controls.AOVehicleList.Columns">Columns</see> property.
		/// </summary>
		/// <returns><b>True</b> if the sorting could be successfully performed, otherwise <b>False</b>.
		/// </returns>
		/// <exception cref="ColumnNotDefinedException">Thrown if there are no columns in the Columns 
		/// property that can be used for sorting.</exception>
		protected bool SetSorting() 
		{
			// Without sorting enabled or a sort column this is a no-op that still reports success.
			if (allowSorting && currentSortColumn != null) 
			{
				// Store the sorting rows and get the new sorted indices ...
				DataRow sortingRow = null;
				try 
				{
					// The row at lastSelectedRowIndex is remembered so its new position can be
					// found after the view is reordered.
					if (lastSelectedRowIndex > -1 && lastSelectedRowIndex < dataView.Count) 
					{
						sortingRow = dataView[lastSelectedRowIndex].Row;
					}
				} 
				catch (IndexOutOfRangeException) 
				{
					return true;
				}

				string sortingCriteria 
					= (ascendingSort ? " ASC" : " DESC"); 
				// The sort string is the column's data field followed by ASC or DESC, for example
				// "Plate ASC".
				string sortingString = currentSortColumn.DataField + sortingCriteria;
					
				try 
				{
					dataView.Sort = sortingString;
				} 
				catch (NullReferenceException) 
				{
					// Temporary fix for NullReferenceException when trying to set the sort 
					//	string to the AOVehicleList DataView Sort property. This seems to be a bug
					//	in System.Data.RBTree or System.Data.Index (i.e.: the framework, not our
					//	code).
					//	I'm adding this code to get as much values as possible, after the 
					//	NullReferenceException is thrown, which will then be logged.
			
					string currentColumnDataValues = null;
					// Collects every value of the sort column, marking DBNull, null and empty
					// strings, so the log entry shows the data that made the sort fail.
					foreach (DataRowView row in dataView) 
					{
						if (currentColumnDataValues != null) currentColumnDataValues += ", ";

						if (row[currentSortColumn.DataField] != System.DBNull.Value) 
						{
							if (row[currentSortColumn.DataField] != null) 
							{
								string fieldValueAsString = row[currentSortColumn.DataField].ToString();
								if (fieldValueAsString == null) fieldValueAsString = "<null string>";
								else if (fieldValueAsString == "") fieldValueAsString = "<empty string>";
								currentColumnDataValues += fieldValueAsString;
							} 
							else 
							{
								currentColumnDataValues += "<null>";
							}
						} 
						else 
						{
							currentColumnDataValues += "<DBNull>";
						}
					}

					string message = "Setting Sort property of DataView of the AOVehicleList to '" + 
						sortingString + "' resulted in an NullReferenceException. Field Values: " + 
						currentColumnDataValues;
					
					logger.Fatal(message);
					return false;
				}
					
				// Sorting changes view indices, so selectedIndices is rebuilt by scanning the view
				// for each selected row, and lastSelectedRowIndex follows the remembered row.
				selectedIndices.Clear();
				for (int i = 0; i < dataView.Count; i++) 
				{
					if (SelectedRows.Contains(dataView[i].Row)) 
					{
						selectedIndices.Add(i);
					}

					if (dataView[i].Row == sortingRow) 
					{
						lastSelectedRowIndex = i;
					}
				}
				
				currentShiftCursorDirection = VerticalDirection.None;

				// When textRowsPerDataRow is zero the control is reinitialised with false after
				// the new order is in place.
				if (textRowsPerDataRow == 0) 
				{			
					InitializeControl(false);
				}
			}

			return true;
		}
		
		/// <summary>
		/// Updates <see cref="Record"/> count for every <see cref="RecordState">RecordState</see> 
		/// that is included in the <see cref="Legend"/>. 
		/// </summary>
		protected void UpdateRecordStatesCountInternal(bool calcDimensions) 
		{
			// With a status-filter reset button the first legend entry is not a status, so status
			// value 0 maps to entry 1, value 1 to entry 2, and so on.
			int startIndex = Legend.ShowStatusFilterResetButton ? 1 : 0;
			// All counting is skipped unless RefreshOnDataTableChanges is set.
			if (RefreshOnDataTableChanges) 
			{
				if (Legend.RecordStates.Count > 0) 
				{
					for (int i = startIndex; i < Legend.RecordStates.Count; i++) 
					{
						Legend.RecordStates[i].AbsoluteRecordCount	= 0;
						Legend.RecordStates[i].FilteredRecordCount	= 0;
					}

					if (dataTable != null && Columns.StatusColumn != null) 
					{
						// Absolute counts come from every table row, filtered counts from the rows
						// the view currently shows; status values that map outside the legend are
						// not counted.
						for (int i = 0; i < dataTable.Rows.Count; i++) 
						{
							int statusIndex = Convert.ToInt32(dataTable.Rows[i][Columns.StatusColumn.DataField])
								+ startIndex;
							if (statusIndex >= 0 && statusIndex < Legend.RecordStates.Count)
								Legend.RecordStates[statusIndex].AbsoluteRecordCount++;
						}
					}

					if (dataView != null && Columns.StatusColumn != null) 
					{
						for (int i = 0; i < dataView.Count; i++) 
						{
							int statusIndex = Convert.ToInt32(
								dataView[i][Columns.StatusColumn.DataField])
								+ startIndex;
							if (statusIndex >= 0 && statusIndex < Legend.RecordStates.Count)
								Legend.RecordStates[statusIndex].FilteredRecordCount ++;
						}
					}

					// The first RecordState is the one which displays the min-
					// and maxValues for the List.
					if (Legend.RecordStates[0].IsStatusForAllItems && dataTable != null) 
					{
						Legend.RecordStates[0].AbsoluteRecordCount = dataTable.Rows.Count;
						Legend.RecordStates[0].FilteredRecordCount = dataView.Count;
					}
	
					if (calcDimensions) 
					{
						Legend.CalculateDimensions(true);
					}
				} 
				else 
				{
					// With no record states yet, the control is reinitialised and repainted
					// instead of counted.
					InitializeControl(false);					
					Invalidate();
				}
			}
		}

		#endregion

		#endregion
	}
	#endregion
}
