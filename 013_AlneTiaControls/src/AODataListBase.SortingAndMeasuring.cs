/*
 * Keeps the list's sort, selection indices, row and heading measurements and column layout in step
 * with its DataView, and stores column settings in XML. SetSorting re-sorts the view and then
 * rebuilds the selection indices from the remembered DataRow objects. GetHeadingColumnTextRows and
 * GetDataRowsColumnTextRows split cell text into display lines through GetColumnTextList and fill
 * the shared headingRowHeight, rowYPositions and rowHeights fields. GetRowOnYPosition and
 * GetRequestedColumn later read those fields for mouse hit-testing, so headings must be measured
 * before data rows, and rows before a point is mapped to a row. LoadColumnSettings and
 * SaveColumnSettings read and write one column element per column under settings, the control's
 * type name and its Name.
 */
using System;
using System.Data;
using System.IO;
using System.Collections; 
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Threading;
using System.Xml;
using System.Text.RegularExpressions;
using System.Data.OleDb;

using AlneTia.Controls.Exceptions;
using AlneTia.Common;
using AlneTia.Utils;
using AlneTia.Data;
using Icon=System.Drawing.Icon;
using AlneTia.Common.NullableTypes;

namespace AlneTia.Controls
{
    public partial class AODataListBase : System.Windows.Forms.Control, IAOControl, IExtendedInputControl, ITabTrapable, IReadOnlySupport, ICultureChange
    {
        #region Private variables
		/// <summary>
		/// Minimum width, in pixels, of the grab zone centred on a column's right edge;
		/// GetRequestedColumn uses the larger of this and the separator line width.
		/// </summary>
		const int COLUMN_SELECTION_WIDTH_ADJUSTER = 4;
		#endregion	

        #region ResetStatus

		/// <summary>
		/// Clears all selection state and the shift-range tracking, raising SelectionChanged only
		/// when something was selected before.
		/// </summary>
		private void ResetStatus()
		{
			// Captured before the lists are cleared so the event fires only for a real change;
			// with nothing selected no event is raised.
			bool selectedIndexChanged = (SelectedIndex != -1);

			lastSelectedRowIndex					= -1;
            userSelectedWithControlCursor			= false;
            currentShiftCursorDirection				= VerticalDirection.None;
			this.selectedRows.Clear();
			this.selectedIndices.Clear();
			// The event arguments wrap the selectedRows collection, which is empty by this point.
			SelectionChangedEventArgs SelectionChanged = new SelectionChangedEventArgs(selectedRows);

			if (selectedIndexChanged)
			{
				OnSelectionChanged(SelectionChanged);
			}
		}

		#endregion

        #region SetSorting

        /// <summary>
        /// Applies the current sort column and direction to the DataView, then maps the selection
        /// indices to the rows' new positions. Nothing happens without a view, with sorting
        /// disabled or with no sort column.
        /// </summary>
        protected virtual void SetSorting()
		{
			if (dataView == null)
			{
				return;
			}

			if (allowSorting && currentSortColumn != null)
            {
                // Keep trace of last selected row
                DataRow previousLastSelectedRow = null;
                
                // The DataRow object, not its index, is remembered, because the index no longer
                // points at the same row once the view re-sorts.
                try
                {
                    if (lastSelectedRowIndex > - 1 && lastSelectedRowIndex < dataView.Count)
                    {
                        previousLastSelectedRow      = dataView[lastSelectedRowIndex].Row;
                    }
                }
                catch (IndexOutOfRangeException)
                {
                    return;
                }

				// Builds an expression such as 'Name ASC' or 'Name DESC' for DataView.Sort.
				string sortString			 = ascendingSort ? " ASC" : " DESC";
				string sort					 = currentSortColumn.DataField + sortString;

				try
				{
					dataView.Sort = sort;
				}
				catch (NullReferenceException)
				{
					// On this failure every value of the sort field is listed, with markers for
					// DBNull, null and empty, so the log shows the data the sort ran on; the
					// method then returns with the selection indices untouched.
					string debugString = null;

					foreach(System.Data.DataRowView rowView in dataView)
					{
						if(debugString != null)
						{
							debugString += ", ";
						}

						if(rowView[currentSortColumn.DataField] != DBNull.Value)
						{
							if(rowView[currentSortColumn.DataField] != null)
							{
                                string stringRowValue = rowView[currentSortColumn.DataField].ToString();
                                if (stringRowValue == null)
                                {
                                    stringRowValue = "<null string>";
                                }
                                else if (stringRowValue == "")
                                {
                                    stringRowValue = "<empty string>";
                                }
								debugString += stringRowValue;
							}
							else
							{
								debugString += "<null>";
							}
						}
						else
						{
							debugString += "<DBNull>";
						}
					}

					string message = "Setting Sort property of DataView of the AODataList to '" + sort + 
						"' resulted in an NullReferenceException. Field Values: " + debugString;

					logger.Fatal(message);

					return;
				}
				
				// Selected rows are tracked as DataRow objects, which keep their identity across a
				// sort, so the index list is rebuilt by scanning the sorted view. Example: with
				// rows A, B, C and A selected at index 0, a descending sort gives C, B, A and A's
				// index becomes 2.
				selectedIndices.Clear();

				for (int rowIndex = 0; rowIndex < dataView.Count ; rowIndex++)
				{
					if (selectedRows.Contains(dataView[rowIndex].Row))
					{
						selectedIndices.Add(rowIndex);
					}

					// Relocates the last selected row; if none was remembered the reference is
					// null, no row matches and the index keeps its previous value.
					if (dataView[rowIndex].Row == previousLastSelectedRow)
					{
						this.lastSelectedRowIndex = rowIndex;
					}
				}

				// The previous shift-cursor direction referred to the old order, so range
				// extension starts fresh.
				currentShiftCursorDirection = VerticalDirection.None;

				// Zero is the setting under which GetColumnTextList caps no cell's line count;
				// only in that case is the control reinitialized after the sort.
				if(this.textRowsPerDataRow == 0)
				{
					this.InitializeControl(false);
				}
			}
        }

        #endregion

        #region public RefreshInternal methods
		/// <summary>
		/// Reloads the list with both Refresh flags false, reselects the row whose primary key
		/// matches, and repaints; a null key skips reselection.
		/// </summary>
		protected virtual void RefreshInternal(string primaryKeyValue)
		{
			Refresh(false, false);
			if (primaryKeyValue != null)
			{
				System.Collections.Specialized.StringCollection Values = new System.Collections.Specialized.StringCollection();
				Values.Add(primaryKeyValue);

				SetSelectionByPrimaryKeyValues(Values);
			}
			// Control.Refresh runs after the selection has been restored, so the repaint shows the
			// restored selection.
			base.Refresh();
		}

		/// <summary>
		/// Works like the single-key overload for many keys; a null or empty collection skips
		/// reselection.
		/// </summary>
		protected virtual void RefreshInternal(System.Collections.Specialized.StringCollection primaryKeyValues)
		{
			Refresh(false, false);
			if (primaryKeyValues != null && primaryKeyValues.Count > 0)
			{
				SetSelectionByPrimaryKeyValues(primaryKeyValues);
			}
			base.Refresh();
		}
		#endregion

        #region CalculateQuickFiltersRecordCount / ResetStatus

		/// <summary>
		/// Recomputes absolute counts (whole table) and filtered counts (current view) for every
		/// countable quick filter, but only when refreshOnDataTableChanges is set. With no quick
		/// filters at all, the control is reinitialized and repainted instead.
		/// </summary>
		protected void CalculateQuickFiltersRecordCount(bool calcDimensions)
		{
			// When the legend shows a reset button, slot 0 holds it, so zeroing starts at slot 1.
			int minIndex = legend.ShowQuickFilterResetButton ? 1 : 0;

			if(refreshOnDataTableChanges)
			{
				if (legend.QuickFilters.Count > 0)
				{
					for (int quickFilterIndex = minIndex ; quickFilterIndex < legend.QuickFilters.Count; quickFilterIndex++)
					{
						if (legend.QuickFilters[quickFilterIndex] is DataListCountableQuickFilter bitColumn)
						{
							bitColumn.AbsoluteRecordCount = 0;
							bitColumn.FilteredRecordCount  = 0;
						}
					}
				
					// Absolute counts scan the DataTable, skip deleted and detached rows, and hand
					// each remaining row to every countable filter.
					if (dataTable!= null && columns.StatusColumn != null)
					{
						for (int dataTableIndex = 0 ; dataTableIndex < dataTable.Rows.Count; dataTableIndex++)
						{
							for (int quickFilterIndex = 0 ; quickFilterIndex < legend.QuickFilters.Count; quickFilterIndex++)
							{
								if (legend.QuickFilters[quickFilterIndex] is DataListCountableQuickFilter bitColumn)
								{
									// Each row is read and counted while the DataTable's lock is
									// held.
									lock (dataTable)
									{
										DataRow currentRow = dataTable.Rows[dataTableIndex];
								
										if (currentRow.RowState != DataRowState.Deleted &&
											currentRow.RowState != DataRowState.Detached)	
										{
											bitColumn.UpdateAbsoluteRecordCount(currentRow);
										}
									}
								}
							}
						}
					}

					// Filtered counts scan the DataView instead, so only rows that pass the view's
					// current filter are passed on.
					if (dataView != null && columns.StatusColumn != null)
					{
						
						for (int viewIndex = 0 ; viewIndex < dataView.Count; viewIndex++)
						{
							for (int quickFilterIndex = 0 ; quickFilterIndex < legend.QuickFilters.Count; quickFilterIndex++)
							{
								if (legend.QuickFilters[quickFilterIndex] is DataListCountableQuickFilter bitColumn)
								{
									DataRowView currentRowView = dataView[viewIndex];

									if (currentRowView.Row.RowState != DataRowState.Deleted &&
										currentRowView.Row.RowState != DataRowState.Detached)	
									{
										bitColumn.UpdateFilteredRecordCount(currentRowView);
									}
								}
							}
						}
					}
					
					// The reset filter reports the raw Rows.Count, which still includes rows in
					// the Deleted state, together with the view's row count.
					if (legend.QuickFilters[0] is DataListResetQuickFilter resetQuickFilter  && dataTable != null)
					{
						resetQuickFilter.AbsoluteRecordCount = dataTable.Rows.Count;
						resetQuickFilter.FilteredRecordCount = dataView.Count;
					}
					
					// Legend dimensions are recalculated only when the caller asks for it.
					if (calcDimensions)
					{
						legend.CalculateDimensions(true);
					}
				}
				else
				{
					InitializeControl(false);
					Invalidate();
				}
			}
		}
				

		#endregion

        #region GetCurrentDropColumn
        /// <summary>
        /// Finds the column under the mouse during a column drag by probing 10 pixels below the
        /// data panel's top edge with no move margin. When the hit is the column being dragged, the
        /// drag's own ColumnInfo is returned instead of the new probe result; null means no column
        /// is under the pointer.
        /// </summary>
        private ColumnInfo GetCurrentDropColumn()
		{
			ColumnInfo currentDropColumn = null;
			
			if (GetRequestedColumn(currentActionColumnInfo.CurrentMouseX, dataPanelInfo.Rectangle.Y + 10, out currentDropColumn, 0))
			{
				if (currentDropColumn.Index == currentActionColumnInfo.Index)
				{
					return currentActionColumnInfo;
				}
				else
				{
					return currentDropColumn;
				}
			}
			else
			{
				return null;
			}
		}
		#endregion

        #region IsSelectionCoherent
        /// <summary>
		/// Returns true if the current indices are sorted covering a range.
		/// </summary>
		private bool IsSelectionCoherent(out int[] sortedSelection)
		{
			sortedSelection = null;
			
			// Zero or one selected index counts as coherent and leaves sortedSelection null.
			if (selectedIndices.Count > 1)
			{
				sortedSelection = new int[selectedIndices.Count];
				selectedIndices.CopyTo(sortedSelection);
				Array.Sort(sortedSelection);

				int firstIndex	= sortedSelection[0];
				int selectedIndicesIndex = -1;

				// Disabled rows are skipped, so the selection is coherent when the enabled rows
				// from the lowest index onward match the sorted list one by one. Example: {5,3,4}
				// sorts to {3,4,5}; rows 3, 4 and 5 match, and at row 6 the list is exhausted, so
				// the result is true. With row 4 disabled, {3,5} is coherent, while {3,6} fails at
				// enabled row 5.
				for (int index = firstIndex; index < dataView.Count; index++)
				{
					if (IsRowEnabled(index))
					{
						selectedIndicesIndex++;
						if (selectedIndicesIndex > sortedSelection.Length - 1)
						{
							return true;
						}			
						int compareValue = sortedSelection[selectedIndicesIndex];
				
						if (compareValue != index)
						{
							return false;
						}
					}
				}

				// Also returns true when the view ends first, for instance when the trailing
				// selected indices belong to disabled rows at the end of the view.
				return true;
			}
			return true;
		}
		#endregion

        #region GetCurrentVisibleRowsCount
        /// <summary>
        /// Counts how many rows starting at topIndex fit completely in the data panel. Example:
        /// panel height 200, heading 30, rowMargin 2, rows 40 high: the total starts at 32, each
        /// row adds 42, giving 74, 116, 158 and 200, all within 200. Four rows fit, and the fifth,
        /// reaching 242, stops the loop.
        /// </summary>
        private int GetCurrentVisibleRowsCount(Graphics g)
		{
			int visibleRowsCount = 0;
			int height = headingRowHeight + rowMargin;
			for (int i = topIndex; i < dataView.Count; i++)
			{
				int requiredRowHeight;

				GetRowHeightAndTextRowsForAllVisibleColumns(g, i, out requiredRowHeight);

				height += requiredRowHeight + rowMargin;
                if (height <= dataPanelInfo.Rectangle.Height)
                {
                    visibleRowsCount++;
                }
                else
                {
                    break;
                }
			}
			return visibleRowsCount;
		}
		#endregion

        #region GetHeadingColumnTextRows
        private ArrayList GetHeadingColumnTextRows(Graphics g, Font headingFont)
		{
			// Keep a local copy so Graphics.MeasureString has to be used for a much smaller string
			// (just the carriage return).
			int headingFontHeight = headingFont.Height;

			ArrayList headings		= new ArrayList();
			// headingRowHeight is reset here, and GetDataRowsColumnTextRows starts its row
			// positions below the value computed in this method.
			headingRowHeight		= 0;
			for (int columnIndex = 0; columnIndex < columns.Count ; columnIndex++)
			{
				DataListColumn column = columns[columnIndex];

				if (column.Visible)
				{
					System.Collections.Specialized.StringCollection columnTextList = GetColumnTextList(g, column.Heading, this.headingFont, column, this.headerWordWrap, false);
					// Example: font height 13 and rowPadding 2; a heading wrapped to two lines
					// needs 2×13+4 = 30, and the padding added after the loop makes
					// headingRowHeight 34.
					int requiredrowHeight = columnTextList.Count * headingFontHeight + rowPadding * 2;
					headingRowHeight = Math.Max(headingRowHeight, requiredrowHeight);
					// One collection per visible column, in column order, so a position in this
					// list is a visible-column index, not a column index.
					headings.Add(columnTextList);
				}
			}
			// Extra padding on top of the per-column padding already counted in each heading's
			// height.
			headingRowHeight += rowPadding * 2;

			return headings;
		}
		#endregion

        #region GetDataRowsColumnTextRows
        /// <summary>
        /// Measures rows from startIndex onward and records each row's top offset and height in
        /// rowYPositions and rowHeights. GetRowOnYPosition searches these parallel lists, in which
        /// position 0 is startIndex.
        /// </summary>
        private ArrayList GetDataRowsColumnTextRows(Graphics g, Font dataFont, int startIndex)
		{
			// Keep a local copy so Graphics.MeasureString has to be used for a much smaller string
			// (just the carriage return).
			int dataFontHeight = dataFont.Height;
			
			// New lists on each call, so positions from an earlier layout never survive a
			// re-measure.
			rowYPositions					= new List<int>();
			rowHeights						= new List<int>();

			// Bottom of the usable area, less the horizontal scrollbar's height while that
			// scrollbar is shown.
			int visibleBottom				= dataPanelInfo.Rectangle.Y + dataPanelInfo.Rectangle.Height - (this.hsbData.Visible ? this.hsbData.Height : 0);

			ArrayList dataRowsColumnTextRows    = new ArrayList();
			int rowYIndex						= headingRowHeight + rowMargin;
			int minimumFilterImageHeight		= 0;

			// When rows have a fixed text-row count and adjustMinRowHeightOnStatusIcons is set,
			// every row is at least as tall as the tallest quick-filter icon plus padding; a
			// 16-pixel icon with rowPadding 2 gives 20.
			if (this.textRowsPerDataRow > 0 && this.adjustMinRowHeightOnStatusIcons)
			{
				for (int i = 0; i < legend.QuickFilters.Count; i++)
				{
					if (legend.QuickFilters[i].Icon != null)
					{
						minimumFilterImageHeight = Math.Max(minimumFilterImageHeight, legend.QuickFilters[i].Icon.Height + 2 * rowPadding);
					}
				}
			}

			int visibleMaximum				= dataView.Count - 1;

			for (int rowIndex = startIndex; rowIndex <= visibleMaximum; rowIndex++)
			{
				int requiredRowHeight = 0;

				dataRowsColumnTextRows.Add(GetRowHeightAndTextRowsForAllVisibleColumns(g, rowIndex, out requiredRowHeight));

				// minRowHeight excludes padding: a value of 20 with rowPadding 2 yields a row at
				// least 24 high.
				if (this.minRowHeight > 0)
				{
					requiredRowHeight = Math.Max(requiredRowHeight, this.minRowHeight + 2 * rowPadding);
				}

				if (minimumFilterImageHeight > 0)
				{
					requiredRowHeight = Math.Max(requiredRowHeight, minimumFilterImageHeight);
				}

				rowHeights.Add(requiredRowHeight);
				rowYPositions.Add(rowYIndex);

				// The row that starts past the bottom is recorded before the loop stops, so when
				// the loop ends this way the last entry is a row starting below the visible
				// bottom.
				if (rowYIndex > visibleBottom)
				{
					break;
				}

				rowYIndex += requiredRowHeight + rowMargin;
			}
			return dataRowsColumnTextRows;
		}
		#endregion

        #region GetVisibleRowsCount
		private int GetVisibleRowsCount(Graphics g, Font dataFont, int dataPanelHeight, bool userIsScrollingDown)
		{
			int startRowIndex = 0;
			
			if( dataView != null)
			{
				// Counts from the first row when scrolling down and from the last row when
				// scrolling up.
				startRowIndex = userIsScrollingDown ? 0: dataView.Count - 1;
			}
			
			return GetVisibleRowsCount(g, dataPanelHeight, userIsScrollingDown, startRowIndex);
		}
		
		/// <summary>
		/// Walks rows one by one from startIndex, down or up, adding each row's height plus
		/// rowMargin. It stops at the first row that would pass the space left below the heading,
		/// or at either end of the view. Example: panel 200, heading 30 and margin 2 leave 168;
		/// rows 40 high give running totals 42, 84, 126, 168 and 210, so four rows count.
		/// </summary>
		private int GetVisibleRowsCount(Graphics g, int dataPanelHeight, bool userIsScrollingDown, int startIndex)
		{
			if (dataView == null)
			{
				return 0;
			}

			int visibleBottom				= dataPanelHeight - headingRowHeight - rowMargin;
			int rowYPosition				= 0;

			int visibleRows					= 0;

			int row							= startIndex;

			while(true)
			{
				int requiredRowHeight = 0;
				GetRowHeightAndTextRowsForAllVisibleColumns(g, row, out requiredRowHeight);

				rowYPosition				+= requiredRowHeight + rowMargin;

				if (rowYPosition > visibleBottom)
				{
					break;
				}
					
				visibleRows++;

				if(userIsScrollingDown)
				{
					row++;
					if(row == dataView.Count)
					{
						break;
					}
				}
				else
				{
					row--;
					if(row <0)
					{
						break;
					}
				}
			}
			return visibleRows;
		}
		#endregion

        #region GetRowHeightAndTextRowsForAllVisibleColumns
        /// <summary>
        /// Measures one row across all visible columns. Text columns contribute their line count
        /// times the base font height plus padding; image, status and checkbox columns contribute
        /// an image height; the row height is the larger of the two. The returned list holds one
        /// StringCollection per visible column, empty for non-text columns, so it lines up with the
        /// headings list. A rowIndex of -1 measures no cells and yields a height of 2×rowPadding.
        /// </summary>
        private ArrayList GetRowHeightAndTextRowsForAllVisibleColumns(Graphics g, int rowIndex, out int requiredRowHeight)
		{
			ArrayList dataRowTextRows = new ArrayList();

			requiredRowHeight = 0;

			int imageHeight	= 0;

			if (rowIndex > -1)
			{
				int dataFontHeight	= base.Font.Height;

				for (int columnIndex = 0; columnIndex < columns.Count; columnIndex++)
				{
					DataListColumn column = columns[columnIndex];

					if (column.Visible)
					{
						if (column is DataListImageColumn imageColumn)
						{
							try
							{
								Image columnImage = null;
								
								// The cell holds either an ImageList index or raw image bytes,
								// told apart by the type of the DataTable column.
								object imageIndex = dataView[rowIndex][columns[columnIndex].DataField];

								if (imageIndex != DBNull.Value)
								{
									// Let's see if it's a byte array or an int?

									DataColumn dataTableColumn = dataTable.Columns[columns[columnIndex].DataField];

                                    bool isDiscardable = false;

									if (dataTableColumn.DataType != typeof(byte[]))
									{
										// Let's see if there is an image index value specified

										if (imageColumn.ImageList != null)
										{
                                            int imageIndexValue = 0;
                                            try
                                            {
                                                // A value that cannot be converted leaves the index
                                                // at 0, so the list's first image is measured if the
                                                // list has any.
                                                imageIndexValue = Convert.ToInt32(imageIndex);
                                            }
                                            catch
                                            {
                                            }

											if (imageIndexValue >= 0 && imageIndexValue < imageColumn.ImageList.Images.Count)
											{
												columnImage = imageColumn.ImageList.Images[imageIndexValue];
											}
										}
									}
									else
									{
										byte[] imageArray						= (byte[])dataView[rowIndex][columns[columnIndex].DataField];
				
										// Images decoded from bytes are made only for measuring
										// and are disposed once their height is known; ImageList
										// images are not disposed here.
										MemoryStream imageStream				= new MemoryStream(imageArray);
										columnImage								= Image.FromStream(imageStream);
                                        isDiscardable                           = true;
									}
								
									if (columnImage != null)
									{
										// Images wider than the column minus text padding are
										// scaled to that width, keeping aspect ratio. Example: a
										// 64×48 image in a 40-pixel column with textPadding 4 has
										// 32 pixels available, shrinks by 0.5 and counts as 24
										// high.
										int dataPanelWidth = columns[columnIndex].Width - (textPadding * 2);

										if (columnImage.Width <= dataPanelWidth)
										{
											imageHeight = Math.Max(imageHeight, columnImage.Height);
										}
										else
										{
											float shrinkBy = (float)dataPanelWidth / columnImage.Width;
											imageHeight = Math.Max(imageHeight, (int)(columnImage.Height * shrinkBy));
										}

                                        if (isDiscardable)
                                        {
                                            columnImage.Dispose();
                                        }
									}
								}
							}
							catch
							{
							}
							// Any failure while reading or decoding the image is ignored, and the
							// column still gets its empty text entry so the list stays aligned
							// with the visible columns.
							dataRowTextRows.Add(new System.Collections.Specialized.StringCollection());
						}
						else if (column is DataListStatusColumn statusColumn)
						{
							try
							{
								// The status value selects the quick filter whose icon is
								// measured; when slot 0 holds the reset filter the value is
								// shifted by one, so status 0 maps to slot 1.
								int dataPriority = Convert.ToInt32(dataView[rowIndex][columns[columnIndex].DataField]);
			
								int requiredQuickRowIndex = dataPriority;
								if (legend.QuickFilters[0] is DataListResetQuickFilter)
								{
									requiredQuickRowIndex++;
								}

								Image columnImage = legend.QuickFilters[requiredQuickRowIndex].Icon;

								if (columnImage != null)
								{
									int dataPanelWidth = columns[columnIndex].Width - (textPadding * 2);

									if (columnImage.Width <= dataPanelWidth)
									{
										imageHeight = Math.Max(imageHeight, columnImage.Height);
									}
									else
									{
										float shrinkBy = (float)dataPanelWidth / columnImage.Width;
										imageHeight = Math.Max(imageHeight, (int)(columnImage.Height * shrinkBy));
									}
								}
							}
							catch
							{
							}
							dataRowTextRows.Add(new System.Collections.Specialized.StringCollection());
						}
						else if (column is DataListCheckBoxColumn)
						{
							// Checkbox cells are at least as tall as the checkbox bitmap.
							imageHeight = Math.Max(AOCheckBox.NormalBitmap.Height, imageHeight);
							dataRowTextRows.Add(new System.Collections.Specialized.StringCollection());
						}
						else if (column is DataListTextColumn dataListTextColumn)
						{
							string data = null;

							object rawData = null;
							// A failed read is retried once after 100 ms; if the retry also fails,
							// the error is logged and the cell is measured as empty.
							try
							{
								rawData = dataView[rowIndex][dataListTextColumn.DataField];
							}
							catch(Exception ex)
							{
								logger.Warn("Error while reading the field '" + dataListTextColumn.DataField + "'. Trying again.", ex);
								Thread.Sleep(100);
								try
								{
									rawData = dataView[rowIndex][dataListTextColumn.DataField];
								}
								catch(Exception ex2)
								{
									logger.Error("Error while reading the field '" + dataListTextColumn.DataField + "'", ex2);
								}
							}

                            if (rawData != null)
							{
								if (dataListTextColumn.Format != null)
								{
                                    // Format goes into a composite format item, so a Format of
                                    // 'N2' turns 1234.5 into '1,234.50' under an English culture.
                                    data = string.Format("{0:" + dataListTextColumn.Format + "}", rawData);
								}
								else
								{
                                    data = rawData.ToString();
								}
							}

							if (this.textRowsPerDataRow == 1 && data != null)
							{
								// If there is just suppoesd to be one row per datarow then basically
								// convert the a Cr + LF back to a -
								data = data.Replace("\r\n", " - ");
							}

							// Since there is no use to check wordWrap if textRowsPerDataRow is one just pass the DataWordWrap bool
							// since for the case textRowsPerDataRow > 1 we really do need to check for wordWrap.

							Font usedFont;

							// Bold cells are split using the bold font, so wrapping follows the
							// bold glyph widths.
							if (dataListTextColumn.FontBold)
							{
								usedFont = this.boldDataFont;
							}
							else
							{
								usedFont = this.Font;
							}

							System.Collections.Specialized.StringCollection textColumnRow = GetColumnTextList(g, data, usedFont, dataListTextColumn, DataWordWrap, true);
							dataRowTextRows.Add(textColumnRow);

							// Example: three lines at font height 13 with rowPadding 2 need 43
							// pixels.
							int newRequiredRowHeight = (textColumnRow.Count * dataFontHeight) + (rowPadding * 2);
							if (newRequiredRowHeight > requiredRowHeight)
							{
								requiredRowHeight = newRequiredRowHeight;
							}
						}
						else
						{
							// Any column type not handled above throws.
							throw new Exception("Unexpected column type '" + column.GetType().Name + "'");
						}
					}
				}
			}

			// Padding is added even when no image was found, so a row of empty or non-text cells
			// is at least 2×rowPadding high.
			imageHeight += rowPadding * 2;

			if (imageHeight > requiredRowHeight)
			{
				requiredRowHeight = imageHeight;
			}
			
			return dataRowTextRows;
		}
		#endregion

        #region GetColumnTextList
        /// <summary>
        /// Splits text into the lines a column will show, breaking at CR LF first. With wordWrap,
        /// each line is filled word by word, measuring each word plus a trailing space with
        /// MeasureString against the column width. When includeTextRowsPerDataRowSetting is set and
        /// textRowsPerDataRow is positive, output stops at that many lines and shorter results are
        /// padded with null entries to exactly that count.
        /// </summary>
        private System.Collections.Specialized.StringCollection GetColumnTextList(Graphics g, string text, Font font, DataListColumn column, bool wordWrap, bool includeTextRowsPerDataRowSetting)
		{
			System.Collections.Specialized.StringCollection textList	= new System.Collections.Specialized.StringCollection();
			int dataPanelWidth											= column.Width;

			float totalLength											= 0;

			int requiredTextRows										= 0;

			if(text != null && text.Length > 0)
			{
				string[] lines												= Regex.Split(text, "\r\n");

				for (int lineIndex = 0; lineIndex < lines.Length; lineIndex++)
				{
					totalLength												= 0;
					string workLine											= null;
					
					if (wordWrap)
					{
						string[] words												= lines[lineIndex].Split(' ');

						for (int wordIndex = 0; wordIndex < words.Length; wordIndex++)
						{
							// The text parameter is reused to hold the current word with its
							// trailing space.
							text													= words[wordIndex] + " ";
					
							float wordLength										= g.MeasureString(text, font).Width;
							// Example: column width 100 and words measuring 40, 35 and 45. 40+35 =
							// 75 fits, 75+45 = 120 does not, so the first two words are emitted as
							// one line and the third starts the next line with totalLength 45.
							if (totalLength + wordLength <= dataPanelWidth)
							{
								workLine												+= text;
							}
							else
							{
								// workLine is null when the very first word is already too wide,
								// so no line is added and no row is counted.
								if (workLine != null)
								{
									textList.Add(workLine.TrimEnd());	
									requiredTextRows++;
								}
								if(includeTextRowsPerDataRowSetting && this.textRowsPerDataRow > 0)
								{
									if(requiredTextRows == this.textRowsPerDataRow)
									{
										return textList;
									}
								}
								
								// The overflowing word starts the new line; totalLength is reset
								// here, and the word's width is added just below.
								workLine												= text;
								totalLength												= 0;
							}
						
							totalLength												+= wordLength;
						}

                        // Emits the last, partly filled line of this CR LF segment.
                        if (workLine != null)
                        {
                            textList.Add(workLine.TrimEnd());
                            requiredTextRows++;
                            if (includeTextRowsPerDataRowSetting && this.textRowsPerDataRow > 0)
                            {
                                if (requiredTextRows == this.textRowsPerDataRow)
                                {
                                    return textList;
                                }
                            }
                        }
                    }
					else
					{
						// Without word wrap, each CR LF line becomes one entry however wide it is.
						textList.Add(lines[lineIndex]);
						requiredTextRows++;
						if(includeTextRowsPerDataRowSetting && this.textRowsPerDataRow > 0)
						{
							if(requiredTextRows == this.textRowsPerDataRow)
							{
								return textList;
							}
						}
					}
				}
			}

			// Null or empty text produces no lines, so with the setting active the result is made
			// up entirely of null placeholders.
			if(includeTextRowsPerDataRowSetting && this.textRowsPerDataRow > 0)
			{
				for(int i = 0 ; i < this.textRowsPerDataRow - requiredTextRows ; i++)
				{
					textList.Add(null);
				}
			}

			return textList;
		}
		#endregion

        #region LoadColumnSettings
        /// <summary>
        /// Rebuilds the column collection from saved settings. Columns appear in the file's order,
        /// each a clone of the existing column carrying the saved width, visibility and, for text
        /// columns, user-filter inclusion. A missing visible or includeInUserFilter element reads
        /// as false, and saved entries whose dataField matches no column are dropped.
        /// </summary>
        private void LoadColumnSettings(XmlDocument doc, string xmlFileName)
		{
			try
			{
				// The location GetControlSettingsNode creates: settings, then the control's type
				// name, then its Name, under the document element.
				string xPath = "settings/" + this.GetType().Name + "/" + Name;

				XmlNode controlSettingsNode				= doc.DocumentElement.SelectSingleNode(xPath);

				xPath += "/column";
				XmlNodeList columnNodes					= doc.DocumentElement.SelectNodes(xPath);

				DataListColumnCollection newColumns					= new DataListColumnCollection(this);

				if (controlSettingsNode != null && columnNodes != null)
				{
					for (int i = 0; i < columnNodes.Count; i++)
					{
						XmlNode columnNode					= columnNodes[i];

						string dataField						= columnNode.SelectSingleNode("dataField").InnerText;
						DataListColumn column					= this.columns.FindColumn(dataField);

						if (column != null)
						{
							XmlNode widthNode					= columnNode.SelectSingleNode("width");
							int columnWidth						= Convert.ToInt32(widthNode.InnerText);

							widthNode							= columnNode.SelectSingleNode("visible");
							bool visibility						= widthNode != null ? widthNode.InnerText == "true" : false;

							widthNode							= columnNode.SelectSingleNode("includeInUserFilter");
							bool includeInUserFilter			= widthNode != null ? widthNode.InnerText == "true" : false;

							DataListRecordItem clone     			= (DataListRecordItem)column.Clone();
						
							if (clone is DataListColumn columnClone)
							{
								columnClone.Width					= columnWidth;
								columnClone.Visible					= visibility;
							
								if (columnClone is DataListTextColumn columnTextClone)
								{
									columnTextClone.IncludeInUserFilter = includeInUserFilter;
								}

								newColumns.Add(columnClone);
							}
							else
							{
								throw new Exception("The cloned column is not a DataListColumn");
							}
						}
					}

					// Columns absent from the file are appended after the saved ones, in their
					// current order, as the existing instances rather than clones.
					for (int columnIndex = 0; columnIndex < this.columns.Count; columnIndex++)
					{
						bool columnFound				= false;
						for (int newColumnIndex = 0; newColumnIndex < newColumns.Count; newColumnIndex++)
						{
							if (this.columns[columnIndex].DataField == newColumns[newColumnIndex].DataField)
							{
								columnFound = true;
								break;
							}
						}
						if (!columnFound)
						{
							newColumns.Add(this.columns[columnIndex]);
						}
					}

					this.columns											= newColumns;

					// The sort column is looked up again by DataField so that it refers to the
					// instance now in the collection.
					if (this.currentSortColumn != null)
					{
						this.currentSortColumn							= newColumns.FindColumn(this.currentSortColumn.DataField);
					}
					Invalidate();
				}
				else
				{
					throw new XmlException(Globals.ResourceHandler.GetString("error_PathNotExists", xPath));
				}
			}
			catch (Exception ex)
			{
				// Every failure, including the missing-path exception thrown above, a missing
				// dataField or width element and a non-numeric width, surfaces as this read-file
				// XmlException carrying the original message.
				throw new XmlException(Globals.ResourceHandler.GetString("error_ReadXmlFile", xmlFileName, ex.Message));
			}
		}
		#endregion

        #region GetControlSettingsNode
        /// <summary>
        /// Finds or creates the chain of document element, settings, type name and control Name,
        /// and returns the innermost node, so the caller gets a node to write into even when the
        /// settings tree is empty.
        /// </summary>
        private XmlNode GetControlSettingsNode(XmlDocument doc)
		{
			string settingsNodeName				= doc.DocumentElement.Name;

			XmlNode settingsNode				= doc.SelectSingleNode(settingsNodeName + "/settings");
			if (settingsNode == null)
			{
				settingsNode						= doc.CreateElement("settings");
				doc.DocumentElement.AppendChild(settingsNode);
			}

			XmlNode controlNode					= settingsNode.SelectSingleNode(this.GetType().Name);
			if (controlNode == null)
			{
				controlNode							= doc.CreateElement(this.GetType().Name);
				settingsNode.AppendChild(controlNode);
			}

			XmlNode controlSettingsNode			= controlNode.SelectSingleNode(Name);
			if (controlSettingsNode == null)
			{
				controlSettingsNode					= controlNode.AppendChild(doc.CreateElement(Name));
			}

			return controlSettingsNode;
		}
		#endregion

        #region SaveColumnSettings
        private void SaveColumnSettings(XmlDocument doc, XmlNode controlNode, string xmlFileName)
		{
			try
			{
				for (int i = 0; i < columns.Count; i++)
				{
					// Appends one column element per column, in the current collection order, with
					// the four children LoadColumnSettings reads back.
					XmlNode columnNode					= doc.CreateElement("column");
					XmlNode element						= doc.CreateElement("dataField");
					element.InnerText					= this.columns[i].DataField;
					columnNode.AppendChild(element);

					element								= doc.CreateElement("width");
					element.InnerText					= this.columns[i].Width.ToString();
					columnNode.AppendChild(element);

					element								= doc.CreateElement("visible");
					element.InnerText					= this.columns[i].Visible ? "true" : "false";
					columnNode.AppendChild(element);

					element								= doc.CreateElement("includeInUserFilter");
					// Only text columns have a user-filter flag; every other column stores false.
					if (columns[i] is DataListTextColumn textColumn)
					{
						element.InnerText				= textColumn.IncludeInUserFilter ? "true" : "false";
					}
					else
					{
						element.InnerText				= "false";
					}
					columnNode.AppendChild(element);

					controlNode.AppendChild(columnNode);
				}
			}
			catch (Exception ex)
			{
				// Any failure while building the nodes is rethrown as the write-file XmlException
				// with the original message.
				throw new XmlException(Globals.ResourceHandler.GetString("error_WriteXmlFile", xmlFileName, ex.Message));
			}
		}
		#endregion		

        #region GetRowOnYPosition
		/// <summary>
		/// Maps a y coordinate to a view row using the positions recorded by
		/// GetDataRowsColumnTextRows: -1 for a point inside the heading, -2 when no recorded row
		/// contains it, otherwise the list position plus topIndex. Both ends of a row are
		/// inclusive, so with a rowMargin of zero a point on a shared boundary resolves to the
		/// upper row.
		/// </summary>
		private int GetRowOnYPosition(int y)
		{
			if (y > 0 && y < headingRowHeight)
			{
				return -1;
			}

			if (rowYPositions != null)
			{
				for(int rowYPositionIndex = 0 ; rowYPositionIndex < rowYPositions.Count ; rowYPositionIndex++)
				{
					int yStartPosition = rowYPositions[rowYPositionIndex];

					int yFinishPosition = yStartPosition + rowHeights[rowYPositionIndex];
					if (y >= yStartPosition && y <= (yFinishPosition))
					{
						return rowYPositionIndex + topIndex;
					}
				}
			}
			return - 2;
		}
		#endregion
		
        #region SetTopIndex

		/// <summary>
		/// Sets the first displayed row and keeps the vertical scrollbar in step. Without a
		/// DataTable only 0 is accepted; with one, any index from 0 to the view's last row is. An
		/// invalid value either throws or falls back to 0, depending on
		/// throwExceptionOnInvalidIndex; the fallback neither moves the scrollbar nor repaints.
		/// </summary>
		private void SetTopIndex(int value, bool throwExceptionOnInvalidIndex)
		{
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

					if (vsbData.Visible)
					{
						vsbData.Value				= Math.Max(0, topIndex);

						Invalidate();
					}
				}
			}
			else
			{
				// An empty view has no valid index, so every value takes the invalid branch.
				if (value >= 0 && value <= dataView.Count - 1)
				{
					topIndex				= value;

					if (vsbData.Visible)
					{
						vsbData.Value       = Math.Max(0, value);

						// Only the data panel is repainted; the no-table branch above repaints the
						// whole control.
						Invalidate(dataPanelInfo.Rectangle);
					}
				}
				else 
				{
					if (throwExceptionOnInvalidIndex)
					{
						throw new ListIndexException(Globals.ResourceHandler.GetString("exception_TopIndex", dataTable.Rows.Count));
					}
					else
					{
						topIndex = 0;
					}
				}
			}
		}

		#endregion

        #region PrintSortIcon

		/// <summary>
		/// Will paint an icon inside the row.
		/// In this control the icon is only printed inside the heading but
		/// in the future it might also be printed inside datarows or other elements.
		/// </summary>
		private  void PrintSortIcon(Graphics g, int iconLeft, int rowTop)
		{
			// Centres a filled triangle sortIconHeight wide vertically in the heading. Example:
			// headingRowHeight 24 and sortIconHeight 10 give a margin of 7, so the triangle spans
			// rowTop+7 to rowTop+17. Ascending points the apex up, descending points it down.
			int iconYMargin				=  (headingRowHeight - this.sortIconHeight) / 2;
			Point[] arrow						= null;

			// Set the midpoint of the arrow

			if (ascendingSort)
			{
				arrow							= new Point[3]{
																  new Point(iconLeft + (sortIconHeight / 2)	,rowTop + iconYMargin),
																  new Point(iconLeft + sortIconHeight    	,rowTop + headingRowHeight - iconYMargin),
																  new Point(iconLeft 					    ,rowTop + headingRowHeight - iconYMargin)
															  };
			}
			else
			{
				arrow							= new Point[3]{
																  new Point(iconLeft + (sortIconHeight / 2)	,rowTop + headingRowHeight - iconYMargin),
																  new Point(iconLeft + sortIconHeight   		,rowTop + iconYMargin),
																  new Point(iconLeft                      		,rowTop + iconYMargin)
															  };
			}

			g.FillPolygon(sortIconBrush, arrow);
		}

		

		#endregion		

        #region GetRequestedColumn

		/// <summary>
		/// Hit-tests a point against the visible columns. It returns true with a ColumnInfo when
		/// the point falls on a column's right-edge grab zone (flag true) or inside its body
		/// narrowed by columnMoveMargin on each side (flag false), and stores that column's index
		/// in currentColumn. Otherwise columnInfo is null and currentColumn is -1.
		/// </summary>
		private bool GetRequestedColumn(int mouseX, int mouseY, out ColumnInfo columnInfo, int columnMoveMargin)
		{
			// Points right of the data panel's width or outside its vertical span never hit.
			if (mouseX <= dataPanelInfo.Rectangle.Width && mouseY > dataPanelInfo.Rectangle.Y && mouseY < dataPanelInfo.Rectangle.Y + dataPanelInfo.Rectangle.Height)
			{
				int calculatedMargin		= Math.Max(this.columnSeparatorLineWidth, COLUMN_SELECTION_WIDTH_ADJUSTER);
				int columnStartIndex		= 0;
				int columnXStartPosition	= leftMargin;

				// When scrolling by columns, the scrollbar value counts whole visible columns to
				// skip; otherwise it is a pixel offset that shifts the first column left.
				if (scrollByColumns)
				{
					columnStartIndex		= hsbData.Visible ? hsbData.Value : 0;
				}
				else
				{
					if (hsbData.Visible)
					{
						columnXStartPosition	= (hsbData.Value * -1) + leftMargin;
					}
				}

				int visibleColumnIndex	= -1;

				for (int columnIndex = 0; columnIndex < columns.Count; columnIndex++)
				{
					if (columns[columnIndex].Visible)
					{
						visibleColumnIndex++;

						// Skipped columns do not advance the x position, so the first column shown
						// starts at leftMargin.
						if (visibleColumnIndex >= columnStartIndex)
						{
							int columnXFinishPosition	= columnXStartPosition + columns[columnIndex].Width;
	
							// The grab zone is centred on the right edge: with a 4-pixel margin
							// and a column ending at 100, x from 98 to 102 grabs it. The zone is
							// tested before the body, so x = 99 reports the edge rather than the
							// body.
							int columnXSelectStartPosition = columnXFinishPosition - (calculatedMargin / 2);
							
							int columnXSelectEndPosition = columnXSelectStartPosition + calculatedMargin;

							if (mouseX >= columnXSelectStartPosition && mouseX <= columnXSelectEndPosition)
							{
								int intYPosition		= GetRowOnYPosition(mouseY);
								columnInfo				= new ColumnInfo(columns[columnIndex], columnIndex, columnXStartPosition, columnXStartPosition, mouseX, true, intYPosition);

								currentColumn = columnIndex;
									
								return true;
							}
							else if (mouseX >= columnXStartPosition + columnMoveMargin && mouseX <= columnXFinishPosition - columnMoveMargin)
							{
								int intYPosition		= GetRowOnYPosition(mouseY);
								columnInfo				= new ColumnInfo(columns[columnIndex], columnIndex, columnXStartPosition, columnXStartPosition, mouseX, false, intYPosition);

								currentColumn = columnIndex;

								return true;
							}

							// The next column starts after the separator line.
							columnXStartPosition = columnXFinishPosition + this.columnSeparatorLineWidth;
						}
					}
				}
			}
			columnInfo = null;
			currentColumn = -1;
			
			return false;
		}
	
		#endregion

        #region CalcDimensions
        /// <summary>
		/// Helper method to calculate the dimensions.
		/// </summary>
		private void CalcDimensions()
		{
			// Font.Height / 5 is integer division: a 13-pixel font gives a margin of 2 and a sort
			// icon 13-4 = 9 pixels high.
			FontYMargin						= Font.Height / 5;
			sortIconHeight					= Font.Height - (int)(FontYMargin * 2);
		}
		#endregion
	}
}
