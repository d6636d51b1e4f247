/*
 * Paints the whole list control in one pass. It draws the heading row, the visible data rows, the
 * column separators, the drag feedback for a column resize or move, the status legend and the
 * corner between the two scrollbars. Horizontal scrolling either skips whole visible columns
 * (scrollByColumns) or shifts everything by a pixel offset. Row tops, row heights and wrapped cell
 * lines come from rowYPositions, rowHeights and the text-row helpers, each indexed by
 * visible-column position. The column loops here must count invisible and scrolled-past columns
 * the same way to stay aligned. Errors in status values clear the control and return early; any
 * other exception lands in the outer catch.
 */
namespace AlneTia.Controls {
using System;
using System.Text;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using AlneTia.Common;
using AlneTia.Common.NullableTypes;
using AlneTia.Controls.Conditions;
using AlneTia.Mail;
using AlneTia.Utils;

public partial class AOVehicleList : System.Windows.Forms.Control, AlneTia.Common.IAOControl, IExtendedInputControl, ITabTrapable, ICultureChange {

	/// <summary>
	/// The first paint runs InitializeControl with reset set to true before anything is measured,
	/// and initialLayoutDone keeps it from running again. The clip region is narrowed many times
	/// per cell below, so the original clip is saved first.
	/// </summary>
	protected override void OnPaint(PaintEventArgs e) {
		Graphics g = e.Graphics;
		g.Clear(this.BackColor);
		// The clip saved here is put back between sections and in the catch, so that a narrowed
		// cell clip never leaks into the next heading, row, separator or legend drawing.
		Region oldClip = g.Clip; // used at the end
		try {
			base.OnPaint(e);

			// This runs only on the first paint, before the heading and row helpers measure text
			// or read row positions.
			if (!this.initialLayoutDone) {
				this.InitializeControl(/* reset = */ true);
				this.initialLayoutDone = true;
			}

			graphics = e.Graphics;

			// clear
			g.Clear(this.BackColor);

			// current y-position -> header, rows
			int y = this.commandIconMargin;

			// Only one of these is used for scrolling: firstColumn counts visible columns to skip
			// when scrollByColumns is set, and leftOffset is a pixel shift otherwise.
			int leftOffset = 0;
			int firstColumn = 0;
			int x = this.leftMargin;
			
			// get the first column
			if (this.scrollByColumns) {
				// Integer division snaps the scroll value down to a multiple of SmallChange, so
				// that firstColumn steps in whole units. For example, Value 5 and SmallChange 2
				// give 5 / 2 * 2 = 4, so four visible columns are skipped. A hidden scrollbar
				// means no column is skipped.
				firstColumn = this.hsbData.Visible ? this.hsbData.Value / this.hsbData.SmallChange * this.hsbData.SmallChange : 0;
			} else {
				if (this.hsbData.Visible) {
					// Inside the range the pixel offset snaps down to a SmallChange step: Value 47
					// with SmallChange 10 gives 40. At 0 or at Maximum the raw value is used, so
					// the far end is not rounded away.
					if (this.hsbData.Value > 0 && this.hsbData.Value < this.hsbData.Maximum) {
						leftOffset = this.hsbData.Value / this.hsbData.SmallChange * this.hsbData.SmallChange;
					} else {
						leftOffset = this.hsbData.Value;
					}
				} else {
					leftOffset = 0;
				}
			}
			
			// get the column count
			int colCount = -1;

			// determine the real column count
			int realColCount = 0;
			colCount = -1;
			// Despite its name, realColCount is a pixel width: the sum of width plus separator for
			// each visible column from firstColumn on. For example, widths 80, 100 and 60 with a
			// separator of 1 and firstColumn 1 give 101 + 61 = 162. It is the width of the heading
			// band and of every row band.
			for (int i = 0; i < this.Columns.Count; i++) {
				if (this.Columns[i].Visible) {
					colCount++;
					if (colCount >= firstColumn) {
						realColCount += this.Columns[i].Width + this.columnSeparatorLineWidth;
					}
				}
			}

			// draw headings
			int rowHeight = this.Font.Height;
			// startX is the scrolled left edge of the first drawn column. The separator lines
			// further down start from it.
			x -= leftOffset;
			int startX = x;
			int legendOffset = 0;

			// When the reset button is shown, each status value read from the data is raised by
			// this amount before it indexes Legend.RecordStates.
			if (this.Legend.ShowStatusFilterResetButton)
				legendOffset = 1;

			// get the header column rows
			ArrayList headingColumnTextRows = this.GetHeadingColumnTextRows(g, this.headingFont);

			// heading background
			if (this.headingBackColor != Color.Transparent) {
				using (Brush brush = new SolidBrush(this.headingBackColor)) {
					// The heading band starts at leftMargin rather than at the scrolled x, and it
					// spans the summed width of the drawn columns.
					g.FillRectangle(brush, this.leftMargin, y, realColCount, this.headingRowHeight);
				}
			}

			// draw heading border
			if (this.headingBorderColor != Color.Transparent) {
				using (Pen pen = new Pen(this.headingBorderColor, 1.0F)) {
					// One is subtracted from each size because a 1-pixel DrawRectangle covers
					// width + 1 pixels, which would overshoot the filled band.
					g.DrawRectangle(pen, this.leftMargin, y, realColCount - 1, this.headingRowHeight - 1);
				}
			}

            // draw headings
            colCount = -1;

            // colCount counts visible columns, including those scrolled past. This keeps it equal
            // to the index into headingColumnTextRows and comparable with firstColumn.
            for (int i = 0; i < this.Columns.Count; i++) {
                if (!this.Columns[i].Visible) {
                    continue;
				}

				colCount++;

				// skip these columns
				if (colCount < firstColumn) {
					continue;
				}

				// Each heading is clipped to its column minus textPadding on both sides. Long
				// heading text is therefore cut at the column edge instead of running into the
				// neighbour.
				g.Clip = new Region(new Rectangle(x + this.textPadding, y, this.Columns[i].Width - 2 * this.textPadding, this.headingRowHeight));

				HorizontalAlignment printAlign = HorizontalAlignment.Left;
				// HeadingAlignment.Data copies the column's own data alignment. The other modes
				// force one alignment for every heading.
				switch (this.HeadingAlignment) {
					case HeadingAlignment.Data:
						switch (this.Columns[i].Align) {
							case HorizontalAlignment.Left:
								printAlign = HorizontalAlignment.Left;
								break;
							case HorizontalAlignment.Center:
								printAlign = HorizontalAlignment.Center;
								break;
							case HorizontalAlignment.Right:
								printAlign = HorizontalAlignment.Right;
								break;
						}
						break;
					case HeadingAlignment.Left:
						printAlign = HorizontalAlignment.Left;
						break;
					case HeadingAlignment.Center:
						printAlign = HorizontalAlignment.Center;
						break;
					case HeadingAlignment.Right:
						printAlign = HorizontalAlignment.Right;
						break;
				}

				float columnTextWidth;
				int yPos = y + this.rowPadding;
				// headingColumnTextRows holds one StringCollection of wrapped lines per visible
				// column, in visible order. It is read by colCount, not by the Columns index i.
				StringCollection headingColumnRows = (StringCollection)headingColumnTextRows[colCount];
				// Heading lines step down by rowHeight, which is this.Font.Height. The sort icon
				// is drawn only beside the first line, and only for the column that is
				// currentSortColumn by reference.
				for (int j = 0; j < headingColumnRows.Count; j++) {
					string outputText = headingColumnRows[j];
					switch (printAlign) {
						case HorizontalAlignment.Left:
							g.DrawString(outputText, this.headingFont, this.headingTextBrush, (float)(x + this.textPadding), (float)yPos);
							if ((j == 0) && (this.currentSortColumn != null) && (object)this.Columns[i] == (object)this.currentSortColumn) {
								// For left and centred headings the sort icon sits at the right
								// edge of the column. For example, x 100, width 80, sortIconHeight
								// 12 and textPadding 3 give 165.
								int xCoord = x + this.Columns[i].Width - this.sortIconHeight - this.textPadding;
								this.PrintSortIcon(g, xCoord, yPos);
							}
							break;
						case HorizontalAlignment.Center:
							columnTextWidth = g.MeasureString(outputText, this.headingFont).Width;
							// Column width / 2 uses integer division. A column 81 wide therefore
							// centres on x + 40, minus half the measured text width.
							float printCoord = x + this.Columns[i].Width / 2 - columnTextWidth / 2f;
							g.DrawString(outputText, this.headingFont, this.headingTextBrush, printCoord, (float)yPos);
							if ((j == 0) && (this.currentSortColumn != null) && (object)this.Columns[i] == (object)this.currentSortColumn) {
								int xCoord = x + this.Columns[i].Width - this.sortIconHeight - this.textPadding;
								this.PrintSortIcon(g, xCoord, yPos);
							}
							break;
						case HorizontalAlignment.Right:
							columnTextWidth = g.MeasureString(outputText, this.headingFont).Width;
							printCoord = x + this.Columns[i].Width - columnTextWidth - this.textPadding;
							g.DrawString(outputText, this.headingFont, this.headingTextBrush, printCoord, (float)yPos);
							if ((j == 0) && (this.currentSortColumn != null) && (object)this.Columns[i] == (object)this.currentSortColumn) {
								// For right-aligned headings the icon moves to the left edge, so
								// it does not cover text that ends at the right padding.
								int xCoord = x + this.textPadding;
								this.PrintSortIcon(g, xCoord, yPos);
							}
							break;
					}
					yPos += rowHeight;
				}

				// The next column starts after this column's width and the separator line. The
				// heading loop stops early once x passes the limit tested below.
				x += this.Columns[i].Width + this.columnSeparatorLineWidth;

				if (x > dataRectangle.Y + dataRectangle.Width) {
					break;
				}
			}
			
			// reset the clip region
			g.Clip = oldClip;

			y += this.headingRowHeight;

			// reset the clip region
			g.Clip = oldClip;
			// print the rows
			if (this.dataView != null) { // only if there is data
				// dataRows parallels rowYPositions: entry k holds, for row topIndex + k, one
				// StringCollection of wrapped lines per visible column.
				ArrayList dataRows = this.GetDataRowsColumnTextRows(g, base.Font, this.topIndex);

				// Transparent means no fill. For the two disabled colours it also suppresses the
				// border, because the disabled branches draw both only when the colour is set.
				bool useRowBackColor = this.rowBackColor != Color.Transparent;
				bool useAlternatingRowBackColor = this.alternatingRowBackColor != Color.Transparent;
				bool useDisabledRowBackColor = this.disabledRowBackColor != Color.Transparent;
				bool useDisabledAlternatingRowBackColor = this.disabledAlternatingRowBackColor != Color.Transparent;

				// The loop covers as many dataView rows as rowYPositions has entries, starting at
				// topIndex. rowYpositionOffset is the 0-based index into rowYPositions, rowHeights
				// and dataRows.
				int rowYpositionOffset = -1;

				// (top level) loop through rows
				for (int i = this.topIndex; i <= this.topIndex + this.rowYPositions.Count - 1; i++) {
					// The stripe choice below (largeRow = i % 2 == 0) uses the absolute dataView
					// index, so stripes do not swap while scrolling. With topIndex 3, the first
					// drawn row uses the alternating style.
					rowYpositionOffset++;
					// get the current state of 'large row'
					bool largeRow = (i % 2 == 0);
					
					// reset the clip region
					g.Clip = oldClip;

					// offset 'y'
					y = this.rowYPositions[rowYpositionOffset];
					// The height of each row comes from rowHeights, so rows with more wrapped
					// lines are taller. All fills and cell clips in this row use this height.
					int rowHeight2 = this.rowHeights[rowYpositionOffset];

					// x position -> DataColumn
					x = this.leftMargin - leftOffset;

					// is the row enabled?
					bool returnValue = this.IsRowEnabled(i);

					// is the row selected?
					bool isSelected = false;

					// An enabled row that is selected gets the selection fill and border, which
					// depend on focus. An unselected row may get a colour-info fill, then the
					// stripe fill and stripe border.
					if (returnValue) {
						//
						// enabled rows
						//
						if (this.dataView != null && this.SelectedRows.Contains(this.dataView[i].Row)) {
							// ... it's selected (but not necessarily focused)
							isSelected = true;

							g.FillRectangle(this.Focused ? selectedRowBackgroundBrush : selectedRowBackgroundBrushNoFocus, this.leftMargin, y, realColCount, rowHeight2);
							Pen sRbp = this.Focused ? selectedRowBorderPen : selectedRowBorderPenNoFocus;

							// A GDI+ pen strokes centred on the path, so the rectangle is inset to
							// keep the stroke inside the band. Width 3 gives pw2 1 and pw2r 1, so
							// the rectangle starts one pixel in and is two pixels narrower; width
							// 2 gives 1 and 0.
							int pw2 = (int)sRbp.Width / 2;
							int pw2r = (int)sRbp.Width % 2;

							g.DrawRectangle(sRbp, this.leftMargin + pw2, y + pw2, realColCount - this.ColumnSeparatorLineWidth - pw2 - pw2r, rowHeight2 - pw2 - pw2r);
						} else { // ... it's not
							// check the color info of selected column (row pos is color index)
							bool columnColorLine = false;

							// The ColorInfoColumn value indexes RowColors to fill the whole row.
							// DBNull or a negative value means no colour. A conversion or index
							// error is logged with the row index, and the row falls back to its
							// stripe fill.
							if (this.Columns.ColorInfoColumn != null) {
								try {
									if (this.DataView[i][this.Columns.ColorInfoColumn.DataField] != DBNull.Value) { // is there a value in the colorValue column?
										int colorValueIndex = System.Convert.ToInt32(this.DataView[i][this.Columns.ColorInfoColumn.DataField]);
										if (colorValueIndex > -1) { // is the value not negative?

											Color currentColor = this.RowColors[colorValueIndex];
											columnColorLine = true;
											using (Brush currentBrush = new SolidBrush(currentColor)) {
												g.FillRectangle(currentBrush, this.leftMargin, y, realColCount, rowHeight2);
											}
										}
									}
								} catch (Exception exc) {
									logger.Error(Globals.ResourceHandler.GetString("exception_InvalidColorInfoValue", new object[] { i, exc.Message }));
								}
							}

							// check for 'large row'
							if (largeRow) {
								// The stripe fill is skipped when a colour-info fill was painted,
								// but the stripe border is still drawn over it.
								if (useRowBackColor && !columnColorLine)
									g.FillRectangle(this.rowBackgroundBrush, this.leftMargin, y, realColCount, rowHeight2);

								int pw2 = (int)this.rowBorderPen.Width / 2;
								int pw2r = (int)this.rowBorderPen.Width % 2;

								g.DrawRectangle(this.rowBorderPen, this.leftMargin + pw2, y + pw2, realColCount - this.ColumnSeparatorLineWidth - pw2 - pw2r, rowHeight2 - pw2 - pw2r);
							} else {
								if (useAlternatingRowBackColor && !columnColorLine)
									g.FillRectangle(this.alternatingRowBackgroundBrush, this.leftMargin, y, realColCount, rowHeight2);

								int pw2 = (int)this.alternatingRowBorderPen.Width / 2;
								int pw2r = (int)this.alternatingRowBorderPen.Width % 2;

								g.DrawRectangle(this.alternatingRowBorderPen, this.leftMargin + pw2, y + pw2, realColCount - this.ColumnSeparatorLineWidth - pw2 - pw2r, rowHeight2 - pw2 - pw2r);
							}
						}
					} else {
						//
						// disabled rows
						//
						if (largeRow) {
							// Disabled rows ignore selection and colour info. When their colour is
							// transparent, neither fill nor border is drawn.
							if (useDisabledRowBackColor) {
								g.FillRectangle(this.disabledRowBackgroundBrush, this.leftMargin, y, realColCount, rowHeight2);

								int pw2 = (int)this.disabledRowBorderPen.Width / 2;
								int pw2r = (int)this.disabledRowBorderPen.Width % 2;

								g.DrawRectangle(this.disabledRowBorderPen, this.leftMargin + pw2, y + pw2, realColCount - this.ColumnSeparatorLineWidth - pw2 - pw2r, rowHeight2 - pw2 - pw2r);
							}
						} else {
							if (useDisabledAlternatingRowBackColor) {
								g.FillRectangle(this.disabledAlternatingRowBackgroundBrush, this.leftMargin, y, realColCount, rowHeight2);

								int pw2 = (int)this.disabledAlternatingRowBorderPen.Width / 2;
								int pw2r = (int)this.disabledAlternatingRowBorderPen.Width % 2;

								g.DrawRectangle(this.disabledAlternatingRowBorderPen, this.leftMargin + pw2, y + pw2, realColCount - this.ColumnSeparatorLineWidth - pw2 - pw2r, rowHeight2 - pw2 - pw2r);
							}
						}
					}

					// loop through columns
					colCount = -1;
					// This brush is the row's default text colour. A matching ColorCondition can
					// replace it for a single cell.
					Brush textBrush = null;

					// get default brush for row
					if (returnValue) {
						if (isSelected) {
							textBrush = this.Focused ? this.selectedRowTextBrush : this.selectedRowTextBrushNoFocus;
						} else {
							textBrush = largeRow ? this.rowTextBrush : this.alternatingRowTextBrush;
						}
					} else {
						textBrush = largeRow ? this.disabledRowTextBrush : this.disabledAlternatingRowTextBrush;
					}

					// outputColCount advances for every visible column, including scrolled-past
					// ones, before the firstColumn check. This keeps it matched to the per-column
					// entries of dataRow.
					ArrayList dataRow = (ArrayList)dataRows[rowYpositionOffset];
					int outputColCount = -1;
					// j indexes Columns including invisible columns, and the cursor test below
					// compares currentActionColumnInfo.Index with j.
					for (int j = 0; j < this.Columns.Count; j++) {
						Brush specifiedTextBrush = textBrush;
						VehicleListColumn col = this.Columns[j]; // for faster access
						if (!col.Visible) {
							continue;
						}

						int yPos = y + this.rowPadding;
						
						// set some counters
						outputColCount++;
						StringCollection columnRows = (StringCollection)dataRow[outputColCount];
						colCount++;
						if (colCount < firstColumn) {
							continue;
						}

						// get the current font (bold or not)
						Font currentFont;
						// Bold columns switch font, but their lines still step by rowHeight, which
						// is measured from this.Font.
						if (col.FontBold) {
							currentFont = this.boldDataFont;
						} else {
							currentFont = this.Font;
						}

						// check for color conditions

						#region Farben und Bedingungen

						if (col.ColorConditions.Count > 0) {
							// concat all data of the row
							Color columnBackColor = Color.Empty;
							// The cell's lines are joined with NewLine and tested against every
							// condition. A later match overrides an earlier one. A condition
							// returning a null brush or Color.Empty leaves the previous value in
							// place.
							string dataRowAsString = null;
							foreach (string s in columnRows) {
								if (dataRowAsString != null)
									dataRowAsString += Environment.NewLine;
								dataRowAsString += s;
							}

							// check conditions
							foreach (ColorCondition cc in col.ColorConditions) {
								if (cc.Condition.Matches(dataRowAsString)) {
									// found a match for the condition
									Brush newBrush = cc.GetForeColorBrush(largeRow);
									if (newBrush != null) {
										specifiedTextBrush = newBrush;
									}

									Color conditionColor = cc.GetBackColor(largeRow);
									if (conditionColor != Color.Empty) {
										columnBackColor = conditionColor;
									}
								}
							} // foreach (ColorCondition cc in col.ColorConditions)

							// color the row background
							if (columnBackColor != Color.Empty) {
								// The clip is reset so the cell background covers the full column
								// width, painted over the row band before the cell's text or
								// image.
								using (SolidBrush columnColorBrush = new SolidBrush(columnBackColor)) {
									g.Clip = oldClip;
									g.FillRectangle(columnColorBrush, x, y, col.Width, rowHeight2);
								}
							}
						} // if (col.ColorConditions.Count > 0)

						#endregion

						// Text and images of this cell are clipped to the column minus textPadding
						// on each side, at the full row height.
						g.Clip = new Region(new Rectangle(x + this.textPadding, y, col.Width - 2 * this.textPadding, rowHeight2));
						
						Image im = null;
						switch (col.Type) {
							#region Fall: Status-Feld
							// A status column converts the field to an int, adds legendOffset and
							// draws the icon of that Legend.RecordStates entry. If conversion
							// fails, the error is logged using the primary key when a
							// PrimaryKeyColumn is set, else the row index.
							case VehicleListColumnType.Status:
								int recordStatus = 0;
								try {
									// On a conversion failure the whole control is cleared to
									// white and a red message is shown. The method then returns,
									// so the remaining rows, separators and legend are not
									// painted.
									recordStatus = System.Convert.ToInt32(this.dataView[i][col.DataField]) + legendOffset;
								} catch (Exception exc) {
									string rowIdentifier = null;
									if (this.Columns.PrimaryKeyColumn != null)
										rowIdentifier = this.dataView[i][this.Columns.PrimaryKeyColumn.DataField].ToString();

									if (rowIdentifier != null) {
										logger.Error(
											string.Format(
											"Beim Konvertieren des Statusfeld-Werts des Datensatzes mit dem Primärschlüsselwert '{0}' in einen Int32-Wert ist ein Fehler aufgetreten: {1}",
											rowIdentifier,
											exc.Message));

										g.Clip = oldClip;
										g.Clear(Color.White);
										string error = Globals.ResourceHandler.GetString("exception_ConvertStatusValue1", new object[] { rowIdentifier, exc.Message });
										g.DrawString(
											error,
											this.Font,
											Brushes.Red,
											new RectangleF(this.dataRectangle.X, this.dataRectangle.Y, this.dataRectangle.Width, this.dataRectangle.Height));
										return;
									} else {
										logger.Error(
											string.Format(
											"Beim Konvertieren des Statusfeld-Werts des Datensatzes {0} in einen Int32-Wert ist ein Fehler aufgetreten: {1}",
											i,
											exc.Message));

										g.Clip = oldClip;
										g.Clear(Color.White);
										string error = Globals.ResourceHandler.GetString("exception_ConvertStatusValue2", new object[] { exc.Message });
										g.DrawString(
											error,
											this.Font,
											Brushes.Red,
											new RectangleF(this.dataRectangle.X, this.dataRectangle.Y, this.dataRectangle.Width, this.dataRectangle.Height));
										return;
									}
								}
								// An index outside RecordStates ends the paint in the same way,
								// with an English message naming the index.
								try {
									im = this.Legend.RecordStates[recordStatus].Icon;
								} catch (Exception exc) {
									logger.Error(
										string.Format(
										"Beim Lesen des Status mit dem Index {0} ist ein Fehler aufgetreten: {1}",
										recordStatus,
										exc.Message));

									g.Clip = oldClip;
									g.Clear(Color.White);
									string error = string.Format(
										"While reading the status with index {0} an error occurred: {1}",
										recordStatus,
										exc.Message);
									g.DrawString(
										error,
										this.Font,
										Brushes.Red,
										new RectangleF(this.dataRectangle.X, this.dataRectangle.Y, this.dataRectangle.Width, this.dataRectangle.Height));
									return;
								}
								// Images larger than the inner cell shrink by one factor to keep
								// their aspect ratio, and smaller ones are never enlarged. For
								// example, an inner area of 40x16 and an icon of 32x32 give
								// min(1.25, 0.5) = 0.5, so the icon is drawn at 16x16.
								if (im != null) {
									int withOutMargin = col.Width - 2 * this.textPadding;
									int heightWithOutMargin = rowHeight2 - 2 * this.rowPadding;
									int imWidth = 0;
									int imHeight = 0;
									// Resize ggf.
									if ((im.Width > withOutMargin) || (im.Height > heightWithOutMargin)) {
										float factor = Math.Min((float)withOutMargin / (float)im.Width, (float)heightWithOutMargin / (float)im.Height);
										imWidth = (int)(im.Width * factor);
										imHeight = (int)(im.Height * factor);
									} else {
										imWidth = im.Width;
										imHeight = im.Height;
									}

									// print the image in right alignment
									int printX = 0;
									// The image uses the column's data alignment. The centred
									// position uses integer halves of the column and image widths.
									switch (col.Align) {
										case HorizontalAlignment.Left:
											printX = x + this.textPadding;
											break;
										case HorizontalAlignment.Center:
											printX = x + col.Width / 2 - imWidth / 2;
											break;
										case HorizontalAlignment.Right:
											printX = x + col.Width - imWidth - this.textPadding;
											break;
									}

									g.DrawImage(im, printX, yPos, imWidth, imHeight);
								}
								break;
							#endregion
							#region Fall: Image-Feld
							// The cell value is either image bytes, when the DataTable column type
							// is byte[], or an integer index into col.ImageList. DBNull draws
							// nothing. A non-byte column without an ImageList also leaves im null.
							case VehicleListColumnType.Image:
								// Es wird das im aktuellen Zeile verwendete Bild ermittelt
								// und ausgegeben.
								bool needsDispose = false;
								object path = this.dataView[i][col.DataField];
								if (path != DBNull.Value) { // Ist überhaupt ein Wert vorhanden?
									try {
										// check for an ImageList
										DataColumn dc = ((DataTable)this.dataTable).Columns[col.DataField];
										if (dc.DataType != typeof(byte[])) {
											if (col.ImageList != null) {
												int imageIndex = 0;
												try {
													imageIndex = System.Convert.ToInt32(path);
													// Only indexes 0 to Count - 1 are valid. Any other
													// index, or a value that cannot be converted,
													// produces a white placeholder bitmap with a red
													// border and the localized error text.
													if (imageIndex >= 0 && imageIndex < col.ImageList.Images.Count) {
														im = col.ImageList.Images[imageIndex];
													} else {
														logger.Error(
															string.Format(
															"Das Feld '{0}' speichert einen Integer-Index {1} für das anzuzeigende Bild, der kleiner ist als 0 oder größer als der letzte Index {2} der ImageList der Spalte",
															col.DataField,
															imageIndex,
															col.ImageList.Images.Count));

														string imageFileName = Globals.ResourceHandler.GetString("error_ReadPicture");
														// The placeholder height is the measured text
														// wrapped at col.Width - 4, plus 4. This matches the
														// 2-pixel inset rectangle the text is drawn into.
														int r2Height = (int)g.MeasureString(imageFileName, this.Font, col.Width - 4, StringFormat.GenericDefault).Height + 4;
														im = new Bitmap(col.Width, r2Height);
														Graphics imByMe = Graphics.FromImage(im);
														imByMe.Clear(Color.White);
														using (Pen errorPen = new Pen(Color.Red, 2.0F)) {
															imByMe.DrawRectangle(errorPen, 0, 0, col.Width, r2Height);
														}
														imByMe.DrawString(
															imageFileName,
															this.Font,
															Brushes.Red,
															new RectangleF(2.0F, 2.0F, im.Width - 4, im.Height - 4));
													}
												} catch (Exception exc) {
													logger.Error(
														string.Format(
														"Das Feld '{0}' speichert keinen gültigen Integer-Index für das anzuzeigende Bild: {1}",
														col.DataField,
														exc.Message));

													string imageFileName = Globals.ResourceHandler.GetString("error_ReadPicture");
													int r2Height = (int)g.MeasureString(imageFileName, this.Font, col.Width - 4, StringFormat.GenericDefault).Height + 4;
													im = new Bitmap(col.Width, r2Height);
													Graphics imByMe = Graphics.FromImage(im);
													imByMe.Clear(Color.White);
													using (Pen errorPen = new Pen(Color.Red, 2.0F)) {
														imByMe.DrawRectangle(errorPen, 0, 0, col.Width, r2Height);
													}
													imByMe.DrawString(
														imageFileName,
														this.Font,
														Brushes.Red,
														new RectangleF(2.0F, 2.0F, im.Width - 4, im.Height - 4));
												}
											}
										} else {
											// use the given byte array
											try {
												// Image.FromStream decodes the bytes into a new
												// image. Only this image sets needsDispose;
												// placeholders and ImageList images are not disposed
												// here.
												byte[] imBytes = (byte[])this.dataView[i][col.DataField];
												System.IO.MemoryStream imStream = new MemoryStream(imBytes);
												im = Image.FromStream(imStream);
												// dispose the image at the end
												needsDispose = true;
											} catch (Exception exc) {
												logger.Error(
													string.Format(
													"Das Feld '{0}' speichert kein gültiges Bild: {1}",
													col.DataField,
													exc.Message));

												string imageFileName = Globals.ResourceHandler.GetString("error_ReadPicture");
												int r2Height = (int)g.MeasureString(imageFileName, this.Font, col.Width - 4, StringFormat.GenericDefault).Height + 4;
												im = new Bitmap(col.Width, r2Height);
												Graphics imByMe = Graphics.FromImage(im);
												imByMe.Clear(Color.White);
												using (Pen errorPen = new Pen(Color.Red, 2.0F)) {
													imByMe.DrawRectangle(errorPen, 0, 0, col.Width, r2Height);
												}
												imByMe.DrawString(
													imageFileName,
													this.Font,
													Brushes.Red,
													new RectangleF(2.0F, 2.0F, im.Width - 4, im.Height - 4));
											}
										}
									} catch (Exception exc) {
										logger.Error(
											string.Format("Fehler beim Auslesen des Bildes für Feld  '{0}': {1}",
											col.DataField,
											exc.Message));

										string imageFileName = Globals.ResourceHandler.GetString("error_ReadPicture");
										int r2Height = (int)g.MeasureString(imageFileName, this.Font, col.Width - 4, StringFormat.GenericDefault).Height + 4;
										im = new Bitmap(col.Width, r2Height);
										Graphics imByMe = Graphics.FromImage(im);
										imByMe.Clear(Color.White);
										using (Pen errorPen = new Pen(Color.Red, 2.0F)) {
											imByMe.DrawRectangle(errorPen, 0, 0, col.Width, r2Height);
										}
										imByMe.DrawString(
											imageFileName,
											this.Font,
											Brushes.Red,
											new RectangleF(2.0F, 2.0F, im.Width - 4, im.Height - 4));
									}
								} // if (path != DBNull.Value)
								// Decoded images, ImageList images and placeholders all go through
								// the same fit-to-cell scaling and alignment as status icons.
								if (im != null) {
									int withOutMargin = col.Width - 2 * this.textPadding;
									int heightWithOutMargin = rowHeight2 - 2 * this.rowPadding;
									int imWidth = 0;
									int imHeight = 0;
									// Resize ggf.
									if ((im.Width > withOutMargin) || (im.Height > heightWithOutMargin)) {
										float factor = Math.Min((float)withOutMargin / (float)im.Width, (float)heightWithOutMargin / (float)im.Height);
										imWidth = (int)(im.Width * factor);
										imHeight = (int)(im.Height * factor);
									} else {
										imWidth = im.Width;
										imHeight = im.Height;
									}

									// print the image in right alignment
									int printX = 0;
									switch (col.Align) {
										case HorizontalAlignment.Left:
											printX = x + this.textPadding;
											break;
										case HorizontalAlignment.Center:
											printX = x + col.Width / 2 - imWidth / 2;
											break;
										case HorizontalAlignment.Right:
											printX = x + col.Width - imWidth - this.textPadding;
											break;
									}

									// print the image
									g.DrawImage(im, printX, yPos, imWidth, imHeight);
									// The decoded image is disposed right after drawing, because
									// it is made anew on every paint.
									if (needsDispose) // dispose an extra allocated image
										im.Dispose();
								}
								break;
							#endregion
							#region Fall: Text-Feld
							// Every other column type draws its wrapped lines one below another at
							// rowHeight spacing. The cell clip cuts off lines beyond the row
							// height.
							default:
								foreach (string s in columnRows) {
									int currentX = 0;
									switch (col.Align) {
										case HorizontalAlignment.Left:
											currentX = x + this.textPadding;
											break;
										case HorizontalAlignment.Center:
											float width = g.MeasureString(s, currentFont).Width;
											// Centring truncates to whole pixels. For example, x
											// 200, width 100 and text width 30.4 give 200 + 50 -
											// 15.2 = 234.8, which becomes 234.
											currentX = (int)(x + col.Width / 2 - width / 2.0F);
											break;
										case HorizontalAlignment.Right:
											width = g.MeasureString(s, currentFont).Width;
											currentX = (int)(x + col.Width - width - this.textPadding);
											break;
									}
									g.DrawString(s, currentFont, specifiedTextBrush, currentX, yPos);
									yPos += rowHeight;
								}
								break;
							#endregion
						}

						#region Cursor Ausgabe

						// The dotted cursor frames one cell: the cell in the row that is the last
						// entry of selectedIndices, whose column index j equals
						// currentActionColumnInfo.Index. The clip is reset so the frame can sit in
						// the padding.
						if (this.ShowCurrentColumn) {
							if (this.selectedIndices.Count > 0 && i == this.selectedIndices[this.selectedIndices.Count - 1])
								if (this.currentActionColumnInfo != null && this.currentActionColumnInfo.Column != null)
									if (this.currentActionColumnInfo.Index == j) {
										g.Clip = oldClip;
										g.DrawRectangle(
											this.dottedLinePen,
											x + this.textPadding / 2,
											y + this.dottedLinePen.Width / 2 + 1,
											col.Width - this.textPadding,
											rowHeight2 - this.dottedLinePen.Width - 2);
									}
						}

						#endregion
						
						// Columns that start beyond the control's width are not drawn.
						x += col.Width + this.columnSeparatorLineWidth;
						if (x > this.Width) {
							break;
						}
					} // loop through columns
				} // rows

				// reset the clip region
				g.Clip = oldClip;
			}

			#region Column Behandlung

			// draw column separator lines
			if (this.columnSeparatorLineWidth > 0) {
				// x-position of column separator line
				int columnSeparatorX = startX;
				// y-position of column separator line
				y = this.commandIconMargin;
				colCount = -1;
				// Separators start at startX and follow the same visible and skipped counting as
				// the headings. After each drawn column, a bar of columnSeparatorLineWidth runs
				// down from commandIconMargin. They are drawn after the rows, so they lie over the
				// row fills.
				for (int i = 0; i < this.Columns.Count; i++) {
					if (!this.Columns[i].Visible) {
						continue;
					}

					colCount++;
					if (colCount < firstColumn) {
						continue;
					}

					columnSeparatorX = columnSeparatorX + this.Columns[i].Width;

					g.FillRectangle(this.columnSeparatorLineBrush, columnSeparatorX, y, this.columnSeparatorLineWidth, this.dataRectangle.Height);
					columnSeparatorX = columnSeparatorX + this.columnSeparatorLineWidth;
				}
			}
			#endregion

			#region Behandlung der gerade benutzten Aktion (Column-Resizing oder Column-Moving)
			// handle current action
			// first draw current situation in column heading
			// draw column resize bar
			// Ist eine Aktion gerade im Gange ...
			switch (this.controlMode) {
				// During a resize, a translucent gray bar follows the mouse unless
				// DirectColumnResize is set. During a move, a ghost of the dragged heading follows
				// the mouse.
				case ControlModes.ColumnResizeInProgress:
					// ... und diese Aktion ist ein Column-Resizing ...
					// ... wird der Drag-Minustrich gezeichnet.
					if (!this.DirectColumnResize) {
						using (Brush b = new SolidBrush(Color.FromArgb(128, 100, 100, 100))) {
							g.FillRectangle(b, this.currentActionColumnInfo.CurrentMouseX - this.columnSeparatorLineWidth, this.dataRectangle.Y, this.ColumnSeparatorLineWidth, this.dataRectangle.Y + this.dataRectangle.Height);
						}
					}
					break;
				case ControlModes.ColumnMoveOrSortInProgress:
					// ..., oder ein Column-Moving ist, so wird das Column-Kopie im
					// Header dargestellt.
					if (this.AllowColumnMoving) {
						if (this.currentActionColumnInfo.CurrentMouseX > int.MinValue) {
							// destX keeps the point where the heading was grabbed. For example,
							// ColumnX 120, MouseX 150 and CurrentMouseX 210 give 210 - 30 = 180.
							// CurrentMouseX at int.MinValue means there is no pointer position
							// yet, so no ghost is drawn.
							int destX = this.currentActionColumnInfo.CurrentMouseX - (this.currentActionColumnInfo.MouseX - this.currentActionColumnInfo.ColumnX);
							using (Brush b = new SolidBrush(Color.FromArgb(128, 100, 100, 100))) {
								g.FillRectangle(
									b,
										destX, this.dataRectangle.Y,
									this.currentActionColumnInfo.Column.Width, this.headingRowHeight);
							}
							using (Pen b = new Pen(Color.FromArgb(128, 0, 0, 0))) {
								g.DrawRectangle(
									b,
									destX, this.dataRectangle.Y,
									this.currentActionColumnInfo.Column.Width - 1, this.headingRowHeight - 1);
							}

							// When there is a drop target, a translucent red arrow 4 pixels wide
							// marks the target column's left edge, shifted by half a separator,
							// just below the heading. StartCap places the arrowhead at the heading
							// end.
							ColumnInfo dropInfo = this.GetCurrentDropColumn();
							if (dropInfo != null) {
								// Drop-Info wird gezeichnet
								int arrowWidth = 4;
								float columnSeparatorHalfLineWidth = this.ColumnSeparatorLineWidth / 2.0F;
								Point arrowStart = new Point(
									dropInfo.ColumnX - (int)columnSeparatorHalfLineWidth,
									y + this.headingRowHeight);
								Point arrowEnd = new Point(
									dropInfo.ColumnX - (int)columnSeparatorHalfLineWidth,
									y + this.headingRowHeight + 10);
								Pen arrowPen = null;
								try {
									arrowPen = new Pen(Color.FromArgb(200, 255, 0, 0), arrowWidth);
									arrowPen.StartCap = LineCap.ArrowAnchor;

									g.DrawLine(arrowPen, arrowStart, arrowEnd);
								} finally {
									// The pen is disposed in finally. If the Pen constructor
									// threw, arrowPen is null and the empty catch absorbs the
									// exception from Dispose.
									try { arrowPen.Dispose(); } catch {}
								}

								// The ghost's heading text is clipped to the ghost's inner width
								// and drawn in the bold data font with a translucent dark brush,
								// using the dragged column's alignment.
								g.Clip = new Region(new Rectangle(
									destX + this.textPadding,
									this.dataRectangle.Y, this.currentActionColumnInfo.Column.Width - 2 * this.textPadding, this.headingRowHeight));
								int yPosHeading = this.dataRectangle.Y + this.rowPadding;
								switch (this.currentActionColumnInfo.Column.Align) {
									case HorizontalAlignment.Left:
										using (Brush b = new SolidBrush(Color.FromArgb(128, 20, 20, 20))) {
											g.DrawString(this.currentActionColumnInfo.Column.Heading, this.boldDataFont, b, destX + this.textPadding, yPosHeading);
										}
										break;
									case HorizontalAlignment.Center:
										float columnTextWidth = g.MeasureString(this.currentActionColumnInfo.Column.Heading, this.boldDataFont).Width;
										float printCoord = destX + this.currentActionColumnInfo.Column.Width / 2 - columnTextWidth / 2;
										using (Brush b = new SolidBrush(Color.FromArgb(128, 20, 20, 20))) {
											g.DrawString(this.currentActionColumnInfo.Column.Heading, this.boldDataFont, b, printCoord, yPosHeading);
										}
										break;
									case HorizontalAlignment.Right:
										columnTextWidth = g.MeasureString(this.currentActionColumnInfo.Column.Heading, this.boldDataFont).Width;
										printCoord = destX + this.currentActionColumnInfo.Column.Width - columnTextWidth - this.textPadding;
										using (Brush b = new SolidBrush(Color.FromArgb(128, 20, 20, 20))) {
											g.DrawString(this.currentActionColumnInfo.Column.Heading, this.boldDataFont, b, printCoord, yPosHeading);
										}
										break;
								}
							}
						}
					}
					break;
			}
			#endregion

			#region Behandlung der Legende
			// Ist die Legende eingeschaltet, so wird sie gezeichnet
			if (this.Legend.Visible) {
				// brushes
				Brush selectedBrush = new SolidBrush(this.Legend.SelectedItemBackColor);
				Pen selectedPen = new Pen(this.Legend.SelectedItemBorderColor, 1.0F);
				Brush fontBrush = new SolidBrush(this.Legend.ForeColor);
				Brush selectedFontBrush = new SolidBrush(this.Legend.SelectedItemForeColor);
				Brush legendFontBrush = new SolidBrush(this.Legend.ForeColor);

				// draw the background
				if (this.Legend.BackgroundImage != null) {
					// The legend background is the background image at its natural size if one is
					// set, else a tiled texture, else a solid BackColor fill of the legend
					// rectangle.
					g.DrawImage(this.Legend.BackgroundImage, this.Legend.Rectangle.X, this.Legend.Rectangle.Y);
				} else if (this.Legend.BackgroundTextureImage != null) {
					using (TextureBrush legendBackgroundTextureBrush = new TextureBrush(this.Legend.BackgroundTextureImage)) {
						g.FillRectangle(legendBackgroundTextureBrush, this.Legend.Rectangle);
					}
				} else {
					using (SolidBrush legendBackBrush = new SolidBrush(this.Legend.BackColor)) {
						g.FillRectangle(legendBackBrush, this.Legend.Rectangle);
					}
				}

				// When the filter text box is shown, the clip excludes a strip at the bottom of
				// the legend: the box height plus two row margins, so that items do not draw under
				// it.
				if (this.txtFilter.Visible) {
					g.Clip = new Region(new Rectangle(
						this.Legend.Rectangle.X,
						this.Legend.Rectangle.Y,
						this.Legend.Rectangle.Width,
						this.Legend.Rectangle.Height - this.txtFilter.Height - 2 * this.Legend.rowMargin));
				}

				// offset
				this.Legend.XOffset = (this.hsbLegend.Visible) ? this.hsbLegend.Value / this.hsbLegend.SmallChange * this.hsbLegend.SmallChange : 0;

				// draw record states?
				if (this.Legend.ShowRecordStates) {
					// Each record state is drawn at its own rectangle, moved left by XOffset,
					// which is hsbLegend's value snapped to SmallChange, and down by the legend
					// top plus legendYOffset. With ShowOnlyExistingRecordStates, states whose
					// AbsoluteRecordCount is 0 leave their slot empty.
					for (int i = 0; i < this.Legend.RecordStates.Count; i++) {
						// should we skip?
						if (this.Legend.ShowOnlyExistingRecordStates && this.Legend.RecordStates[i].AbsoluteRecordCount == 0) {
							continue;
						}

						// X & Y positions
						x = this.Legend.RecordStates[i].Rectangle.X - this.Legend.XOffset;
						y = this.Legend.Rectangle.Y + this.legendYOffset + this.Legend.RecordStates[i].Rectangle.Y;

						// Balken soll nur einmal rechts gezeichnet werden
						if (this.Legend.RecordStates[i].IsSelected) {
							// A selected state gets the highlight fill and a border, inset by the
							// same pen-width rule used for the row borders.
							g.FillRectangle(selectedBrush, x, y, this.Legend.RecordStates[i].Rectangle.Width, this.Legend.RecordStates[i].Rectangle.Height);
							int pw2 = (int)selectedPen.Width / 2;
							int pw2r = (int)selectedPen.Width % 2;
							g.DrawRectangle(selectedPen, x + pw2, y + pw2, this.Legend.RecordStates[i].Rectangle.Width - pw2 - pw2r, this.Legend.RecordStates[i].Rectangle.Height - pw2 - pw2r);
						}

						// draw the RecordState image
						if (this.Legend.RecordStates[i].Icon != null) {
							// The icon is centred vertically in the item rectangle, with integer
							// division of the height difference.
							g.DrawImage(this.Legend.RecordStates[i].Icon, x + this.Legend.ItemPadding, y + (this.Legend.RecordStates[i].Rectangle.Height - this.Legend.RecordStates[i].Icon.Height) / 2);
						}

						// draw the RecordState-string
						float startDataX = x + this.Legend.ItemPadding + this.Legend.MaxImageWidth + this.Legend.ColumnMargin;
						g.DrawString(this.Legend.RecordStates[i].ToString(), this.Legend.Font, this.Legend.RecordStates[i].IsSelected ? selectedFontBrush : fontBrush, startDataX, y + (this.Legend.RecordStates[i].Rectangle.Height - this.Legend.FontHeight) / 2F);
					}
				}
				// The clip is restored, and the legend brushes and pen created above are disposed
				// here, since they are not in using blocks.
				g.Clip = oldClip;

				selectedBrush.Dispose();
				selectedPen.Dispose();
				fontBrush.Dispose();
				selectedFontBrush.Dispose();
				legendFontBrush.Dispose();
			}
			#endregion
			
			#region Behandlung des unteren linken Eck-Feldes wenn Horizontal- und Vertikal-Balken eingeschaltet sind
			// Sind die beiden Balken eingeschaltet, so wird das kleine
			// Bodenstück links unten gezeichnet.
			if (this.hsbData.Visible && this.vsbData.Visible) {
				// When both scrollbars show, the square where they meet is painted in BackColor.
				// It is placed right of the data width and below the data height plus
				// commandIconMargin.
				Color bodeStueckColor = this.BackColor;
				using (Brush b = new SolidBrush(bodeStueckColor)) {
					g.FillRectangle(b, this.dataRectangle.Width, this.dataRectangle.Height + commandIconMargin, this.vsbData.Width, this.hsbData.Height);
				}
			}
			#endregion
		} catch (Exception exc) {
			// Any other exception restores the clip and is logged with the control's type name. It
			// then shows as red message text on a yellow fill over the data rectangle, while
			// earlier drawing outside that area stays visible.
			g.Clip = oldClip;
			logger.Error("Fehler beim Zeichnen der " + this.GetType().Name, exc);
			e.Graphics.FillRectangle(Brushes.Yellow, this.dataRectangle);
			e.Graphics.DrawString(exc.Message, this.Font, Brushes.Red, this.dataRectangle);
		}
	}
}
}
