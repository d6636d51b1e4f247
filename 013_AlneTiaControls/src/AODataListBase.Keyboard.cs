/*
 * Turns key presses into selection changes, column moves, scrolling, editing and clipboard copies
 * for the data list. IsInputKey marks arrow keys as input keys so they reach OnKeyDown instead of
 * moving focus. OnKeyDown edits the shared selectedIndices and selectedRows lists together, one
 * entry per selected row, and reads index 0 as the topmost row and the last entry as the
 * bottommost. Each key that changes the selection first fires a cancellable SelectionChanging,
 * then edits both lists, repaints, and raises SelectionChanged with selectedRows. Page and
 * Home/End keys without Ctrl only move topIndex and the vertical scrollbar and leave the selection
 * alone.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Security.Permissions;
using System.ComponentModel;
using System.Resources;
using AlneTia.Common;
using AlneTia.Common.NullableTypes;
using AlneTia.Data;
using AlneTia.Utils;

namespace AlneTia.Controls
{
	public partial class AODataListBase : Control, IAOControl, IExtendedInputControl, ITabTrapable, IReadOnlySupport, ICultureChange
	{
        #region [override]

		/// <summary>
		/// WinForms treats plain and Shift arrow keys as focus-navigation keys by default, so
		/// returning true here is what lets OnKeyDown receive them for row and column movement.
		/// </summary>
		protected override bool IsInputKey(Keys key)
		{
			switch(key) 
			{
				case Keys.Up:
				case Keys.Left:
				case Keys.Down:
				case Keys.Right:
				case Keys.Shift | Keys.Left:
				case Keys.Shift | Keys.Up:
				case Keys.Shift | Keys.Right:
				case Keys.Shift | Keys.Down:
				return true;
			}
			// Every other key, Ctrl+arrow combinations included, gets the default answer.
			return base.IsInputKey(key);
		}

		/// <summary>
		/// Each case works on the same selection state. Up and Down always set e.Handled unless
		/// SelectionChanging is cancelled. The column, scroll, edit and copy keys never set it.
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			// While the filter text box has focus, its keystrokes must not move the list
			// selection. Returning here also skips the KeyDown event for the list itself.
			if(txtFilter.Focused == true)
			{
				return;
			}

			// Raises KeyDown to subscribers first, so a handler that sets Handled replaces all of
			// the built-in handling below.
			base.OnKeyDown(e);

			if(e.Handled == true)
			{
				return;
			}

			// Shared by the End, Ctrl+End and PageDown cases, each of which measures the rows that
			// fit into the data panel.
			int visibleRows = 0;

            switch (e.KeyCode)
            {
                case Keys.Up:

                    // Reset before any branch runs, so it stays -1 whenever the key ends up
                    // selecting no new row.
                    lastSelectedRowIndex = -1;

				    // Shift only extends the selection in multi-select mode. Any other modifier,
				    // or single-select, falls through to the plain move below.
				    if(multiSelect == true && e.Modifiers == Keys.Shift)
				    {

                        {
                            // A cancelled SelectionChanging returns before e.Handled is set, so
                            // the key stays unhandled and the selection is untouched.
                            CancelEventArgs ceanc = new CancelEventArgs(false);
                            FireSelectionChanging(ceanc);
                            
                            if(ceanc.Cancel == true)
                            {
                                return;
                            }
                        }

                        // Set only by branches that really changed the lists, so an Up at the top
                        // row raises no SelectionChanged.
                        bool raiseEvent = false;

                        // Keeps growing the selection upward when a single row is selected or the
                        // last Shift move went up. Example: {5,6,7} with direction Up and row 4
                        // enabled becomes {4,5,6,7}.
                        if(selectedIndices.Count == 1 || (selectedIndices.Count > 0 && currentShiftCursorDirection == VerticalDirection.Up))
                        {
                            currentShiftCursorDirection = VerticalDirection.Up;
                            int topIdx = System.Convert.ToInt32(selectedIndices[0]);

                            if(topIdx > 0)
                            {
                                // Result -1 means no enabled row exists above topIdx, and the
                                // selection is then left unchanged.
                                int idxPrev = GetPreviousEnabledRow(topIdx);

                                if(idxPrev > -1)
                                {
                                    lastSelectedRowIndex = idxPrev;
                                    // Both lists get the row at position 0 so they stay parallel
                                    // and keep the top-to-bottom order that the other branches
                                    // depend on.
                                    selectedRows.Insert(0, dataView[idxPrev].Row);
                                    selectedIndices.Insert(0, idxPrev);
								
								    EnsureVisible(lastSelectedRowIndex, true, false);

								    raiseEvent = true;
                                }
                            }
                        }
                        else if(userSelectedWithControlCursor == true)
                        {
                            // hier muesste ich, falls die Auswahl nicht kohaerend ist (also vorher mit STRG selektiert wurde),
                            // die restlichen Zeilenselektierungen entfernen, da die mit STRG + UMSCHALT erzeugten gerade Zeilen
                            // im Mittelpunkt die Zeilen der UP/DOWN-Auswahl von der SHIFT-Navigation trennen.
                            // -> also alle ausser die erste entfernen
					
                            #region [Wenn previous selection mit STRG erzeugt wurde -> alle ausser erste entfernen]

                            if(selectedRows.Count > 1)
                            {
                                // Removes positions Count-2 down to 0, which keeps only the last
                                // entry. For example {2,5,9} becomes {9}, and the upward Shift
                                // selection then starts from that row.
                                for(int i = selectedRows.Count - 2; i >= 0; i--)
                                {
                                    selectedRows.RemoveAt(i);
                                    selectedIndices.RemoveAt(i);
                                }
                            }

                            #endregion

                            // Enter in Shift-Mode
                            if(selectedRows.Count > 0)
                            {
                                currentShiftCursorDirection = VerticalDirection.Up;
                                int topIdx = System.Convert.ToInt32(selectedIndices[0]);

                                if(topIdx > 0)
                                {
                                    int idxPrev = GetPreviousEnabledRow(topIdx);

                                    if(idxPrev > -1)
                                    {
                                        lastSelectedRowIndex = idxPrev;
                                        selectedRows.Insert(0, dataView[idxPrev].Row);
                                        selectedIndices.Insert(0, idxPrev);
								
									    EnsureVisible(idxPrev, true, false);

									    raiseEvent = true;
                                    }
                                }
                            }
                        }
                        else if(selectedIndices.Count > 0)
                        {
                            int[] selectionIndices;
                            // Reached when the last Shift move went down. A contiguous selection
                            // shrinks from the bottom, which undoes the downward extension.
                            // Example: {4,5,6} becomes {4,5}.
                            if(IsSelectionCoherent(out selectionIndices) == true)
                            {
                                // aeusserste Zeile entferner
                                SelectedRows.RemoveAt(SelectedRows.Count - 1);
                                // The row list is reached through the SelectedRows property, and
                                // the index list through the field. Both must lose the same
                                // position.
                                selectedIndices.RemoveAt(selectedIndices.Count - 1);

								lastSelectedRowIndex = SelectedRows.Count - 1;

                                // Scrolls to the new bottom row. If a selection could ever shrink
                                // to nothing here, indexing Count-1 would throw.
                                EnsureVisible(System.Convert.ToInt32(selectedIndices[selectedIndices.Count - 1]), true, false);

                                raiseEvent = true;
                            }
                            else
                            {
                                // Enter in Shift-Mode
                                currentShiftCursorDirection = VerticalDirection.Up;
                                // A non-contiguous selection is thrown away and rebuilt from the
                                // first index that IsSelectionCoherent returned through its out
                                // parameter.
                                selectedIndices.Clear();
                                selectedRows.Clear();

                                int idxTop = selectionIndices[0];

                                // idxPrev stays -1 when idxTop is row 0 or no enabled row lies
                                // above it. Only idxTop is then reselected, and raiseEvent stays
                                // false.
                                int idxPrev = -1;
                                if(idxTop > 0)
                                {
									idxPrev = GetPreviousEnabledRow(idxTop);

									if(idxPrev > -1)
									{
										selectedIndices.Add(idxPrev);
										selectedRows.Add(dataView[idxPrev].Row);
									}
                                }

                                // Added after the previous row so that index 0 remains the topmost
                                // entry.
                                selectedIndices.Add(idxTop);
                                selectedRows.Add(dataView[idxTop].Row);

                                if(idxPrev > -1)
                                {
                                    EnsureVisible(idxPrev, true, false);

                                    raiseEvent = true;
                                }
                            }
                        }

                        // Clearing userSelectedWithControlCursor makes the next Shift+arrow
                        // continue through the first two branches instead of trimming the
                        // selection again.
                        if(raiseEvent == true)
                        {
                            userSelectedWithControlCursor = false;

                            this.Refresh();

                            // The event receives the live selectedRows list, so handlers see the
                            // state after the change.
                            AODataListBase.SelectionChangedEventArgs sce = new SelectionChangedEventArgs(selectedRows);
                            this.OnSelectionChanged(sce);
                        }
                    }
                    else
                    {
                        // Achtung: evtl. ist bereits mehr als ein Element selektiert und somit global this.SelectedIndex == -1
                            
						if(selectedIndices.Count > 0 && selectedIndices.Count > 0)
						{
							// ggf. ist mehr als ein Element selektiert, dann wird nur die erste Selektion betrachtet

							int tmpIdx = System.Convert.ToInt32(selectedIndices[0]);

                            {
                                // Plain Up with several rows selected collapses the selection onto
                                // the row above the first selected entry.
                                CancelEventArgs ceanc = new CancelEventArgs(false);
                                FireSelectionChanging(ceanc);
                        
                                if(ceanc.Cancel == true)
                                {
                                    return;
                                }
                            }

                            // UpdateCurrentRow runs before the lists are cleared, while the old
                            // row is still the current selection.
                            if(editMode != DataListEditMode.Disabled)
                            {
                                UpdateCurrentRow();
                            }

							// At row 0, or when no enabled row lies above, nothing changes after
							// SelectionChanging, and UpdateCurrentRow has already run.
							if(tmpIdx > 0)
							{

								int idxPrev = GetPreviousEnabledRow(tmpIdx);
		
								if(idxPrev > -1)
								{
									// Scrolls first, then replaces the selection with the single
									// new row and repaints.
									EnsureVisible(idxPrev, false, false);

									selectedRows.Clear();
									selectedIndices.Clear();

										
									lastSelectedRowIndex = idxPrev;
									selectedRows.Add(dataView[idxPrev].Row);
									selectedIndices.Add(idxPrev);

									this.Refresh();

									// In Direct edit mode, each move puts the edit control back
									// onto the newly selected row.
									if(editMode == DataListEditMode.Direct)
									{
										SetEditControl();
									}

									AODataListBase.SelectionChangedEventArgs sce = new SelectionChangedEventArgs(selectedRows);
									this.OnSelectionChanged(sce);
								}
							}
						}
                    }

                    // Marked handled even when the selection could not move, so the key never
                    // passes on to other handlers.
                    e.Handled = true;
                    break;

                case Keys.Down:

                    lastSelectedRowIndex = -1;

				    // Index of the last row, or -1 when there is no dataView. Example: 10 rows
				    // give 9, and plain Down then moves only while SelectedIndex is below 9.
				    int count = this.dataView != null ? this.dataView.Count-1 : -1;

				    if(multiSelect == true && e.Modifiers == Keys.Shift)
				    {
                        {
                            CancelEventArgs ceanc = new CancelEventArgs(false);
                            FireSelectionChanging(ceanc);
                            
                            if(ceanc.Cancel == true)
                            {
                                return;
                            }
                        }

                        bool raiseEvent = false;

                        // Mirror of Shift+Up: with one row selected, or after a downward Shift
                        // move, the next enabled row below the bottom entry is appended.
                        if(selectedIndices.Count == 1 || (selectedIndices.Count > 0 && currentShiftCursorDirection == VerticalDirection.Down))
                        {
                            currentShiftCursorDirection = VerticalDirection.Down;
                            int bottomIdx = System.Convert.ToInt32(selectedIndices[selectedIndices.Count - 1]);

                            // The bottom row of the view cannot be extended further, so no
                            // SelectionChanging-driven change happens there.
                            if(bottomIdx < dataView.Count-1)
                            {
                                int idxNext = GetNextEnabledRow(bottomIdx);

                                if(idxNext > -1)
                                {
                                    lastSelectedRowIndex = idxNext;
                                    selectedRows.Add(dataView[idxNext].Row);
                                    selectedIndices.Add(idxNext);
								
								    EnsureVisible(lastSelectedRowIndex, true, true);

								    raiseEvent = true;
                                }
                            }
                        }
                        else if(userSelectedWithControlCursor == true)
                        {
                            // hier muesste ich, falls die Auswahl nicht kohaerend ist (also vorher mit STRG selektiert wurde),
                            // die restlichen Zeilenselektierungen entfernen, da die mit STRG + UMSCHALT erzeugten gerade Zeilen
                            // im Mittelpunkt die Zeilen der UP/DOWN-Auswahl von der SHIFT-Navigation trennen.
                            // -> also alle ausser die erste entfernen
					
                            #region [Wenn previous selection mit STRG erzeugt wurde -> alle ausser erste entfernen]

                            if(selectedRows.Count > 1)
                            {
                                // Same trimming as for Shift+Up: only the last entry survives, and
                                // the selection then grows downward from it.
                                for(int i = selectedRows.Count - 2; i >= 0; i--)
                                {
                                    selectedRows.RemoveAt(i);
                                    selectedIndices.RemoveAt(i);
                                }
                            }

                            #endregion

                            // Enter in Shift-Mode
                            if(selectedRows.Count > 0)
                            {
                                currentShiftCursorDirection = VerticalDirection.Down;
                                int bottomIdx = System.Convert.ToInt32(selectedIndices[selectedIndices.Count - 1]);

                                if(bottomIdx < dataView.Count-1)
                                {
                                    int idxNext = GetNextEnabledRow(bottomIdx);

                                    if(idxNext > -1)
                                    {
                                        lastSelectedRowIndex = idxNext;
                                        selectedRows.Add(dataView[idxNext].Row);
                                        selectedIndices.Add(idxNext);
								
									    EnsureVisible(idxNext, true, false);

									    raiseEvent = true;
                                    }
                                }
                            }
                        }
                        else if(selectedIndices.Count > 0)
                        {
                            int[] selectionIndices;
                            // After an upward extension, Shift+Down drops the topmost entry.
                            // Example: {4,5,6} becomes {5,6}, and lastSelectedRowIndex becomes 5.
                            if(IsSelectionCoherent(out selectionIndices) == true)
                            {
                                // aeusserste Zeile entferner
                                SelectedRows.RemoveAt(0);
                                selectedIndices.RemoveAt(0);

                                if(selectedIndices.Count > 0)
                                {
                                    lastSelectedRowIndex = System.Convert.ToInt32(selectedIndices[0]);
                                }

                                raiseEvent = true;
                                // Scrolls to the new topmost entry, so it relies on at least one
                                // row remaining after the removal.
                                EnsureVisible(System.Convert.ToInt32(selectedIndices[0]), true, true);

                                raiseEvent = true;
                            }
                            else
                            {
                                // Enter in Shift-Mode
                                currentShiftCursorDirection = VerticalDirection.Down;
                                selectedIndices.Clear();
                                selectedRows.Clear();

                                // The rebuilt selection starts at the last index from
                                // IsSelectionCoherent and, when one exists, adds the next enabled
                                // row below it.
                                int idxBottom = selectionIndices[selectionIndices.Length - 1];

                                selectedIndices.Add(idxBottom);
                                selectedRows.Add(dataView[idxBottom].Row);

                                // idxBottom stays selected even when no enabled row follows.
                                // raiseEvent then stays false, and no SelectionChanged is raised
                                // for the rebuild.
                                int idxNext = GetNextEnabledRow(idxBottom);

                                if(idxNext > -1)
                                {
                                    selectedIndices.Add(idxNext);
                                    selectedRows.Add(dataView[idxNext].Row);

                                    EnsureVisible(idxNext, true, true);

                                    raiseEvent = true;
                                }
                            }
                        }

                        if(raiseEvent == true)
                        {
                            userSelectedWithControlCursor = false;

                            this.Refresh();

							// Unlike the Shift+Up path, the Shift+Down path refreshes the edit
							// control in Direct mode.
							if(editMode == DataListEditMode.Direct)
							{
								SetEditControl();
							}

                            AODataListBase.SelectionChangedEventArgs sce = new SelectionChangedEventArgs(selectedRows);
                            this.OnSelectionChanged(sce);

                        }
                    }
                    else
                    {
						// SelectedIndex may be -1 when several rows are selected (see the note in
						// the Up case). The bound check then passes, and the move starts from the
						// last selected entry.
						if(selectedIndices.Count > 0 && this.SelectedIndex < count)
						{
							int tmpIdx = System.Convert.ToInt32(selectedIndices[selectedIndices.Count - 1]);

							{
								CancelEventArgs ceanc = new CancelEventArgs(false);
								FireSelectionChanging(ceanc);
                        
								if(ceanc.Cancel == true)
								{
									return;
								}
							}

							if(editMode != DataListEditMode.Disabled)
							{
								UpdateCurrentRow();
							}

							// Steps from the bottommost selected row. Result -1 means no enabled
							// row follows, and nothing changes.
							int idxNext = GetNextEnabledRow(tmpIdx);

			            	if(idxNext > -1)
							{
								// Extra bound check so that dataView is never indexed past its
								// last row.
								if(idxNext < this.dataView.Count)
								{
									EnsureVisible(idxNext, false, true);
			
									selectedRows.Clear();
									selectedIndices.Clear();
		
										
									lastSelectedRowIndex = idxNext;
									selectedRows.Add(this.dataView[idxNext].Row);
									selectedIndices.Add(idxNext);

									this.Refresh();

									if(editMode == DataListEditMode.Direct)
									{
										SetEditControl();
									}

									AODataListBase.SelectionChangedEventArgs sce = new SelectionChangedEventArgs(selectedRows);
									this.OnSelectionChanged(sce);

								}
							}
						}
                    }

                    e.Handled = true;
                    break;

                case Keys.Right:

                    // Moves to the next visible column to the right. ColumnX is advanced by the
                    // width of the column being left, so it tracks the horizontal offset of the current column.
                    if(currentActionColumnInfo != null && currentActionColumnInfo.Column != null)
                    {
                        // naechste sichtbare Spalte finden
                        for(int i=(currentActionColumnInfo.Index + 1); i < columns.Count; i++)
                        {
                            // Stops at the first visible column to the right. If there is none,
                            // the key does nothing and UpdateCurrentRow is not called.
                            if(columns[i].Visible == true)
                            {
                                if(editMode != DataListEditMode.Disabled)
                                {
                                    UpdateCurrentRow();
                                }

                                currentActionColumnInfo.ColumnX += currentActionColumnInfo.Column.Width ;
                                currentActionColumnInfo.Index = i;
                                currentActionColumnInfo.Column = columns[i];

                                // Scrolls horizontally so the new current column is in view, then
                                // repaints the whole control.
                                this.EnsureVisibleInternal(currentActionColumnInfo.Column);

                                this.Invalidate();

                                break;
                            }
                        }
                    }

                    break;

                case Keys.Left:

                    // Only the info object is checked here, not its Column, because the loop reads
                    // only columns[i] and Index.
                    if(currentActionColumnInfo != null)
                    {
                        // naechste sichtbare Spalte finden
                        for(int i=(currentActionColumnInfo.Index - 1); i >= 0; i--)
                        {
                            if(columns[i].Visible == true)
                            {
                                if(editMode != DataListEditMode.Disabled)
                                {
                                    UpdateCurrentRow();
                                }
                                // Subtracts the width of the column being entered, so ColumnX
                                // stays the left edge of the current column. Example: widths 80
                                // and 60, at index 1 ColumnX is 80, and Left gives 80-80 = 0.
                                currentActionColumnInfo.ColumnX -= columns[i].Width;
                                currentActionColumnInfo.Index = i;
                                currentActionColumnInfo.Column = columns[i];

                                this.EnsureVisibleInternal(currentActionColumnInfo.Column);

                                this.Invalidate();

                                break;
                            }
                        }
                    }

                    break;

                case Keys.Home:

                    // Home without modifiers only scrolls to the first row and keeps the current
                    // selection.
                    if(e.Modifiers == Keys.None)
                    {
                        if(SelectedIndex > 0)
                        {
                            topIndex = 0;

                            if(this.vsbData.Visible)
                            {
                                this.vsbData.Value = 0;
                            }
                            // Only the data panel is repainted, because only the row area moves.
                            this.Invalidate(this.dataPanelInfo.Rectangle);
                        }
                    }
                    else if((e.Modifiers & Keys.Control) == Keys.Control)
                    {
                        // Ctrl+Home selects the first row. With a RowEnabledInfo, that is the
                        // first row whose enabled field converts to true.
                        if(dataView.Count > 0 && SelectedIndex != 0)
                        {
                            int tmpIndex = -1;

                            if(this.rowInfoObjects.RowEnabledInfo != null)
                            {
                                for(int i=0; i < dataView.Count; i++)
                                {
                                    // The enabled flag is read from the row column named by
                                    // RowEnabledInfo.DataField and converted to bool for every row
                                    // until one is true.
                                    bool rowEnabled = System.Convert.ToBoolean(dataView[i][rowInfoObjects.RowEnabledInfo.DataField]);
                                    if(rowEnabled)
                                    {
                                        tmpIndex = i;
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                tmpIndex = 0;
                            }

                            // tmpIndex stays -1 when every row is disabled, and then the key does
                            // nothing.
                            if(tmpIndex > -1)
                            {
                                {
                                    CancelEventArgs ceanc = new CancelEventArgs(false);
                                    FireSelectionChanging(ceanc);
                            
                                    if(ceanc.Cancel == true)
                                    {
                                        return;
                                    }
                                }

                                if(editMode != DataListEditMode.Disabled)
                                {
                                    UpdateCurrentRow();
                                }

                                this.selectedIndices.Clear();
                                this.selectedRows.Clear();
                                this.selectedRows.Add(dataView[tmpIndex].Row);
                                this.selectedIndices.Add(tmpIndex);
                                // Puts the selected row at the top of the data panel.
                                SetTopIndex(tmpIndex, false);

                                this.Invalidate(this.dataPanelInfo.Rectangle);

                                if(editMode == DataListEditMode.Direct)
                                {
                                    SetEditControl();
                                }

                                this.OnSelectionChanged(new AODataListBase.SelectionChangedEventArgs(this.selectedRows));
                            }
                        }
                    }

                    break;

                case Keys.End:

                    if(e.Modifiers == Keys.None)
                    {
                        // End without modifiers scrolls to the last page and keeps the selection.
                        // Example: 100 rows with 20 visible give topIndex 80.
                        if(SelectedIndex < dataView.Count)
                        {
                            using(Graphics myGraphics = CreateGraphics())
                            {
                                visibleRows = GetVisibleRowsCount(myGraphics, this.Font, dataPanelInfo.Rectangle.Height, false);

                                topIndex = dataView.Count - visibleRows;

                                if(this.vsbData.Visible)
                                {
                                    // The scrollbar value is clamped at 0, because topIndex
                                    // becomes negative when all rows fit into the panel.
                                    this.vsbData.Value = System.Math.Max(0, topIndex);
                                }

                                this.Invalidate(this.dataPanelInfo.Rectangle);
                            }
                        }
                    }
                    else if((e.Modifiers & Keys.Control) == Keys.Control)
                    {
                        // Ctrl+End scans backward from the last row for the last enabled row.
                        // Without RowEnabledInfo, it simply takes the last row.
                        if(dataView.Count > 0 && SelectedIndex < dataView.Count - 1)
                        {
                            count = dataView.Count - 1;
                            int tmpIndex = -1;

                            if(this.rowInfoObjects.RowEnabledInfo != null)
                            {
                                for(int i=count; i >= 0; i--)
                                {
                                    bool rowEnabled = System.Convert.ToBoolean(dataView[i][rowInfoObjects.RowEnabledInfo.DataField]);
                                    if(rowEnabled)
                                    {
                                        tmpIndex = i;
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                tmpIndex = count;
                            }

                            if(tmpIndex > -1)
                            {
                                {
                                    CancelEventArgs ceanc = new CancelEventArgs(false);
                                    FireSelectionChanging(ceanc);
                            
                                    if(ceanc.Cancel == true)
                                    {
                                        return;
                                    }
                                }

                                if(editMode != DataListEditMode.Disabled)
                                {
                                    UpdateCurrentRow();
                                }

                                this.selectedIndices.Clear();
                                this.selectedRows.Clear();
                                this.selectedRows.Add(dataView[tmpIndex].Row);
                                this.selectedIndices.Add(tmpIndex);

                                using(Graphics myGraphics = CreateGraphics())
                                {
                                    visibleRows = GetVisibleRowsCount(myGraphics, this.Font, dataPanelInfo.Rectangle.Height, false);
                                }
                                // Scrolls so the selected row is the bottom visible row. Example:
                                // tmpIndex 99 with 20 visible rows gives topIndex 80, which shows
                                // rows 80 to 99.
                                SetTopIndex(tmpIndex + 1 - visibleRows, false);

                                this.Invalidate(this.dataPanelInfo.Rectangle);

                                if(editMode == DataListEditMode.Direct)
                                {
                                    SetEditControl();
                                }

                                this.OnSelectionChanged(new AODataListBase.SelectionChangedEventArgs(this.selectedRows));
                            }
                        }
                    }

                    break;
				
                case Keys.Next:

                    using(Graphics myGraphics = CreateGraphics())
                    {
                        // PageDown moves only the view. It measures how many rows fit and does
                        // nothing once the last page is already shown.
                        visibleRows = GetVisibleRowsCount(myGraphics, this.Font, this.dataPanelInfo.Rectangle.Height, false);

                        if(topIndex < (dataView.Count - visibleRows))
                        {
                            // The step is the count of rows visible right now, which can differ
                            // from the measured capacity in visibleRows.
                            int visibleRowsAct = GetCurrentVisibleRowsCount(myGraphics);

                            this.topIndex += visibleRowsAct;

                            // Clamps so that the last page is completely filled. Example: 100
                            // rows, 20 visible and topIndex 70, plus 20 gives 90, which is clamped
                            // to 80.
                            if((this.topIndex + visibleRows) > dataView.Count)
                            {
                                this.topIndex = dataView.Count - visibleRows;
                            }

                            if(this.vsbData.Visible)
                            {
                                this.vsbData.Value = System.Math.Max(0, topIndex);
                            }

                            this.Invalidate(this.dataPanelInfo.Rectangle);
                        }
                    }

                    break;

                case Keys.Prior:

                    // PageUp moves the view up by the rows visible right now and keeps the
                    // selection.
                    if(topIndex > 0)
                    {
                        using(Graphics myGraphics = CreateGraphics())
                        {
                            int visibleRowsAct = GetCurrentVisibleRowsCount(myGraphics);

                            this.topIndex -= visibleRowsAct;

                            // Example: topIndex 15 minus 20 visible rows gives -5, which is
                            // clamped to 0.
                            if(this.topIndex < 0)
                            {
                                this.topIndex = 0;
                            }

                            if(this.vsbData.Visible)
                            {
                                this.vsbData.Value = System.Math.Max(0, topIndex);
                            }

                            this.Invalidate(this.dataPanelInfo.Rectangle);
                        }
                    }

                    break;

                case Keys.A:

                    // Exactly Ctrl is required here, so Ctrl+Shift+A does nothing, unlike Ctrl+C.
                    if(e.Modifiers == Keys.Control)
                    {
                        if(this.multiSelect == true)
                        {
                            // Skips the work and the SelectionChanging event when every row is
                            // already selected.
                            if(this.selectedRows.Count < dataView.Count)
                            {
                                CancelEventArgs ceanc = new CancelEventArgs(false);
                                FireSelectionChanging(ceanc);

                                if(ceanc.Cancel == false)
                                {
                                    this.SelectAllRows();
                                }
                            }
                        }
                    }

                    break;

                case Keys.F2:

					// F2 opens the edit control for the selected row, but only when editing is
					// enabled and the control is not already showing.
					if(SelectedIndex > -1 && this.editMode != DataListEditMode.Disabled && this.isEditControlVisible != true)
					{
						// Read-only columns never get an edit control, even in an editable list.
						if(this.currentActionColumnInfo != null && this.currentActionColumnInfo.Column != null && this.currentActionColumnInfo.Column.ReadOnly == false)
						{
                            this.SetEditControl();
						}
					}

                    break;

                case Keys.Space:

                    // Space toggles the check box value of the current column in the selected row.
                    // It does nothing on any other column type.
                    if(SelectedIndex > -1 && this.currentActionColumnInfo != null && this.currentActionColumnInfo.Column is DataListCheckBoxColumn)
                    {
                        this.SwapCheckBoxColumnValue(this.currentActionColumnInfo.Column, SelectedIndex);

                        this.Invalidate(this.dataPanelInfo.Rectangle);
                    }

                    break;

                case Keys.C:

                    // Ctrl is tested as a flag, so Ctrl+Shift+C also copies and passes its Shift
                    // state through shiftPressed.
                    if((e.Modifiers & Keys.Control) == Keys.Control)
                    {
                        bool shiftPressed = ((e.Modifiers & Keys.Shift) == Keys.Shift);
                        CopyCurrentSelectionToClipboard("~~~", shiftPressed);
                    }

                    break;

                case Keys.Insert:
                    // Shift+Insert copies like Ctrl+C with the same fixed string, but always
                    // without the Shift flag.
                    if(e.Modifiers == Keys.Shift)
                    {
                        CopyCurrentSelectionToClipboard("~~~", false);
                    }
                    break;
            }
        }
        #endregion
    }
}
