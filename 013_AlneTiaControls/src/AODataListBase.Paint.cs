/*
 * Paints the whole data list in one pass: the heading row, the visible data rows with their
 * backgrounds, borders and cell content, the column separators, any column resize or move
 * feedback, the legend with its quick filters, and the corner between the scrollbars. Horizontal
 * scrolling either skips a number of visible columns or shifts everything by a pixel offset. The
 * heading, the rows and the separators then walk the visible columns from the same scrolled start.
 * Row layout comes from rowYPositions, rowHeights and the text rows from
 * GetDataRowsColumnTextRows, which must all describe the same rows starting at topIndex. Steps
 * that narrow the clip put back the clip saved at entry, and an exception turns the data panel
 * yellow with the message in red.
 */
namespace AlneTia.Controls
{
	using System;
	using System.Drawing;
	using System.Drawing.Design;
	using System.Windows.Forms;
	using System.Data;
	using System.Collections;
	using System.IO;
	using System.Collections.Specialized;
	using AlneTia.Data;
	using AlneTia.Utils;
	using AlneTia.Controls.Conditions;
	using AlneTia.Common.NullableTypes;
	using AlneTia.Common;

	/// <summary>
	/// Base control for data list showing columns with heading and decorating data rows
	/// coming from a DataView.
	/// </summary>
	public partial class AODataListBase : Control, IAOControl, IExtendedInputControl, ITabTrapable, IReadOnlySupport, ICultureChange
	{
		/// <summary>
		/// Runs on every repaint. The outer try covers every step after the first clear, so a
		/// failure in any of them ends in the catch block at the bottom and does not escape
		/// OnPaint.
		/// </summary>
		protected override void OnPaint (PaintEventArgs e)
		{
			// first clear the background, because this is necessary if we draw
			// with premultiplied colors (alpha=128), which for example happens
			// for the selected row background
			Graphics g = e.Graphics;
			g.Clear(this.BackColor);
			// The clip at entry is kept so that each step that narrows the clip to a heading, a
			// cell or the legend can put it back. The catch block also restores it before drawing
			// the error panel.
			Region oldClip = g.Clip;

			try
			{
				// Lets the base Control raise the Paint event first. Anything drawn by Paint
				// handlers is wiped by the second clear below.
				base.OnPaint(e);
				
				// Layout is finished lazily on the first paint. The flag makes
				// InitializeControl(true) run only once, on the first paint that reaches this
				// point.
				if (!initialLayoutDone)
				{
					InitializeControl(true);
					initialLayoutDone = true;
				}
				
				// The paint Graphics is stored in a field so other members can use it while this
				// call runs. It is only valid during this paint event.
				graphics = e.Graphics;
				
				// clear background
				g.Clear(this.BackColor);
				
				// y starts at zero because the heading row is painted at the very top of the
				// control. It is later reused as the top of each data row and of each legend item.
				int y = 0;	// row position in pixels
				#region CALC X-Start-Position
				int xPosition = 0;
				int firstColumn = 0;
				int totalColumnWidth = 0;
				// In column mode the scrollbar value becomes the number of visible columns to
				// skip, rounded down to a multiple of SmallChange, and xPosition stays 0. For
				// example, Value 3 with SmallChange 1 skips the first three visible columns.
				if (scrollByColumns)
				{
					// we scroll by columns
					firstColumn = hsbData.Visible ? 
						(hsbData.Value / hsbData.SmallChange) * hsbData.SmallChange: 0;
				}
				else
				{
					// we scroll by pixels
					if (hsbData.Visible)
					{
						// Values strictly inside the range are rounded down to a multiple of
						// SmallChange, so Value 37 with SmallChange 10 gives an offset of 30
						// pixels. The values 0 and Maximum are used as they are, so the last
						// position reaches the end even when Maximum is not a multiple of
						// SmallChange.
						if (hsbData.Value > 0 && hsbData.Value < hsbData.Maximum)
							xPosition = (hsbData.Value / hsbData.SmallChange) * hsbData.SmallChange;
						else
							xPosition = hsbData.Value;
					}
					else
						xPosition = 0;
				}
				#endregion

				#region Calc total column width

				// visCols counts visible columns from -1, so the first visible one gets index 0.
				// Only visible columns at or after firstColumn add their width plus one separator:
				// with widths 100 and 80, a separator of 1 and nothing skipped, the total is 182.
				// This total is the width of the heading background and of every row background
				// and border.
				int visCols = -1;
				totalColumnWidth = 0;
				for (int col = 0; col < columns.Count; col++)
                {
					if (columns[col].Visible)
                    {
						visCols++;
						if (visCols >= firstColumn)
							totalColumnWidth += columns[col].Width + columnSeparatorLineWidth;
					}
				}

				int totalRowHeight = dataPanelInfo.Rectangle.Y + dataPanelInfo.Rectangle.Height;
				
				// This is the line advance for multi-line heading and cell text. It comes from the
				// control font, even for heading lines drawn with headingFont.
				int rowheight = Font.Height;

				// The left margin is shifted by the pixel scroll offset, so with leftMargin 5 and
				// xPosition 30 the first column starts at -25 and is partly hidden. origX keeps
				// this start for the separator pass, after xStart has been advanced.
				int xStart = leftMargin;
				xStart -= xPosition;
				int origX = xStart;

				#endregion
				
				#region Draw heading columns

				// Returns one StringCollection of heading lines per visible column. It is read
				// with datalines[visCols], where visCols also counts skipped columns, so the list
				// needs an entry for every visible column in column order.
				ArrayList datalines = GetHeadingColumnTextRows(g, headingFont);

				// draw heading row background
				if (headingBackColor != Color.Transparent)
				{
                    // The heading background and border start at leftMargin, not at the scrolled
                    // xStart, and are as wide as the columns left after skipping.
                    // Color.Transparent switches either part off.
                    using (Brush br = new SolidBrush(this.headingBackColor))
                    {
                        g.FillRectangle(br, leftMargin, y, totalColumnWidth, headingRowHeight);
                    }
				}
				if (headingBorderColor != Color.Transparent)
				{
                    using (Pen pen = new Pen(headingBorderColor, 1))
                    {
                        // One pixel is taken off width and height because a one-pixel GDI+ outline
                        // covers width + 1 by height + 1 pixels.
                        g.DrawRectangle(pen, leftMargin, y, totalColumnWidth - 1, headingRowHeight - 1);
                    }
				}
				// print the heading columns
				visCols = -1;
				for (int col = 0; col < columns.Count; col++)
				{
					if (columns[col].Visible)
					{
						visCols++;
						// Columns before firstColumn only advance visCols, so nothing is drawn for
						// them and xStart does not move. Drawn columns are clipped to their width
						// minus textPadding on both sides, so long heading lines are cut at the
						// column edge.
						if (visCols < firstColumn)
						{
							// don't print this column
						}
						else
						{
							// print this column

							// clip to bounds
							g.Clip = new Region(new Rectangle(
								xStart + textPadding, y,
								columns[col].Width - 2 * textPadding, headingRowHeight));

							HorizontalAlignment halign =
								HorizontalAlignment.Left;
							// HeadingAlignment.Data makes the heading follow the column's own data
							// alignment. The other values force one alignment for every heading,
							// and halign stays Left for any value not listed.
							switch (headingAlignment)
							{
								case HeadingAlignment.Data:
									switch (columns[col].Align)
									{
										case HorizontalAlignment.Left: halign = 
											HorizontalAlignment.Left;
											break;
										case HorizontalAlignment.Center: halign = 
											HorizontalAlignment.Center;
											break;
										case HorizontalAlignment.Right: halign = 
											HorizontalAlignment.Right;
											break;
									}
									break;
								case HeadingAlignment.Left: halign = HorizontalAlignment.Left;
									break;
								case HeadingAlignment.Center: halign = HorizontalAlignment.Center;
									break;
								case HeadingAlignment.Right: halign = HorizontalAlignment.Right;
									break;
							}

							// Heading lines start rowPadding below the row top and move down by
							// rowheight per line.
							int yLine = y + rowPadding;
							StringCollection textLines = (StringCollection)datalines[visCols];
							for (int i = 0; i < textLines.Count; i++)
							{
								string typeText = textLines[i];
								switch (halign)
								{
                                    case HorizontalAlignment.Left:
                                        // For left-aligned headings the sort icon sits at the
                                        // right edge of the column, sortIconHeight plus
                                        // textPadding in from it, and only beside the first
                                        // heading line. currentSortColumn is compared by
                                        // reference.
                                        g.DrawString(typeText, headingFont, this.headingTextBrush,
                                            xStart + textPadding, yLine);
                                        // draw sort icon, if the column is sorted
                                        if (i == 0 && currentSortColumn != null && columns[col] == currentSortColumn)
                                        {
                                            int sortIconX = xStart + columns[col].Width
                                                - sortIconHeight - textPadding;
                                            PrintSortIcon(g, sortIconX, yLine);
                                        }
                                        break;
									case HorizontalAlignment.Center:
                                        // calculate the position for drawing centered
										float typeLen = g.MeasureString(typeText, headingFont).Width;
                                        // Half the column width uses integer division before half
                                        // the measured text width is subtracted. A 101-pixel
                                        // column with text 40 pixels wide starts the text at
                                        // xStart + 30.
                                        float typeBeg = xStart + columns[col].Width / 2 
                                            - typeLen / 2f;
                                        g.DrawString(typeText, headingFont, headingTextBrush, typeBeg, yLine);
                                        // draw sort icon, if the column is sorted
                                        if (i == 0 && currentSortColumn != null && columns[col] == currentSortColumn)
                                        {
                                            int sortIconX = xStart + columns[col].Width
                                                - sortIconHeight - textPadding;
                                            PrintSortIcon(g, sortIconX, yLine);
                                        }
                                        break;
                                    case HorizontalAlignment.Right:
                                        // calculate the position for drawing right aligned text
                                        float textWidth = g.MeasureString(typeText, headingFont).Width;
                                        // Right-aligned text ends textPadding before the column
                                        // edge. For these headings the sort icon moves to the left
                                        // edge, textPadding in, so it does not cover the text.
                                        float typePosition = (float)xStart + (float)columns[col].Width - textWidth - (float)textPadding;
                                        g.DrawString(typeText, headingFont, headingTextBrush, typePosition, yLine);
                                        // draw sort icon, if the column is sorted
                                        if (i == 0 && currentSortColumn != null && columns[col] == currentSortColumn)
                                        {
                                            int sortIconX = xStart + (int)textPadding;
                                            PrintSortIcon(g, sortIconX, yLine);
                                        }
                                        break;
								}
								yLine = yLine + rowheight;
							}
							// Each drawn column moves xStart by its width plus one separator,
							// which is where the separator pass later draws the separator line.
							xStart = xStart + columns[col].Width + columnSeparatorLineWidth;
                            // stop drawing columns if end of control is reached
                            if (xStart > dataPanelInfo.Rectangle.Y + dataPanelInfo.Rectangle.Width)
                            {
                                break;
                            }
						}
					}
				}
				// reset clip
				g.Clip = oldClip;

				#endregion
				
				#region Draw non-heading columns

				// Move current row position to row data rows.
				y += headingRowHeight;
				
				// reset clip
				g.Clip = oldClip;

				// Without a DataView no data rows are painted. The separators, drag feedback,
				// legend and scrollbar corner below are still drawn.
				if (dataView != null)
				{
					// Returns one ArrayList per painted row, starting at topIndex, each holding
					// one StringCollection of wrapped text per visible column. It is read with the
					// same collectionIndex as rowYPositions and rowHeights.
					ArrayList arrDataLines = GetDataRowsColumnTextRows(g, this.Font, topIndex);

					// first draw the backgrounds
					bool hasRowBackColor = rowBackColor != Color.Transparent;
					bool hasAlternatingRowBackColor = alternatingRowBackColor != Color.Transparent;
					bool hasDisabledRowBackColor = disabledRowBackColor != Color.Transparent;
					bool hasDisabledAlternatingRowBackColor = disabledAlternatingRowBackColor != Color.Transparent;

					int collectionIndex = -1;
					// Rows are painted from topIndex, as many as rowYPositions holds.
					// rowYPositions, rowHeights and the text rows must therefore cover the same
					// rows, and the DataView needs at least topIndex + rowYPositions.Count rows.
					// collectionIndex is the row's position in those lists; row is its index in
					// the DataView.
					for (int row = topIndex; row < topIndex + rowYPositions.Count; row++) 
					{
						collectionIndex++;
						// Striping uses the absolute DataView index, so colours stay with their
						// rows while scrolling. Odd rows use the row brushes and even rows,
						// including row 0, use the alternating brushes. Row colour conditions, by
						// contrast, use their alternating brushes for odd rows.
						bool odd = row % 2 == 1;

						// reset clip
						g.Clip = oldClip;

						// get current y position and row height from collections
						y = rowYPositions[collectionIndex];
						// Row tops and heights come from precomputed lists rather than from
						// rowheight, so rows of different heights are placed correctly.
						int currRowHeight = rowHeights[collectionIndex];

						// xStart is reset for every row to the same scrolled start used for the
						// heading, so cells line up under their headings.
						xStart = leftMargin;
						xStart -= xPosition;

						// check if this row is enabled or disabled
						bool enabled = IsRowEnabled(row);

						// Check for row color conditions that apply to this row
						Brush rowColorConditionForeColorBrush = null;
						Brush rowColorConditionBackColorBrush = null;
						// Every condition is tested and the loop never breaks, so when several
						// match, the last match sets both brushes. If that last match has no brush
						// for a part, the part ends up null even when an earlier match had one.
						foreach (RowColorCondition condition in rowColorConditions)
						{
							if (condition.Condition.Matches(dataView[row].Row))
							{
								if (odd)
								{
									rowColorConditionForeColorBrush = condition.AlternatingForeColorBrush;
									rowColorConditionBackColorBrush = condition.AlternatingBackColorBrush;
								}
								else
								{
									rowColorConditionForeColorBrush = condition.ForeColorBrush;
									rowColorConditionBackColorBrush = condition.BackColorBrush;
								}
							}
						}

						bool selected = false;
						// Only enabled rows can show as selected; a disabled row in selectedRows
						// gets the disabled colours. Selection is checked by DataRow, not by
						// index, and the selection colours depend on whether the control has
						// focus.
						if (enabled)
						{
							// draw backgrounds for enabled and disabled rows
							if (dataView != null && selectedRows.Contains(dataView[row].Row))
							{
								selected = true;
								g.FillRectangle(Focused
									? selectedRowBackgroundBrush
									: selectedRowBackgroundBrushNoFocus,
									leftMargin, y, totalColumnWidth, currRowHeight);

								Pen borderPen = (Focused 
									? selectedRowBorderPen
									: selectedRowBorderPenNoFocus); 

								// The border is inset by half the pen width because GDI+ centres
								// outlines on the rectangle edge. The width is truncated before
								// dividing: a 3-pixel pen gives an inset of 1 and a correction of
								// 1, and a 2-pixel pen gives 1 and 0. The border width also leaves
								// out one separator at the right.
								int penWidth = (int)borderPen.Width / 2;
								int rightBottomCorrectionOffset = (int)borderPen.Width % 2;

								g.DrawRectangle(borderPen,
									leftMargin + penWidth,
									y + penWidth,
									totalColumnWidth - ColumnSeparatorLineWidth - penWidth - rightBottomCorrectionOffset,
									currRowHeight - penWidth - rightBottomCorrectionOffset);
							}
							else
							{
								// Color.Empty marks that no RowColorInfo colour was found for this
								// row.
								Color customBackColor = Color.Empty;

								// draw first RowColorCondition background
								// if no RowColorCondition back color brush is set
								if (rowColorConditionBackColorBrush == null)
								{
									// A RowColorInfo colour is only looked up when no matching row
									// colour condition supplied a background brush.
									if (rowInfoObjects.RowColorInfo != null)
									{
										try
										{
											// The field holds an index into RowColors. DBNull and
											// negative values leave the default background. Any
											// exception from the conversion or the lookup is
											// logged with the row index and also leaves the
											// default background.
											if (DataViewInternal[row][rowInfoObjects.RowColorInfo.DataField] != DBNull.Value)
											{
												int index = Convert.ToInt32(DataViewInternal[row][rowInfoObjects.RowColorInfo.DataField]);
												if (index > -1)
												{
													customBackColor = rowInfoObjects.RowColorInfo.RowColors[index];
												}
											}
										}
										catch (Exception ex)
										{
                                            logger.Error(Globals.ResourceHandler.GetString("exception_InvalidColorInfoValue", row, ex.Message));
										}
									}
								}

                                // draw alternating row color condition background
                                // or RowColorInfo background
                                // or back color depending of odd or even rows
                                if (rowColorConditionBackColorBrush != null)
                                {
                                    // For enabled, unselected rows the background comes first from
                                    // a matching row colour condition, then from the RowColorInfo
                                    // colour, then from the odd or even row colour.
                                    g.FillRectangle(rowColorConditionBackColorBrush, leftMargin, y, totalColumnWidth, currRowHeight);
                                }
                                else if (customBackColor != Color.Empty)
                                {
                                    // draw custom background
                                    using (Brush brush = new SolidBrush(customBackColor))
                                    {
                                        // The brush is created per row because its colour comes
                                        // from the data, and the using block frees it right after
                                        // the fill.
                                        g.FillRectangle(brush, leftMargin, y, totalColumnWidth, currRowHeight);
                                    }
                                }
                                else
                                {
                                    // A transparent row colour only skips the fill. In both the
                                    // odd and even branches the row border is drawn whatever the
                                    // back colour is.
                                    if (odd)
                                    {
                                        if (hasRowBackColor == true)
                                        {
                                            g.FillRectangle(rowBackgroundBrush,
                                                leftMargin, y,
                                                totalColumnWidth, currRowHeight);
                                        }

                                        int penWidth = (int)rowBorderPen.Width / 2;
                                        int rightBottomCorrectionOffset = (int)rowBorderPen.Width % 2;

                                        g.DrawRectangle(rowBorderPen,
                                            leftMargin + penWidth,
                                            y + penWidth,
                                            totalColumnWidth - ColumnSeparatorLineWidth - penWidth - rightBottomCorrectionOffset,
                                            currRowHeight - penWidth - rightBottomCorrectionOffset);
                                    }
                                    else
                                    {
                                        if (hasAlternatingRowBackColor)
                                        {
                                            g.FillRectangle(alternatingRowBackgroundBrush,
                                                leftMargin, y,
                                                totalColumnWidth, currRowHeight);
                                        }
                                        int penWidth = (int)alternatingRowBorderPen.Width / 2;
                                        int rightBottomCorrectionOffset = (int)alternatingRowBorderPen.Width % 2;

                                        g.DrawRectangle(alternatingRowBorderPen,
                                            leftMargin + penWidth,
                                            y + penWidth,
                                            totalColumnWidth - ColumnSeparatorLineWidth - penWidth - rightBottomCorrectionOffset,
                                            currRowHeight - penWidth - rightBottomCorrectionOffset);
                                    }
                                }
							}
						}
						else
						{
							// Disabled rows ignore selection, row colour conditions and
							// RowColorInfo. Unlike enabled rows, their border is drawn only when
							// the matching disabled back colour is not transparent.
							if (odd)
							{
								if (hasDisabledRowBackColor == true)
								{
									g.FillRectangle(disabledRowBackgroundBrush,
										leftMargin, y,
										totalColumnWidth, currRowHeight);

									int penWidth = (int)disabledRowBorderPen.Width / 2;
									int rightBottomCorrectionOffset = (int)disabledRowBorderPen.Width % 2;

									g.DrawRectangle(disabledRowBorderPen,
										leftMargin + penWidth,
										y + penWidth,
										totalColumnWidth - ColumnSeparatorLineWidth - penWidth - rightBottomCorrectionOffset,
										currRowHeight - penWidth - rightBottomCorrectionOffset);
								}
							}
							else
							{
								if (hasDisabledAlternatingRowBackColor)
								{
									g.FillRectangle(disabledAlternatingRowBackgroundBrush,
										leftMargin, y,
										totalColumnWidth, currRowHeight);

									int penWidth = (int)disabledAlternatingRowBorderPen.Width / 2;
									int rightBottomCorrectionOffset = (int)disabledAlternatingRowBorderPen.Width % 2;

									g.DrawRectangle(disabledAlternatingRowBorderPen,
										leftMargin + penWidth,
										y + penWidth,
										totalColumnWidth - ColumnSeparatorLineWidth - penWidth - rightBottomCorrectionOffset,
										currRowHeight - penWidth - rightBottomCorrectionOffset);
								}
							}
						}

						// Determine row text color

						visCols = -1;
						// Selected rows use the selection text colour. Other enabled rows use the
						// row colour condition's fore brush if there is one, otherwise the odd or
						// even row brush. Disabled rows always use the disabled text brushes.
						Brush rowTextWriteBrush = null;

						if (enabled)
						{
							if (selected)
								rowTextWriteBrush = 
									Focused ? selectedRowTextBrush : selectedRowTextBrushNoFocus;
							else
							{
								if (rowColorConditionForeColorBrush != null)
									rowTextWriteBrush = rowColorConditionForeColorBrush;
								else
									rowTextWriteBrush = odd ? rowTextBrush : alternatingRowTextBrush;
							}
						}
						else
							rowTextWriteBrush = odd ? disabledRowTextBrush : disabledAlternatingRowTextBrush;

						// Draw the text 

						ArrayList oLines = 
							(ArrayList)arrDataLines[collectionIndex];

						// oLinesIndex indexes this row's per-column text. Like visCols, it
						// advances only for visible columns and does so before the firstColumn
						// check, so skipped columns still use up their entry.
						int oLinesIndex = -1;
						
						for (int col = 0; col < columns.Count; col++)
						{
                            // This per-column copy means a column colour condition changes the
                            // text colour of this cell only, not of the next columns.
                            Brush tmpWriteBrush = rowTextWriteBrush;

							// loop through columns first to find out if column spans
							// over screen boundary

							int txtPosy = 0;
							DataListColumn column = columns[col];

							if (!column.Visible) // column invisible, try next one
							{
								continue;
							}

							txtPosy = y + rowPadding;
							oLinesIndex++;
							StringCollection lines = (StringCollection)oLines[oLinesIndex];

							visCols++;
							if (visCols < firstColumn)
							{
								// don't write this column
								continue;
							}

							Font columnFont;
							// Only text columns with FontBold use boldDataFont. The chosen font is
							// also the one measured below for centred and right-aligned text.
							if (column is DataListTextColumn && ((DataListTextColumn)column).FontBold)
							{
								columnFont = boldDataFont;
							}
							else
							{
								columnFont = Font;
							}

							// Column colour conditions are matched against the cell value's text,
							// which is empty for null and for DBNull. Later matches override
							// earlier ones only in what they set: a null fore brush or an empty
							// back colour keeps the previous value.
							if (column.ColorConditions.Count > 0)
							{
								Color foreColor = Color.Empty;
								Color backColor = Color.Empty;

								object value = dataView[row][column.DataField];
								string text = (value != null ? value.ToString() : String.Empty);

								foreach (ColorCondition colorCondition in column.ColorConditions)
								{
									if (colorCondition.Condition.Matches(text))
									{
										Brush condForeColorBrush = colorCondition.GetForeColorBrush(odd);
										if (condForeColorBrush != null)
											tmpWriteBrush = condForeColorBrush;

										Color condBackColor = colorCondition.GetBackColor(odd);
										if (condBackColor != Color.Empty)
											backColor = condBackColor;
									}
								}

								if (backColor != Color.Empty)
								{
									// The cell background is filled after the row background so it
									// sits on top. The clip is reset first, so the fill covers the
									// full column width without the text padding.
									using (Brush br = new SolidBrush(backColor))
									{
                                        g.Clip = oldClip;
                                        g.FillRectangle(br, xStart, y, column.Width, currRowHeight);
									}
								}
							}

							// Cell content is clipped to the column width minus textPadding on
							// each side and to the row height, so long text and large images are
							// cut at the cell edge.
							g.Clip = new Region(new Rectangle(
								xStart + textPadding, y,
								column.Width - 2 * textPadding,
                                currRowHeight));

							Image img = null;

							#region Bilder einer Status Spalte

							// Status cells show an icon chosen by the integer value of the field.
							if (column is DataListStatusColumn) // status are integer icons
							{
								int i = 0;
								try
								{
									// If the value cannot be converted, the whole control is
									// cleared to white and an error is drawn over the data panel.
									// The error names the primary key value, or the row index when
									// there is no primary key column. Painting then ends at once
									// for this repaint, so later rows, the separators and the
									// legend are not drawn.
									i = Convert.ToInt32(dataView[row][column.DataField]);

								}
								catch(Exception ex)
								{
									string pk = null;
									if (columns.PrimaryKeyColumn != null)
									{
										pk = dataView[row][columns.PrimaryKeyColumn.DataField].ToString();
									}
									if (pk != null)
									{
										logger.Error(string.Format(
											"Beim Konvertieren des Statusfeld-Werts des Datensatzes mit dem Primärschlüsselwert '{0}' in einen Int32-Wert ist ein Fehler aufgetreten: {1}",
											pk, ex.Message));
										// don't draw the whole Control, it is confusing under vista
										g.Clip = oldClip;
										g.Clear(Color.White);
										string message = Globals.ResourceHandler.GetString("exception_ConvertStatusValue1", pk, ex.Message);
										g.DrawString(message, Font,
											Brushes.Red,
											new RectangleF(dataPanelInfo.Rectangle.X, dataPanelInfo.Rectangle.Y,
											dataPanelInfo.Rectangle.Width, dataPanelInfo.Rectangle.Height));
										return; // this is a development time thing, cancel drawing of the control
									}
									else
									{
										logger.Error(string.Format(
											"Beim Konvertieren des Statusfeld-Werts des Datensatzes {0} in einen Int32-Wert ist ein Fehler aufgetreten: {1}",
											row, ex.Message));
										// don't draw the whole Control, it is confusing under vista
										g.Clip = oldClip;
										g.Clear(Color.White);
										string message = Globals.ResourceHandler.GetString("exception_ConvertStatusValue2", ex.Message);
										g.DrawString(message, Font, Brushes.Red, 
											new RectangleF(dataPanelInfo.Rectangle.X, dataPanelInfo.Rectangle.Y,
											dataPanelInfo.Rectangle.Width, dataPanelInfo.Rectangle.Height));
										return; // this is a development time thing, cancel drawing of the control
									}
								}
								

								try 
								{
									// The icon comes from the first status quick filter in the
									// legend whose StatusValue equals the cell value; other quick
									// filter types are ignored. With no match, img stays null and
									// the cell stays empty. An exception here ends painting the
									// same way as a failed conversion.
									foreach(DataListQuickFilter qf in legend.QuickFilters) 
									{
										DataListStatusQuickFilter f =
											qf as DataListStatusQuickFilter;
										if (f != null) 
										{
											if (f.StatusValue == i) 
											{
												img = f.Icon;
												break;
											}
										}
									}
								}
								catch(Exception ex) 
								{
									logger.Error(string.Format(
										"Beim Lesen des Status mit dem Index {0} ist ein Fehler aufgetreten: {1}",
										i, ex.Message));
									// don't draw the whole Control, it is confusing under vista
									g.Clip = oldClip;
									g.Clear(Color.White);
									string message = "While reading the status with index " + i + " an error occurred: " + ex.Message;
									g.DrawString(message, Font,
										Brushes.Red,
										new RectangleF(dataPanelInfo.Rectangle.X, dataPanelInfo.Rectangle.Y,
										dataPanelInfo.Rectangle.Width, dataPanelInfo.Rectangle.Height));
									return; // this is a development time thing, cancel drawing of the control
								}
						
								if (img != null) 
								{
									// if the bitmap is larger than the normal
									// data field height, scale the icon (large jpeg
									// icons are automatically resized in Image.FromStream 
									// therefore no special handling is needed.
									int width = 0;
									int height = 0;
									int maxWidth = column.Width - 2 * textPadding;
									int maxHeight = currRowHeight - 2 * rowPadding;
									// Images are only scaled down, never up, and keep their aspect
									// ratio. With a 24-pixel column, textPadding 2, an 18-pixel
									// row and rowPadding 2, the limits are 20 by 14. A 32 by 32
									// icon then gets scale min(0.625, 0.4375) = 0.4375 and is
									// drawn at 14 by 14.
									if ((img.Width > maxWidth) || (img.Height > maxHeight))
									{
										// if one of the dimensions is too large, scale down the bitmap
										// to fit within the data field.
										float scale = Math.Min(
											(float)maxWidth/(float)img.Width,
											(float)maxHeight/(float)img.Height);
										width = (int)(img.Width * scale);
										height = (int)(img.Height * scale);
									}
									else
									{
										// if dimensions are smaller than the field, 
										// don't enlarge the bitmap.
										width = img.Width;
										height = img.Height;
									}

									// The horizontal position follows the column alignment. The
									// image top is rowPadding below the row top and is not centred
									// vertically.
									int x = 0;
									switch (column.Align)
									{
										case HorizontalAlignment.Left: x = xStart + (int)textPadding;
											break;
										case HorizontalAlignment.Center: x = xStart + column.Width / 2 - width / 2;
											break;
										case HorizontalAlignment.Right: x = xStart + column.Width - width - (int)textPadding;
											break;
									}
									g.DrawImage(img, x, txtPosy, width, height);
								}
							} 
							
							#endregion

							#region Bilder einer Bilderspalte

							else if (column is DataListImageColumn) 
							{
								// Image cells have two sources: a byte[] field is decoded as an
								// image, and any other field type is an index into the column's
								// ImageList. DBNull draws nothing, and so does a non-byte[] field
								// when the column has no ImageList.
								DataListImageColumn imgCol = (DataListImageColumn)column;

								bool isImageFromColumn = false;

								object fieldvalue = dataView[row][imgCol.DataField];

								if (fieldvalue != DBNull.Value)
								{
									try
									{
										// DataColumnCollection returns null for an unknown name,
										// so a field missing from dataTable makes the DataType
										// access throw, which lands in the outer catch below.
										DataColumn col1 = dataTable.Columns[imgCol.DataField];

										if (col1.DataType != typeof (byte[]))
										{
											if (imgCol.ImageList != null)
											{
												int imgIndex = 0;
												try
												{
													imgIndex = Convert.ToInt32(fieldvalue);
													// An index outside the ImageList is logged and
													// replaced by an error image. It is a white bitmap
													// as wide as the column and as tall as the wrapped
													// message plus 4 pixels, with a red frame and the
													// message in red. It is then scaled and placed like
													// a normal image.
													if (imgIndex >= 0 && imgIndex < imgCol.ImageList.Images.Count)
													{
														img = imgCol.ImageList.Images[imgIndex];
													}
													else
													{
														logger.Error(string.Format(
															"Das Feld '{0}' speichert einen Integer-Index {1} für das anzuzeigende Bild, der kleiner ist als 0 oder größer als der letzte Index {2} der ImageList der Spalte",
															imgCol.DataField, imgIndex, imgCol.ImageList.Images.Count));
														string errorMessage = Globals.ResourceHandler.GetString("error_ReadPicture");
														int drawingHeight = (int)g.MeasureString(
															errorMessage, this.Font, imgCol.Width - 4, StringFormat.GenericDefault
															).Height + 4;
														img = new Bitmap(imgCol.Width, drawingHeight);
														Graphics grap = Graphics.FromImage(img);
														grap.Clear(System.Drawing.Color.White);
														using (
															Pen pen = new Pen(Color.Red, 2))
														{
															grap.DrawRectangle(pen, 0, 0, imgCol.Width, drawingHeight);
														}
														grap.DrawString(errorMessage, this.Font, Brushes.Red,
															new RectangleF(2,2,img.Width - 4,img.Height - 4));
													}
												}
												catch (Exception ex)
												{
													// A value that does not convert to an integer
													// produces the same error image.
													logger.Error(string.Format(
														"Das Feld '{0}' speichert keinen gültigen Integer-Index für das anzuzeigende Bild: {1}",
														imgCol.DataField, ex.Message));
													string errorMessage = Globals.ResourceHandler.GetString("error_ReadPicture");
													int drawingHeight = (int)g.MeasureString(
														errorMessage, this.Font, imgCol.Width - 4, StringFormat.GenericDefault
														).Height + 4;
													img = new Bitmap(imgCol.Width, drawingHeight);
													Graphics grap = Graphics.FromImage(img);
													grap.Clear(System.Drawing.Color.White);
													using (
														Pen pen = new Pen(Color.Red, 2))
													{
														grap.DrawRectangle(pen, 0, 0, imgCol.Width, drawingHeight);
													}
													grap.DrawString(errorMessage, this.Font, Brushes.Red,
														new RectangleF(2, 2, img.Width - 4, img.Height - 4));
												}
											}
										}
										else
										{
											try
											{
												byte[] buffer = (byte[])dataView[row][imgCol.DataField];

												// The decoded image is flagged so it is disposed
												// right after drawing. ImageList images belong to
												// the list and are not disposed here.
												MemoryStream stream = new MemoryStream(buffer);
												img = Image.FromStream(stream);
												isImageFromColumn = true;
											}
											catch (Exception ex)
											{
												logger.Error(string.Format(
													"Das Feld '{0}' speichert kein gültiges Bild: {1}",
													imgCol.DataField, ex.Message));
												string errorMessage = Globals.ResourceHandler.GetString("error_ReadPicture");
												int drawingHeight = (int)g.MeasureString(
													errorMessage, this.Font, imgCol.Width - 4, StringFormat.GenericDefault
													).Height + 4;
												img = new Bitmap(imgCol.Width, drawingHeight);
												Graphics grap = Graphics.FromImage(img);
												grap.Clear(System.Drawing.Color.White);
												using (
													Pen pen = new Pen(Color.Red, 2))
												{
													grap.DrawRectangle(pen, 0, 0, imgCol.Width, drawingHeight);
												}
												grap.DrawString(errorMessage, this.Font, Brushes.Red,
													new RectangleF(2, 2, img.Width - 4, img.Height - 4));
											}
										}
									}
									catch (Exception ex)
									{
										// Any other failure while reading the field or its column
										// also produces the error image.
										logger.Error(string.Format(
											"Fehler beim Auslesen des Bildes für Feld  '{0}': {1}",
											column.DataField, ex.Message));
										string errorMessage = Globals.ResourceHandler.GetString("error_ReadPicture");
										int drawingHeight = (int)g.MeasureString(
											errorMessage, this.Font, column.Width - 4, StringFormat.GenericDefault
											).Height + 4;
										img = new Bitmap(column.Width, drawingHeight);
										Graphics grap = Graphics.FromImage(img);
										grap.Clear(System.Drawing.Color.White);
										using (
											Pen pen = new Pen(Color.Red, 2))
										{
											grap.DrawRectangle(pen, 0, 0, column.Width, drawingHeight);
										}
										grap.DrawString(errorMessage, this.Font, Brushes.Red,
											new RectangleF(2, 2, img.Width - 4, img.Height - 4));
									}
									if (img != null)
									{
										int width = 0;
										int height = 0;
										int maxWidth = column.Width - 2 * textPadding;
										int maxHeight = currRowHeight - 2 * rowPadding;
										if ((img.Width > maxWidth) || (img.Height > maxHeight))
										{
											// if one of the dimensions is too large, scale down the bitmap
											// to fit within the data field.
											float scale = Math.Min(
												(float)maxWidth / (float)img.Width,
												(float)maxHeight / (float)img.Height);
											width = (int)(img.Width * scale);
											height = (int)(img.Height * scale);
										}
										else
										{
											// if dimensions are smaller than the field, 
											// don't enlarge the bitmap.
											width = img.Width;
											height = img.Height;
										}

										int x = 0;
										switch (column.Align)
										{
											case HorizontalAlignment.Left: x = xStart + (int)textPadding;
												break;
											case HorizontalAlignment.Center: x = xStart + column.Width / 2 - width / 2;
												break;
											case HorizontalAlignment.Right: x = xStart + column.Width - width - (int)textPadding;
												break;
										}
										g.DrawImage(img, x, txtPosy, width, height);
										if (isImageFromColumn)
										{
											img.Dispose();
										}
									}
								}
							} // if (column is DataListImageColumn)
							#endregion
								
							#region Bilder einer Checkbox

							else if (column is DataListCheckBoxColumn) 
							{
								// Checkbox cells draw one of the AOCheckBox bitmaps. DBNull gives
								// the indeterminate state; otherwise Convert.ToBoolean chooses
								// between unchecked and checked.
								DataListCheckBoxColumn checkCol = (DataListCheckBoxColumn) column;

								object fieldValue = dataView[row][checkCol.DataField];

								bool? boolExiChk = null;

								bool noError = true;

								if (fieldValue != DBNull.Value)
								{
									try
									{
										boolExiChk = Convert.ToBoolean
											(fieldValue);
									}
									catch (Exception ex)
									{
										// When the value cannot be converted, the error is logged
										// and noError is cleared, so no checkbox bitmap is drawn
										// in this cell.
										logger.Error(string.Format(
											"Fehler beim Zeichnen der CheckBoxSpalte für das Feld '{0}'. Der Wert des Feldes kann nicht in einen booleschen Wert konvertiert werden: {1}",
											column.DataField, ex.Message));
										string errorMessage = Globals.ResourceHandler.GetString("error_ReadCheckBoxValue");
										int drawingHeight = (int)g.MeasureString(
											errorMessage, this.Font, column.Width - 4, StringFormat.GenericDefault
											).Height + 4;
										img = new Bitmap(column.Width, drawingHeight);
										Graphics grap = Graphics.FromImage(img);
										grap.Clear(System.Drawing.Color.White);
										using (
											Pen pen = new Pen(Color.Red, 2))
										{
											grap.DrawRectangle(pen, 0, 0, column.Width, drawingHeight);
										}
										grap.DrawString(errorMessage, this.Font, Brushes.Red,
											new RectangleF(2, 2, img.Width - 4, img.Height - 4));
										noError = false;
									}
								}
								if (noError)
								{
									Bitmap bmp = null;
									if (!boolExiChk.HasValue)
									{
										// The disabled variant of each bitmap is used when the row
										// is disabled or the whole control is read-only.
										if (!enabled || this.readOnly)
										{
											bmp = AOCheckBox.IndeterminateDisabledBitmap;
										}
										else
										{
											bmp = AOCheckBox.IndeterminateBitmap;
										}
									}
									else if (!boolExiChk.Value)
									{
										if (!enabled || this.readOnly)
										{
											bmp = AOCheckBox.NormalDisabledBitmap;
										}
										else
										{
											bmp = AOCheckBox.NormalBitmap;
										}
									}
									else
									{
										if (!enabled || this.readOnly)
										{
											bmp = AOCheckBox.CheckedDisabledBitmap;
										}
										else
										{
											bmp = AOCheckBox.CheckedBitmap;
										}
									}

									// draw an appropriate bitmap into the data field
									int width = 0;
									int height = 0;
									int maxWidth = column.Width - 2 * textPadding;
									int maxHeight = currRowHeight - 2 * rowPadding;

									// This uses the same down-only scaling as image cells, with
									// the same cell limits.
									if ((bmp.Width > maxWidth) || (bmp.Height > maxHeight))
									{
										// if one of the dimensions is too large, scale down the bitmap
										// to fit within the data field.
										float scale = Math.Min(
											(float)maxWidth / (float)bmp.Width,
											(float)maxHeight / (float)bmp.Height);
										width = (int)(bmp.Width * scale);
										height = (int)(bmp.Height * scale);
									}
									else
									{
										// if dimensions are smaller than the field, 
										// don't enlarge the bitmap.
										width = bmp.Width;
										height = bmp.Height;
									}

									int x = 0;
									switch (column.Align)
									{
										case HorizontalAlignment.Left: x = xStart + (int)textPadding;
											break;
										case HorizontalAlignment.Center: x = xStart + column.Width / 2 - width / 2;
											break;
										case HorizontalAlignment.Right: x = xStart + column.Width - width - (int)textPadding;
											break;
									}
									g.DrawImage(bmp, x, txtPosy, width, height);
								}
							} 
							
							#endregion

							#region Text eintragen

							else if (column is DataListTextColumn) 
							{
								// draw the text lines
								foreach (string outLine in lines) 
								{
									// Each wrapped line of the cell is placed by the column
									// alignment and drawn rowheight below the previous one. Lines
									// beyond the row height are cut off by the cell clip. Centred
									// text uses integer half the column width, as in the heading.
									int txtx = 0;

									switch (column.Align)
									{
										case HorizontalAlignment.Left: txtx = xStart + textPadding;
											break;
										case HorizontalAlignment.Center:
											float typeend = g.MeasureString(outLine, columnFont).Width;
											txtx = (int)(xStart + column.Width / 2 - typeend / 2);
											break;
										case HorizontalAlignment.Right:
											typeend = g.MeasureString(outLine, columnFont).Width;
											txtx = (int)(xStart + column.Width - typeend - textPadding);
											break;
									}

									g.DrawString(outLine, columnFont, tmpWriteBrush, txtx, txtPosy);
									txtPosy += rowheight;
								}
							}
							 
							#endregion

							else
							{
								// Any other column type throws; the outer catch then logs the
								// exception and shows its message on a yellow data panel.
								throw new Exception("Unexpected column type '" + column.GetType().Name + "'");
							}

							#region selected Zelle mit gepunktetem Rahmen zeichnen

							// The dotted frame marks the current cell. It is drawn only on the row
							// given by the last entry of selectedIndices, and only in the column
							// whose raw index, counting invisible columns, equals
							// currentActionColumnInfo.Index. The clip is reset first so the frame
							// is not cut by the cell clip.
							if (showCurrentColumn)
							{
								// draw dotted borders for currently selected data field

								if (selectedIndices.Count > 0)
								{
									if (row == (int)selectedIndices[selectedIndices.Count - 1])
									{
										if (currentActionColumnInfo != null &&
											currentActionColumnInfo.Column != null &&
											currentActionColumnInfo.Index == col)
										{
											g.Clip = oldClip;
											g.DrawRectangle(dottedLinePen,
												xStart + textPadding / 2,
												y + dottedLinePen.Width / 2 + 1,
												column.Width - textPadding,
												currRowHeight - dottedLinePen.Width - 2);
										}
									}
								}
							}

							#endregion

							// Drawing for this row stops once the next column would start past the
							// control's width.
							xStart = xStart + column.Width + columnSeparatorLineWidth;

							// stop drawing columns if end of control is reached
							if (xStart > Width)
							{
								break;
							}
						}
					}
					// reset clip
					g.Clip = oldClip;
				}

				#endregion
				
				#region Draw column separators
				// Separators are drawn after the headings and rows, so they lie on top. They start
				// from origX and follow each drawn column, running from the top of the control for
				// the data panel height. With origX 5, widths 100 and 80 and a separator of 1,
				// they sit at x = 105 and x = 186.
				if (columnSeparatorLineWidth > 0)
				{
					int currXPos = origX;
					y = 0;
					visCols = -1;

					for (int col = 0; col < columns.Count; col++)
					{
						if (columns[col].Visible)
						{
							visCols++;
							if (visCols >= firstColumn)
							{
								currXPos += columns[col].Width;
								g.FillRectangle(this.columnSeparatorLineBrush, currXPos, y, 
									this.columnSeparatorLineWidth, dataPanelInfo.Rectangle.Height);
								currXPos += this.columnSeparatorLineWidth;
							}
						}
					}
				}
				#endregion

				#region ColumnMove

				// Drag feedback is drawn over everything painted so far, chosen by the current
				// control mode.
				switch (controlMode)
				{
					case DataListControlModes.ColumnResizeInProgress:
						// When resizing is not applied directly, a half-transparent grey bar one
						// separator wide, just left of the mouse position, previews the new column
						// border.
						if (!directColumnResize)
						{
                            using (Brush br = new SolidBrush(Color.FromArgb(128, 100, 100, 100)))
                            {
                                g.FillRectangle(br,
                                    currentActionColumnInfo.CurrentMouseX - this.columnSeparatorLineWidth,
                                    dataPanelInfo.Rectangle.Y,
                                    ColumnSeparatorLineWidth,
                                    dataPanelInfo.Rectangle.Y + dataPanelInfo.Rectangle.Height);
                            }
						}
						break;

					case DataListControlModes.ColumnMoveOrSortInProgress:
						// Int32.MinValue in CurrentMouseX means no mouse position has been
						// recorded yet, so no ghost header is drawn.
						if (allowColumnMoving)
						{
							// draw the moving column header at mouse position
							if (currentActionColumnInfo.CurrentMouseX > Int32.MinValue)
							{
								// moveX keeps the distance between the grab point and the column's
								// left edge: ColumnX 200, MouseX 230 and CurrentMouseX 300 give
								// moveX 270.
								int moveX = currentActionColumnInfo.CurrentMouseX -
									(currentActionColumnInfo.MouseX - currentActionColumnInfo.ColumnX);

                                // draw background
                                using (Brush br = new SolidBrush(Color.FromArgb(128, 100, 100, 100)))
                                {
                                    g.FillRectangle(br, moveX,
                                        dataPanelInfo.Rectangle.Y,
                                        currentActionColumnInfo.Column.Width,
                                        headingRowHeight);
                                }

                                // draw border
                                using (Pen pen = new Pen(Color.FromArgb(128, 0, 0, 0)))
                                {
                                    g.DrawRectangle(pen,
                                        moveX,
                                        dataPanelInfo.Rectangle.Y,
                                        currentActionColumnInfo.Column.Width - 1,
                                        headingRowHeight - 1);
                                }

								// draw drop indicator
								AODataListBase.ColumnInfo dropColumnInfo = GetCurrentDropColumn();
								// The drop indicator is a half-transparent red line, 4 pixels
								// thick and 10 pixels long, going down from the heading bottom at
								// the drop column's left edge less half a separator. The arrow cap
								// is at the heading end. The finally block releases the pen even
								// if drawing throws.
								if (dropColumnInfo != null)
								{
									
									Pen penArrow = null;
									try
									{
										// create red arrow
										int arrowLineLength = 4;
										int halfSepWidth = (int)((float)ColumnSeparatorLineWidth / 2.0);
										penArrow = new Pen(Color.FromArgb(200, 255, 0, 0), arrowLineLength);
										penArrow.StartCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
										// draw arrow at border
										Point p1 = new Point(dropColumnInfo.ColumnX - halfSepWidth, y + headingRowHeight);
										Point p2 = new Point(dropColumnInfo.ColumnX - halfSepWidth, y + headingRowHeight + 10);
										g.DrawLine(penArrow, p1, p2);
									}
									finally
									{
										try
										{
											penArrow.Dispose();
										}
										catch
										{
										}
									}

									// set drawing area
									g.Clip = new Region(
										new Rectangle(
										moveX + textPadding,
										dataPanelInfo.Rectangle.Y,
										currentActionColumnInfo.Column.Width - 2 * textPadding,
										headingRowHeight));

									// draw column heading moving indicator
									int typePosY = dataPanelInfo.Rectangle.Y + rowPadding;
									// The dragged heading text is drawn in bold with a
									// half-transparent brush. It follows the column's data
									// alignment and is clipped to the ghost header less
									// textPadding on each side.
									switch (currentActionColumnInfo.Column.Align)
									{
										case HorizontalAlignment.Left:
                                            using (Brush br = new SolidBrush(Color.FromArgb(128, 20, 20, 20)))
                                            {
                                                g.DrawString(currentActionColumnInfo.Column.Heading, this.boldDataFont, br,
                                                    moveX + textPadding, typePosY);
                                            }
											break;
										case HorizontalAlignment.Center:
											float typeend = g.MeasureString(currentActionColumnInfo.Column.Heading, boldDataFont).Width;
											float typeposx = moveX + (currentActionColumnInfo.Column.Width / 2) - (typeend / 2);
                                            using (Brush br = new SolidBrush(Color.FromArgb(128, 20, 20, 20)))
                                            {
                                                g.DrawString(currentActionColumnInfo.Column.Heading, this.boldDataFont, br,
                                                    typeposx, typePosY);
                                            }
											break;
										case HorizontalAlignment.Right:
											typeend = g.MeasureString(currentActionColumnInfo.Column.Heading, boldDataFont).Width;
											typeposx = moveX + currentActionColumnInfo.Column.Width - typeend - textPadding;
                                            using (Brush br = new SolidBrush(Color.FromArgb(128, 20, 20, 20)))
                                            {
                                                g.DrawString(currentActionColumnInfo.Column.Heading, this.boldDataFont, br,
                                                    typeposx, typePosY);
                                            }
											break;
									}
								}
							}
						}
						break;
				}

				#endregion

				#region Draw Legend

				// The legend brushes and pens are created for each paint and disposed at the end
				// of this block.
				if (legend.Visible) 
				{
                    #region define brushes and pens for drawing

					Brush selectedItemBackBrush = new SolidBrush(legend.SelectedItemBackColor);
					Pen selectedItemBorderPen = new Pen(legend.SelectedItemBorderColor, 1);
					Brush legendFontBrush = new SolidBrush(legend.ForeColor);
					Brush legendSelectedItemFontBrush = new SolidBrush(legend.SelectedItemForeColor);
					Brush legendMoreUsedFontBrush = new SolidBrush(legend.ForeColor);

                    #endregion

					// The legend background is a background image drawn unscaled at the legend's
					// top-left corner if set, otherwise a tiled texture, otherwise the plain back
					// colour.
					if (legend.BackgroundImage != null)
					{
						g.DrawImage(legend.BackgroundImage,legend.Rectangle.X,legend.Rectangle.Y);
					}
					else if (legend.BackgroundTextureImage != null) 
					{
						using (TextureBrush legendTextureBrush = 
								   new TextureBrush(legend.BackgroundTextureImage)) 
						{
							g.FillRectangle(legendTextureBrush, legend.Rectangle);
						}
					} 
					else 
					{
						using (SolidBrush legendBrush = new SolidBrush(legend.BackColor)) 
						{
							g.FillRectangle(legendBrush, legend.Rectangle);
						}
					}

					// While the filter text box is shown, the clip leaves out its height plus two
					// row margins at the bottom of the legend, so quick filters are not drawn
					// under it.
					if (txtFilter.Visible)
					{
						g.Clip = new Region(new Rectangle(
							legend.Rectangle.X,
							legend.Rectangle.Y,
							legend.Rectangle.Width,
							legend.Rectangle.Height - txtFilter.Height - 2 * legend.rowMargin));
					}
					
					// The legend scroll offset is snapped to whole SmallChange steps and stored on
					// the legend.
					legend.XOffset = hsbLegend.Visible ? (hsbLegend.Value / hsbLegend.SmallChange) * hsbLegend.SmallChange : 0;

					// With ShowOnlyExistingQuickFilters set, countable quick filters with an
					// absolute record count of 0 are skipped. The remaining ones are still drawn
					// at their own precomputed rectangles.
					if (legend.ShowQuickFilters) 
					{
						// Alle Quickfilter in der Legende anzeigen bis unten Platz ist
						for (int i = 0; i < legend.QuickFilters.Count; i++) 
						{
							// ignore none existent countable quick filters if property is true
							if (Legend.ShowOnlyExistingQuickFilters
								&& legend.QuickFilters[i] is DataListCountableQuickFilter
								&& ((DataListCountableQuickFilter) legend.QuickFilters[i]).AbsoluteRecordCount == 0)
							{
								continue;
							}

							// Quick filter rectangles are relative to the legend: x is shifted
							// left by the legend scroll offset, and y is shifted down by the
							// legend top plus legendYOffset.
							xStart = legend.QuickFilters[i].Rectangle.X - legend.XOffset;
							y = legend.Rectangle.Y + legendYOffset +
								legend.QuickFilters[i].Rectangle.Y;

							// Selected quick filters get a filled background and a border inset by
							// the same half-pen rule used for the rows.
							if (legend.QuickFilters[i].IsSelected) 
							{
								g.FillRectangle(selectedItemBackBrush,
									xStart, y,
									legend.QuickFilters[i].Rectangle.Width,
									legend.QuickFilters[i].Rectangle.Height);

								int penWidth = (int)selectedItemBorderPen.Width / 2;
								int rightBottomCorrectionOffset = (int)selectedItemBorderPen.Width % 2;

								g.DrawRectangle(selectedItemBorderPen,
									xStart + penWidth, 
									y + penWidth,
									legend.QuickFilters[i].Rectangle.Width - penWidth - rightBottomCorrectionOffset,
									legend.QuickFilters[i].Rectangle.Height - penWidth - rightBottomCorrectionOffset);
							}

							// The icon is centred vertically in the item. The text starts after
							// MaxImageWidth plus ColumnMargin, so texts line up even for items
							// with smaller icons or none, and it is centred vertically using the
							// legend font height.
							if (legend.QuickFilters[i].Icon != null) 
							{
								g.DrawImage(legend.QuickFilters[i].Icon,
									xStart + legend.ItemPadding,
									y + (legend.QuickFilters[i].Rectangle.Height - legend.QuickFilters[i].Icon.Height) / 2);
							}

							float quickFilterTextPosX = xStart + legend.ItemPadding + legend.MaxImageWidth + legend.ColumnMargin;
							
							g.DrawString(legend.QuickFilters[i].ToString(),
								legend.Font,
								legend.QuickFilters[i].IsSelected ?
								legendSelectedItemFontBrush : legendFontBrush,
								quickFilterTextPosX,
								y + ((legend.QuickFilters[i].Rectangle.Height - legend.FontHeight) / 2f)
								);
						}
					}
					
					// reset clip
					g.Clip = oldClip;
					// The legend brushes and pen are released only after all quick filters are
					// drawn and the clip is reset.
					selectedItemBackBrush.Dispose();
					selectedItemBorderPen.Dispose();
					legendFontBrush.Dispose();
					legendSelectedItemFontBrush.Dispose();
					legendMoreUsedFontBrush.Dispose();
				} 

				#endregion

				#region Scrollbar space not used's color

				// When both data scrollbars are visible, the square between them is filled with
				// the back colour, starting at the data panel's width and height.
				if ((hsbData.Visible == true) && (vsbData.Visible == true))
				{
					Color backColor = this.BackColor;
					using (Brush br = new SolidBrush(backColor))
					{
						g.FillRectangle(br,
							dataPanelInfo.Rectangle.Width,
							dataPanelInfo.Rectangle.Height,
							vsbData.Width, hsbData.Height);
					}
				}

				#endregion
			}
            catch (Exception ex)
			{
				// Any exception in the steps above restores the clip, is logged with the control's
				// type name, and replaces the data panel with a yellow area showing the message in
				// red.
				g.Clip = oldClip;
				logger.Error("Fehler beim Zeichnen der " + this.GetType().Name, ex);
				e.Graphics.FillRectangle(Brushes.Yellow, dataPanelInfo.Rectangle);
				e.Graphics.DrawString(ex.Message, this.Font, Brushes.Red, dataPanelInfo.Rectangle);
			}
		}
	}
}
