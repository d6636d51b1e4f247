/*
 * Lays out the vehicle list control from its current size and raises its events. InitializeControl
 * starts from the full height below the command icon strip and subtracts the legend and its scroll
 * bar, then the data scroll bars; the legend goes below the data when vertical and to the right
 * when horizontal. The result goes into dataRectangle, and topIndex is clamped to it.
 * SetStatusFilter turns the states selected in the legend into a filter string and passes it to
 * SetFilters. The On... methods raise the control's events, and the focus handlers swap the
 * background color.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;
using AlneTia.Common;
using AlneTia.Controls.Exceptions;
using System.Security.Permissions;
using System.Data.OleDb;
using Lucene.Net.QueryParsers;

namespace AlneTia.Controls
{
    public partial class AOVehicleList : System.Windows.Forms.Control, IAOControl, IExtendedInputControl, ITabTrapable, ICultureChange
    {
        #region Control initialization
        /// <summary>
        /// Initializes the datagrid
        /// </summary>
        /// <param name="caclulateLegendDimensions">True, when the dimensions of the legend are to be calculated</param>
        protected internal void InitializeControl(bool caclulateLegendDimensions)
        {
            // Returning here leaves every scroll bar, rectangle and topIndex exactly as the
            // previous layout left them.
            if (dontWork || dontInitializeControl)
                return;

            if (caclulateLegendDimensions)
            {
                Legend.CalculateDimensions(false);          // This method initializes the legend's rectangle (needed in the code below)
            }

            // The data area sits below the command icon strip, which is why dataRectangle later
            // uses commandIconMargin as its Y; the legend and scroll bar heights are subtracted
            // from this below.
            dataHeight = this.Height - commandIconMargin;
            int dataWidth = Width;

            if (Legend.Visible)
            {
                if (alignment == VehicleListAlignment.Vertical)
                {
                    vsbLegend.Visible = false;

                    int yOffset = 0; // Necessary, if the legend is too high to fit into the display completely and thus requires to be scrolled
                    // A legend wider than the control gets a horizontal scroll bar along the
                    // bottom with the legend just above it. For example, a legend 900 wide in a
                    // 600 wide control gives Maximum 300 and LargeChange 120; Value is pulled back
                    // when shrinking the control would leave it beyond Maximum.
                    if (Width < Legend.Width)
                    {
                        Legend.Rectangle = new System.Drawing.Rectangle(0, this.Height - Legend.Rectangle.Height - this.hsbLegend.Height, this.Legend.Width, this.Legend.Rectangle.Height);
                        this.hsbLegend.Left = this.Legend.Rectangle.Left;
                        this.hsbLegend.Width = this.ClientRectangle.Width;
                        this.hsbLegend.Top = ClientRectangle.Height - this.hsbLegend.Height;
                        this.hsbLegend.Visible = true;
                        this.hsbLegend.Maximum = Math.Max(0, Legend.Width - this.Width);
                        this.hsbLegend.LargeChange = this.Width / 5;
                        this.hsbLegend.SmallChange = 10;
                        if (this.hsbLegend.Value > this.hsbLegend.Maximum)
                        {
                            this.hsbLegend.Value = Math.Max(0, hsbLegend.Maximum);
                        }
                        yOffset = hsbLegend.Height;
                        // The legend scroll bar also takes room from the data area.
                        dataHeight = this.Height - commandIconMargin - hsbLegend.Height;
                    }
                    else
                    {
                        this.hsbLegend.Visible = false;
                        Legend.Rectangle = new Rectangle(0, Height - Legend.Rectangle.Height, Legend.Rectangle.Width, Legend.Height);
                    }

                    // In both vertical cases the legend's own height comes off the data area.
                    dataHeight = dataHeight - Legend.Rectangle.Height;
                }
                else
                {
                    // In horizontal alignment the legend takes a column on the right, so only the
                    // width of the data area shrinks.
                    dataWidth = Width - Legend.Width;

                    this.hsbLegend.Visible = false;

                    // A legend taller than the control gets a vertical scroll bar on the right
                    // edge, and the legend moves left by its width. Maximum is the overflow
                    // height, one click scrolls one legend row and a page scrolls two.
                    if (this.Height < Legend.Height)
                    {
                        this.vsbLegend.Top = 0;
                        this.vsbLegend.Left = this.ClientRectangle.Width - this.vsbLegend.Width;
                        this.vsbLegend.Height = this.ClientRectangle.Height;
                        this.vsbLegend.Visible = true;
                        dataWidth -= vsbLegend.Width;
                        Legend.Rectangle = new System.Drawing.Rectangle(Width - Legend.Width - this.vsbLegend.Width, 0, Legend.Width, Height);
                        this.vsbLegend.Maximum = Math.Max(0, Legend.Height - this.Height);
                        this.vsbLegend.LargeChange = (Legend.RowHeight + Legend.RowMargin) * 2;
                        this.vsbLegend.SmallChange = (Legend.RowHeight + Legend.RowMargin);
                        if (this.vsbLegend.Value > this.vsbLegend.Maximum)
                        {
                            this.vsbLegend.Value = Math.Max(0, vsbLegend.Maximum);
                        }
                    }
                    else
                    {
                        Legend.Rectangle = new Rectangle(Width - Legend.Width, 0, Legend.Width, Height);
                        this.vsbLegend.Visible = false;
                        // No scrolling is needed, so any earlier vertical legend offset is
                        // cleared.
                        this.legendYOffset = 0;
                    }
                }

                // The filter label sits at the bottom left of the legend, raised above the legend
                // scroll bar when that is shown. The text box follows 5 pixels to its right and 2
                // pixels higher.
                if (Legend.Visible && this.userFilterMode != UserFilterMode.None)
                {
                    lblFilter.Visible = true;
                    lblFilter.Left = Legend.Rectangle.Left + Legend.ItemPadding;
                    lblFilter.Top = Height - txtFilter.Height - Legend.rowMargin - (hsbLegend.Visible ? hsbLegend.Height : 0);


                    txtFilter.Visible = true;
                    txtFilter.Left = lblFilter.Left + lblFilter.Width + 5;
                    txtFilter.Top = lblFilter.Top - 2;

                    Legend.SetFilterTextBoxWidth();
                }
                else
                {
                    lblFilter.Visible = false;
                    txtFilter.Visible = false;
                }
            }
            else
            {
                // Without a legend, the legend scroll position is reset so it starts from zero
                // when the legend is shown again.
                this.hsbLegend.Visible = false;
                this.hsbLegend.Value = 0;
                this.txtFilter.Visible = false;
                this.lblFilter.Visible = false;
            }

            this.hsbData.Left = 0;
            if (alignment == VehicleListAlignment.Vertical)
            {
                this.hsbData.Width = this.Width;
                if (Legend.Visible)
                {
                    // The data scroll bar sits directly above the legend, and also above the
                    // legend scroll bar when the legend is wider than the control.
                    if (Legend.Width > Width)
                        this.hsbData.Top = this.Height - this.Legend.Rectangle.Height - this.hsbData.Height - this.hsbLegend.Height;
                    else
                        this.hsbData.Top = this.Height - this.Legend.Rectangle.Height - this.hsbData.Height;
                }
                else
                {
                    this.hsbData.Top = this.Height - this.hsbData.Height;
                }
            }
            else
            {
                if (Legend.Visible)
                {
                    // Beside a horizontal legend, the data scroll bar spans only the data column.
                    this.hsbData.Width = dataWidth;
                }
                else
                {
                    this.hsbData.Width = this.Width;
                }
                this.hsbData.Top = this.Height - this.hsbData.Height;
            }

            int rowsCount;
            int visibleRowsCount = 0;
            // Without a data view, the row count is zero and the vertical data scroll bar is
            // hidden below.
            rowsCount = dataView != null ? this.dataView.Count : 0;

            using (Graphics g = CreateGraphics())
            {
                GetHeadingColumnTextRows(g, headingFont);
                // hsbData.Visible here still reflects its state before InitDataHScrollBar below
                // runs.
                dataHeight = dataHeight - (hsbData.Visible ? hsbData.Height : 0);
                visibleRowsCount = GetVisibleRowsCount(g, base.Font, false);
            }

            // The vertical scroll bar's width is deducted only when not all rows fit.
            InitDataHScrollBar(dataWidth - (visibleRowsCount < rowsCount ? vsbData.Width : 0));

            // For example, 50 rows with 20 visible gives Maximum 30. A page scrolls the visible
            // row count only when textRowsPerDataRow is -1, otherwise one row.
            if (visibleRowsCount < rowsCount)
            {
                vsbData.Top = 0;
                if (Legend.Visible && alignment == VehicleListAlignment.Horizontal)
                {
                    vsbData.Left = dataWidth - vsbData.Width;
                }
                else
                {
                    vsbData.Left = this.Width - vsbData.Width;
                }

                // The bar spans the command icon strip and the data area, from the top of the
                // control.
                vsbData.Height = this.commandIconMargin + dataHeight;

                vsbData.Minimum = 0;
                vsbData.Maximum = Math.Max(0, rowsCount - visibleRowsCount);
                vsbData.SmallChange = 1;
                vsbData.LargeChange = textRowsPerDataRow == -1 ? visibleRowsCount : 1;
                vsbData.Visible = true;
                dataWidth -= vsbData.Width;
            }
            else
            {
                vsbData.Visible = false;
            }

            // Both data scroll bars are shown, so the horizontal one is shortened to keep it clear
            // of the vertical one.
            if (vsbData.Visible && hsbData.Visible)
            {
                hsbData.Width -= vsbData.Width;
            }

            // X keeps its previous value; only the top, width and height are recomputed.
            this.dataRectangle = new Rectangle(dataRectangle.X, this.commandIconMargin, dataWidth, this.dataHeight);

            // A vertical legend spans the control's full width, while a horizontal one keeps its
            // own width.
            if (alignment == VehicleListAlignment.Vertical)
            {
                Legend.Rectangle.Width = Width;
            }
            else
            {
                Legend.Rectangle.Width = Legend.Width;
            }

            if (Legend.Visible)
            {
                Legend.CalculateQuickFilterRectangles();
            }

            // topIndex is kept in range for the new layout. With 50 rows, 20 visible and topIndex
            // 40, it becomes 30 so the last page is full; when every row fits, it returns to 0.
            if (topIndex < 0)
            {
                //--> Zero-Based
                topIndex = 0;
            }
            else if (topIndex + visibleRowsCount > rowsCount)
            {
                if (vsbData.Visible)
                    topIndex = rowsCount - visibleRowsCount;
                else
                    topIndex = 0;
            }
        }
        #endregion

        /// <summary>
        /// Sets the list filter depending on the statuses selected in the legend
        /// </summary>
        internal void SetStatusFilter()
        {
            if (Columns.StatusColumn != null)
            {
                // Clear filter
                currentStatusFilter = null;

                // When the reset button is shown, the first legend entry is that button, so a
                // status value is its index minus one. For example, entries 2 and 4 selected give
                // "<DataField> = 1 OR <DataField> = 3". With nothing selected the filter stays
                // null.
                int k = Legend.ShowStatusFilterResetButton ? 1 : 0;

                for (int i = k; i < Legend.RecordStates.Count; i++)
                {
                    if (Legend.RecordStates[i].IsSelected)
                    {
                        if (currentStatusFilter == null)
                            currentStatusFilter = this.Columns.StatusColumn.DataField + " = " + (i - k);
                        else
                            currentStatusFilter = currentStatusFilter + " OR " + Columns.StatusColumn.DataField + " = " + (i - k);
                    }
                }

                // Only AOVehicleListFilterException from SetFilters is swallowed; any other
                // exception reaches the caller.
                try
                {
                    SetFilters();
                }
                catch (AOVehicleListFilterException)
                {
                }
            }
            else
                throw new MissingStatusColumnException(
                    "Es ist keine Spalte als Statusspalte definiert. Das Filtern nach dem Statuswert ist nur möglich, wenn eine Spalte als Statusspalte definiert ist"
                    );
        }

        #region Selection Changed
        /// <summary>
        /// Raised when the selection is changed
        /// </summary>
        /// <param name="e">The event arguments received</param>
        protected virtual void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            // While dontFireSelectionChangeEvents is set, no SelectionChanged handler runs.
            if (!dontFireSelectionChangeEvents)
            {
                if (SelectionChanged != null)
                {
                    SelectionChanged(this, e);
                }
            }
        }
        #endregion

        #region Selection Changing
        /// <summary>
        /// Raised when the selection is changing - allows the user to cancel the event
        /// </summary>
        /// <param name="e">The cancel event arguments</param>
        protected virtual void OnSelectionChanging(System.ComponentModel.CancelEventArgs e)
        {
            // The same flag suppresses this event. Handlers receive the CancelEventArgs and may
            // set Cancel for the caller to check.
            if (!dontFireSelectionChangeEvents)
            {
                if (SelectionChanging != null)
                {
                    SelectionChanging(this, e);
                }
            }
        }
        #endregion

        #region Filtered event
        /// <summary>
        /// Raised when the displayed data is completely filtered
        /// </summary>
        /// <param name="e">The event arguments received</param>
        protected virtual void OnFiltered(System.EventArgs e)
        {
            // Unlike the selection events, this one is raised regardless of
            // dontFireSelectionChangeEvents.
            if (Filtered != null)
            {
                Filtered(this, e);
            }
        }
        #endregion

        #region UserChangedColumnVisibility event
        protected virtual void OnUserChangedColumnVisibility()
        {
            // A fresh EventArgs is passed, so handlers get no detail about which column changed.
            if (UserChangedColumnVisibility != null)
            {
                UserChangedColumnVisibility(this, new EventArgs());
            }
        }
        #endregion

        #region UserChangedColumnFilterInclusion event
        /// <summary>
        /// Raised when the user changes the column filter inclusion (includes the column into the filters for the filter controls)
        /// </summary>
        protected virtual void OnUserChangedColumnFilterInclusion()
        {
            // As with column visibility, handlers receive empty EventArgs.
            if (UserChangedColumnFilterInclusion != null)
            {
                UserChangedColumnFilterInclusion(this, new EventArgs());
            }
        }
        #endregion

        #region DoubleClickOnDataRow event
        /// <summary>
        /// Raised when the user double-clicks on a data row
        /// </summary>
        protected virtual void OnDoubleClickOnDataRow()
        {
            // Handlers receive empty EventArgs and must read the selection from the control
            // itself.
            if (DoubleClickOnDataRow != null)
            {
                DoubleClickOnDataRow(this, new EventArgs());
            }
        }
        #endregion

        #region PreProcessMessage
        /// <summary>
        /// With TrapTab set, a Tab key-down message (256 is WM_KEYDOWN) is sent to OnKeyDown
        /// together with the current modifier keys. Returning true marks the message as handled, so
        /// Tab does not move focus. Every other message goes to the base class.
        /// </summary>
        public override bool PreProcessMessage(ref Message msg)
        {
            // Look for key messages to trap TAB!
            if (TrapTab)
            {
                // Key down?
                if (msg.Msg == 256)
                {
                    // Get the key
                    Keys keyData = (Keys)msg.WParam.ToInt32();
                    if (keyData == Keys.Tab)
                    {
                        OnKeyDown(new KeyEventArgs(Keys.Tab | Control.ModifierKeys));
                        return true;
                    }
                }
            }
            return base.PreProcessMessage(ref msg);
        }
        #endregion

        #region Set Focus Style
        /// <summary>
        /// Focus switches to the focused background color. The first row is selected only when a
        /// data view exists, SelectFirstItemOnFocus is set, there is at least one row and nothing
        /// is selected yet.
        /// </summary>
        protected override void OnGotFocus(System.EventArgs e)
        {
            base.OnGotFocus(e);
            base.BackColor = focussedBackColor;

            if (dataView != null)
                if (SelectFirstItemOnFocus)
                    if (dataView.Count > 0)
                        if (this.SelectedRows.Count == 0)
                            this.SelectedIndex = 0;
            // A repaint shows the new background color and any new selection.
            Invalidate();
        }

        /// <summary>
        /// Losing focus restores originalBackColor and repaints.
        /// </summary>
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            base.BackColor = originalBackColor;
            Invalidate();
        }
        #endregion
    }
}
