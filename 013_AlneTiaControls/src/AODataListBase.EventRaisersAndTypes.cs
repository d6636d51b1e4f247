/*
 * Keeps quick-filter record counts in step with row changes, scrolls the horizontal scrollbar so
 * that a given column comes into view, and raises the data list's events.
 * UpdateQuickFiltersRecordCount checks whether the row is in dataView now. It updates the reset
 * entry at QuickFilters[0] itself and passes the same add, delete or change details to each
 * countable quick filter. EnsureVisibleInternal lays out column x positions in one of two modes:
 * when scrollByColumns is set, hsbData.Value counts columns; otherwise it counts pixels. It moves
 * hsbData when the column lies outside the viewport and returns the column's x offset from the
 * viewport's left edge. The On... raisers fire only when handlers are attached, and OnBeforeUpdate
 * and OnUserInput hand the handler's decision back through ref and out parameters. The nested
 * classes carry event data and hit-test or layout details.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Data;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;
using System.Reflection;

using AlneTia.Common;
using AlneTia.Controls;
using AlneTia.Data;

namespace AlneTia.Controls
{
  public partial class AODataListBase : System.Windows.Forms.Control, AlneTia.Common.IAOControl, IExtendedInputControl, ITabTrapable, IReadOnlySupport, ICultureChange
  {
    #region "constructor"

    /// <summary>
    /// Logger keyed on the type that declares the running static initializer, which is this class.
    /// </summary>
    private static readonly Log logger = new Log(MethodInfo.GetCurrentMethod().ReflectedType);
    #endregion

    #region "methods and functions"

    /// <summary>
    /// oldValues and rowWasInDataView describe the row before the change. Whether the row is in the
    /// view afterwards is worked out here by scanning dataView, so the caller must supply the
    /// earlier state.
    /// </summary>
    private void UpdateQuickFiltersRecordCount(DataRow row, Dictionary<string, object> oldValues, bool rowWasInDataView, DataAction action)
    {
      bool rowIsNowInDataView = false;
      // Linear scan that compares row references, so its cost grows with the number of rows in the
      // view.
      for (int i = 0; i < this.dataView.Count; i++)
      {
        if (this.dataView[i].Row == row)
        {
          rowIsNowInDataView = true;
          break;
        }
      }

      int loopStartValue = 0;

      // process quickFilterReset-button
      if (this.Legend.ShowQuickFilterResetButton)
      {
        // The reset button occupies QuickFilters[0] and is counted here, so the generic loop below
        // starts at 1 to avoid counting it twice.
        loopStartValue = 1;
        switch (action)
        {
          case DataAction.Add:
            // An added row always raises the absolute count, but it raises the filtered count only
            // if it passes the current view filter.
            this.Legend.QuickFilters[0].AbsoluteRecordCount++;
            if (rowIsNowInDataView)
            {
              this.Legend.QuickFilters[0].FilteredRecordCount++;
            }
            break;

          case DataAction.Delete:
            // Mirror of Add: the absolute count drops, and the filtered count drops only when
            // rowIsNowInDataView is true.
            this.Legend.QuickFilters[0].AbsoluteRecordCount--;
            if (rowIsNowInDataView)
            {
              this.Legend.QuickFilters[0].FilteredRecordCount--;
            }
            break;

          case DataAction.Change:
            // A change leaves the absolute count alone. The filtered count moves only when view
            // membership flips: in to out gives -1, out to in gives +1, and unchanged membership
            // gives no change.
            if (rowWasInDataView && !rowIsNowInDataView)
              this.Legend.QuickFilters[0].FilteredRecordCount--;
            else if (!rowWasInDataView & rowIsNowInDataView)
              this.Legend.QuickFilters[0].FilteredRecordCount++;
            break;
        }
      }

      // process normal quickfilters
      for (int i = loopStartValue; i < this.Legend.QuickFilters.Count; i++)
      {
        // Entries that are not DataListCountableQuickFilter give null from the as-cast and are
        // skipped.
        DataListCountableQuickFilter quickFilter = (this.Legend.QuickFilters[i] as DataListCountableQuickFilter);
        if (quickFilter != null)
        {
          quickFilter.UpdateRecordCount(row, oldValues, action, rowIsNowInDataView, rowWasInDataView);
        }
      }
    }

    /// <summary>
    /// Forces the column visible, adjusts hsbData if the column is cut off on either side, then
    /// returns its x offset from the start of the visible data area.
    /// </summary>
    private int EnsureVisibleInternal(DataListColumn column)
    {
      if (!column.Visible)
        column.Visible = true;

      int visibleWidth = 0;
      // In horizontal alignment the visible legend sits beside the data and takes its width from
      // the space available to columns.
      if (this.Legend.Visible && this.Alignment == DataListAlignment.Horizontal)
        visibleWidth = this.Width - this.Legend.Width;
      else
        visibleWidth = this.Width;
      ReadOnlyCollection<DataListColumn> visibleColumns = this.VisibleColumns;

      // calculate the origin/top-left X-position of each cell in logical coordinates as referenced by the column margins.
      int columnIndex = 0;
      // Logical positions are relative to the current scroll position, where negative means left
      // of the viewport. Physical positions run from the first visible column with no scrolling
      // applied.
      int[] datacellsXPositionLogical = new int[visibleColumns.Count];
      int[] datacellsXPositionPhysical = new int[visibleColumns.Count];
      // A negative separator width is clamped to 0 so it cannot shrink column positions.
      int separatorLineWidth = this.ColumnSeparatorLineWidth > 0 ? this.ColumnSeparatorLineWidth : 0;

      // In column mode hsbData.Value is the index of the first column shown, not a pixel offset.
      if (this.scrollByColumns)
      {
        int currentColumnIndexInViewport = 0;
        if (hsbData.Visible)
          currentColumnIndexInViewport = hsbData.Value;

        int currentLogicalCellX = 0;
        // Columns scrolled off to the left get negative logical x, accumulated leftwards. Example:
        // with Value 2, widths 50 and 60 and separator 1, column 1 is at -61 and column 0 at -112.
        for (int i = currentColumnIndexInViewport - 1; i >= 0; i--)
        {
          currentLogicalCellX -= (separatorLineWidth + visibleColumns[i].Width);
          datacellsXPositionLogical[i] = currentLogicalCellX;
          if (visibleColumns[i] == column)
          {
            columnIndex = i;
          }
        }

        currentLogicalCellX = 0;
        // From the first shown column rightwards, positions start at 0 and grow by width plus
        // separator.
        for (int i = currentColumnIndexInViewport; i < visibleColumns.Count; i++)
        {
          datacellsXPositionLogical[i] = currentLogicalCellX;
          currentLogicalCellX += (separatorLineWidth + visibleColumns[i].Width);
          if (visibleColumns[i] == column)
          {
            columnIndex = i;
          }
        }

        int currentPhysicalCellX = 0;
        for (int i = 0; i < visibleColumns.Count; i++)
        {
          datacellsXPositionPhysical[i] = currentPhysicalCellX;
          currentPhysicalCellX += visibleColumns[i].Width + separatorLineWidth;
        }
      }
      else
      {
        // In pixel mode logical x equals physical x minus the scroll offset. Example: with scroll
        // 30, a first column 100 wide and separator 1, column 0 is at -30 and column 1 at 71.
        int currentLogicalCellX = hsbData.Visible ? (hsbData.Value * -1) : 0;

        int currentPhysicalCellX = 0;
        for (int i = 0; i < visibleColumns.Count; i++)
        {
          datacellsXPositionLogical[i] = currentLogicalCellX;
          datacellsXPositionPhysical[i] = currentPhysicalCellX;
          currentLogicalCellX += (visibleColumns[i].Width + separatorLineWidth);
          currentPhysicalCellX += (visibleColumns[i].Width + separatorLineWidth);

          if (visibleColumns[i] == column)
          {
            columnIndex = i;
          }
        }
      }

      // The column starts left of the viewport, so the scroll puts it at the left edge: its index
      // in column mode, or its physical x in pixel mode. Its offset is then 0.
      if (datacellsXPositionLogical[columnIndex] < 0)
      {
        if (this.scrollByColumns)
          hsbData.Value = columnIndex;
        else
          hsbData.Value = datacellsXPositionPhysical[columnIndex];
        return 0;
      }
      else if (datacellsXPositionLogical[columnIndex] + visibleColumns[columnIndex].Width > visibleWidth)
      {
        // The column ends past the right edge. Column mode picks the leftmost first column that
        // still lets the target fit. Pixel mode scrolls so that the column's right edge meets the
        // viewport's right edge.
        if (this.scrollByColumns)
        {
          int accumulatedWidthOfRightColumns = visibleColumns[columnIndex].Width;
          // A column at least as wide as the viewport leaves the scroll value unchanged in column
          // mode.
          if (accumulatedWidthOfRightColumns < visibleWidth)
          {
            bool scrollValueIsSet = false;
            for (int i = columnIndex - 1; i >= 0; i--)
            {
              // Adds columns to the left until they overflow, and the column after the overflowing
              // one becomes the first shown. Example: with visibleWidth 200, widths 80, 90 and
              // 100, target index 2 and separator 0, the totals are 100, then 190, then 270, so
              // Value becomes 1. The value is capped at hsbData.Maximum.
              accumulatedWidthOfRightColumns += (visibleColumns[i].Width + separatorLineWidth);
              if (accumulatedWidthOfRightColumns > visibleWidth)
              { //scroll to the next column
                if (i + 1 < hsbData.Maximum)
                  hsbData.Value = i + 1;
                else
                  hsbData.Value = hsbData.Maximum;
                scrollValueIsSet = true;
                break;
              }
            }
            // Every column up to the target fits, so the view scrolls back to the first column.
            if (!scrollValueIsSet)
            {
              hsbData.Value = 0;
            }
          }
        }
        else
          hsbData.Value = (datacellsXPositionPhysical[columnIndex] + visibleColumns[columnIndex].Width - visibleWidth);
      }

      int xStartOfDataCell = 0;
      if (this.scrollByColumns)
      {
        // Column mode offset is the sum of widths and separators from the first shown column up to
        // the target.
        for (int i = hsbData.Value; i < columnIndex; i++)
        {
          xStartOfDataCell += visibleColumns[i].Width + separatorLineWidth;
        }
      }
      else
      {
        // Pixel mode offset is the physical x minus the scroll offset, which counts as 0 while the
        // scrollbar is hidden.
        return (datacellsXPositionPhysical[columnIndex] - (hsbData.Visible ? hsbData.Value : 0));
      }
      return xStartOfDataCell;
    }

    #endregion

    #region "events and delegates"

    public event EventHandler SortRequested;

    /// <summary>
    /// Suppressed while dontFireSelectionChangeEvents is set, as is OnSelectionChanging.
    /// </summary>
    protected virtual void OnSelectionChanged(SelectionChangedEventArgs e)
    {
      if (!this.dontFireSelectionChangeEvents)
        if (SelectionChanged != null)
          SelectionChanged(this, e);
    }

    /// <summary>
    /// Handlers can set Cancel on the passed CancelEventArgs, and the caller keeps the same object
    /// to read it.
    /// </summary>
    protected virtual void OnSelectionChanging(System.ComponentModel.CancelEventArgs e)
    {
      if (!this.dontFireSelectionChangeEvents)
        if (SelectionChanging != null)
          SelectionChanging(this, e);
    }

    protected virtual void OnFiltered(EventArgs e)
    {
      if (Filtered != null)
        Filtered(this, e);
    }

    protected virtual void OnUserChangedColumnVisibility()
    {
      if (UserChangedColumnVisibility != null)
        UserChangedColumnVisibility(this, new EventArgs());
    }

    protected virtual void OnUserChangedColumnFilterInclusion()
    {
      if (UserChangedColumnFilterInclusion != null)
        UserChangedColumnFilterInclusion(this, new EventArgs());
    }

    /// <summary>
    /// With no handler attached editCancelMode keeps its incoming value. Otherwise all handlers
    /// share one args object that starts at None, and the value left after the last handler is
    /// copied back.
    /// </summary>
    protected virtual void OnBeforeUpdate(object newValue, ref EditCancelMode editCancelMode)
    {
      if (BeforeUpdate != null)
      {
        BeforeUpdateEventArgs beforeUpdateEventArgs = new BeforeUpdateEventArgs(newValue);
        BeforeUpdate(this, beforeUpdateEventArgs);
        editCancelMode = beforeUpdateEventArgs.EditCancelMode;
      }
    }

    protected virtual void OnAfterUpdate(object newValue)
    {
      if (AfterUpdate != null)
      {
        EditEventArgs editEventArgs = new EditEventArgs(newValue);
        AfterUpdate(this, editEventArgs);
      }
    }

    protected virtual void OnAfterEdit(object value, bool editControlIsClosed)
    {
      if (AfterEdit != null)
      {
        AfterEditEventArgs afterEditEventArgs = new AfterEditEventArgs(value, editControlIsClosed);
        AfterEdit(this, afterEditEventArgs);
      }
    }

    protected virtual void OnCheckBoxColumnValueChanged(DataRow row, DataListCheckBoxColumn dataListCheckBoxColumn, bool value)
    {
      if (CheckBoxColumnValueChanged != null)
        CheckBoxColumnValueChanged(this, new CheckBoxColumnValueChangedEventArgs(row, dataListCheckBoxColumn, value));
    }

    /// <summary>
    /// save defaults to true, so input is saved when no handler is attached. Handlers can veto it
    /// by clearing Save on the shared args.
    /// </summary>
    protected virtual void OnUserInput(DataRow row, DataListColumn column, object newValue, out bool save)
    {
      save = true;
      if (UserInput != null)
      {
        UserInputEventArgs userInputEventArgs = new UserInputEventArgs(row, column, newValue);
        UserInput(this, userInputEventArgs);
        save = userInputEventArgs.Save;
      }
    }

    /// <summary>
    /// Because its parameter is ClickEventArgs and not EventArgs, this is an overload and not an
    /// override of Control.OnClick.
    /// </summary>
    protected virtual void OnClick(ClickEventArgs e)
    {
      if (Click != null)
        Click(this, e);
    }

    protected virtual void OnDoubleClick(DoubleClickEventArgs e)
    {
      if (DoubleClick != null)
        DoubleClick(this, e);
    }

    protected virtual void OnMouseLeavesCell(MouseEventArgs e)
    {
      if (MouseLeavesCell != null)
        MouseLeavesCell(this, e);
    }

    protected virtual void OnMouseEntersCell(MouseEventArgs e)
    {
      if (MouseEntersCell != null)
        MouseEntersCell(this, e);
    }

    protected virtual void OnMouseHoversOnCell(MouseHoversOnCellEventArgs e)
    {
      if (MouseHoversOnCell != null)
        MouseHoversOnCell(this, e);
    }

    /// <summary>
    /// Inside this class MouseEventArgs names the nested subclass. This method therefore overloads
    /// Control.OnMouseMove and does not override it.
    /// </summary>
    protected virtual void OnMouseMove(MouseEventArgs e)
    {
      if (MouseMove != null)
      {
        MouseMove(this, e);
      }
    }

    #endregion

    #region "properties"

    /// <summary>
    /// The setter accepts null or an AODataTable. A failed cast, or any exception from the
    /// DataTableInternal setter, is replaced by a plain Exception with a fixed message, so the
    /// original exception is lost.
    /// </summary>
    [Description("Verwaltet den Wert des Steuerelements"), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Category("AlneTia-Datenbindung")]
    public object Value
    {
      get { return this.dataTable; }
      set
      {
        try
        {
          if (value == null)
            this.DataTableInternal = null;
          else
            this.DataTableInternal = (AODataTable)value;
        }
        catch
        {
          throw new Exception("Value der AODataList kann nur null oder ein AODataTable-Objekt sein");
        }
      }
    }

    public void UpdateCultureSpecificValues()
    {
      // Reloads the filter label caption and the legend texts from resources after a culture
      // switch.
      lblFilter.Text = Globals.ResourceHandler.GetString("caption_Filter");
      this.Legend.UpdateCultureSpecificValues();
    }

    [Description("Gibt den Text an, der als ToolTip im Steuerelement erscheinen soll."), Category("Data"), DefaultValue(null)]
    public string ToolTip
    {
      get { return toolTip; }
      // Stores the text and also registers it with the shared Globals.toolTip component, so the
      // tooltip shows up on hover.
      set
      {
        toolTip = value;
        Globals.toolTip.SetToolTip(this, value);
      }
    }

    [Description("Legt fest, ob eine Betätigung der Return-Taste als Betätigung der TAB-Taste umgesetzt wird"), DefaultValue(false), Category("Behavior")]
    public bool HandleReturnAsTab
    {
      get { return this.handleReturnAsTab; }
      set { this.handleReturnAsTab = value; }
    }

    [Description("Bestimmt, ob das Steuerelement schreibgeschützt ist"), Category("Behavior"), DefaultValue(false)]
    public bool ReadOnly
    {
      get { return this.readOnly; }
      set
      {
        // Only a real change triggers work, and only the data panel rectangle is repainted.
        if (!(this.readOnly == value))
        {
          this.readOnly = value;
          Invalidate(this.dataPanelInfo.Rectangle);
          return;
        }
      }
    }

    /// <summary>
    /// Explicit interface member: it always reports false, and the setter discards its value.
    /// </summary>
    bool IReadOnlySupport.GrayForeColorIfReadOnly
    {
      get { return false; }
      set { }
    }

    [Description("Bestimmt, ob das Steuerelement die Betätigung der Tab-Taste abfängt und das KeyDown-Ereignis aufruft wenn die Tab-Taste betätigt wird"), DefaultValue(false)]
    public bool TrapTab
    {
      // Stored on the filter textbox, which does the actual tab trapping.
      get { return this.txtFilter.TrapTab; }
      set { this.txtFilter.TrapTab = value; }
    }

    public void ProcessTabKey(bool forward)
    {
      Utils.ProcessTabKey(this, forward);
    }

    #endregion

    #region "event arg classes and delegates"

    public class AODataListFilterException : Exception
    {
      public AODataListFilterException(string message) : base(message) { }
    }

    /// <summary>
    /// Mouse and column hit details. CurrentMouseX is not set by the constructor and stays 0 until
    /// assigned.
    /// </summary>
    public class ColumnInfo
    {
      public DataListColumn Column;
      public int ColumnX;
      public int CurrentMouseX;
      public int DropX;
      public int Index;
      public bool MouseOnColumnMargin;
      public int MouseRowIndex;
      public int MouseX;

      public bool MouseOnHeader
      {
        // A row index of -1 means the mouse is over the header row.
        get { return (MouseRowIndex == -1); }
      }

      public ColumnInfo(DataListColumn column, int index, int columnX, int dropX, int mouseX, bool mouseOnColumnMargin, int mouseRowIndex)
      {
        this.Column = column;
        this.Index = index;
        this.ColumnX = columnX;
        this.DropX = dropX;
        this.MouseX = mouseX;
        this.MouseOnColumnMargin = mouseOnColumnMargin;
        this.MouseRowIndex = mouseRowIndex;
      }
    }

    private class CellInfo
    {
      public int ColumnIndex;
      public int RowIndex;

      public CellInfo()
      {
        // -1 in both fields means no cell.
        this.RowIndex = -1;
        this.ColumnIndex = -1;
      }
    }

    public enum EditCancelMode
    {
      ///<summary>
      /// Normales Editieren durchführen
      ///</summary>
      None,

      /// <summary>
      /// Editieren nicht erlauben und Controls zum Edit nicht temporär ausblenden
      /// </summary>
      CancelAndLetEditControlVisible,

      /// <summary>
      /// Editieren nicht erlauben und Controls zum Edit temporär ausblenden
      /// </summary>
      CancelAndHideEditControl
    }

    /// <summary>
    /// Data panel layout. Rectangle is what ReadOnly invalidates.
    /// </summary>
    private class DataPanelInfo
    {
      public Rectangle Rectangle;
      public bool HorizontalScrollBarRequired = false;
      public bool VerticalScrollBarRequired = false;

      public DataPanelInfo() { }
    }

    public class BeforeUpdateEventArgs : EditEventArgs
    {
      public EditCancelMode EditCancelMode;

      internal BeforeUpdateEventArgs(object newValue) : base(newValue)
      {
        // Starts at None, so handlers that leave it alone allow the edit.
        this.EditCancelMode = EditCancelMode.None;
      }
    }

    public class EditEventArgs : EventArgs
    {
      public object Value;

      internal EditEventArgs(object value)
      {
        this.Value = value;
      }
    }

    public class AfterEditEventArgs : EditEventArgs
    {
      public readonly bool EditControlIsClosed;

      internal AfterEditEventArgs(object value, bool editControlIsClosed) : base(value)
      {
        this.EditControlIsClosed = editControlIsClosed;
      }
    }

    public class SelectionChangedEventArgs : EventArgs
    {
      public List<DataRow> SelectedRows;

      internal SelectionChangedEventArgs(List<DataRow> rows)
      {
        // Stores the caller's list instance without copying it.
        this.SelectedRows = rows;
      }
    }

    public class CheckBoxColumnValueChangedEventArgs : EventArgs
    {
      public DataListCheckBoxColumn CheckBoxColumn;
      public DataRow Row;
      public bool Value;

      internal CheckBoxColumnValueChangedEventArgs(DataRow row, DataListCheckBoxColumn checkBoxColumn, bool value)
      {
        this.Row = row;
        this.CheckBoxColumn = checkBoxColumn;
        this.Value = value;
      }
    }

    public class UserInputEventArgs : EventArgs
    {
      public DataListColumn Column;
      public object NewValue;
      public DataRow Row;
      /// <summary>
      /// Defaults to true, so input is saved unless a handler clears it.
      /// </summary>
      public bool Save = true;

      internal UserInputEventArgs(DataRow row, DataListColumn column, object newValue)
      {
        this.Row = row;
        this.Column = column;
        this.NewValue = newValue;
      }
    }

    public class ClickEventArgs : EventArgs
    {
      public DataListColumn Column;
      public DataRow DataRow;
      public int DataRowIndex;

      public bool ClickedOnColumMargin = false;
      public bool ClickedOnHeader = false;
      public bool Handled = false;

      internal ClickEventArgs() { }
    }

    public class DoubleClickEventArgs : ClickEventArgs
    {
      internal DoubleClickEventArgs() { }
    }

    /// <summary>
    /// Extends the standard mouse args with the data list's hit-test details. Within this class it
    /// hides the System.Windows.Forms type of the same name.
    /// </summary>
    public class MouseEventArgs : System.Windows.Forms.MouseEventArgs
    {
      public DataListColumn Column;
      public DataRow DataRow;
      public int DataRowIndex;
      public bool Handled = false;
      public bool ClickedOnHeader = false;
      public bool ClickedOnColumMargin = false;

      internal MouseEventArgs(MouseButtons buttons, int clicks, int x, int y, int delta)
        : base(buttons, clicks, x, y, delta)
      {
      }
    }

    public class MouseHoversOnCellEventArgs : EventArgs
    {
      public DataListColumn Column;
      public DataRow DataRow;
      public int DataRowIndex;
      public bool ClickedOnColumMargin = false;
      public bool ClickedOnHeader = false;

      internal MouseHoversOnCellEventArgs(DataListColumn column, DataRow dataRow, int dataRowIndex, bool clickedOnHeader, bool clickedOnColumMargin)
      {
        this.Column = column;
        this.DataRow = dataRow;
        this.DataRowIndex = dataRowIndex;
        this.ClickedOnHeader = clickedOnHeader;
        this.ClickedOnColumMargin = clickedOnColumMargin;
      }
    }

    public delegate void BeforeUpdateEventHandler(object sender, BeforeUpdateEventArgs e);
    public delegate void AfterEditEventHandler(object sender, AfterEditEventArgs e);
    public delegate void EditEventHandler(object sender, EditEventArgs e);
    public delegate void SelectionChangedHandler(object sender, SelectionChangedEventArgs e);
    public delegate void CheckBoxColumnValueChangedEventHandler(object sender, CheckBoxColumnValueChangedEventArgs e);
    public delegate void UserInputEventHandler(object sender, UserInputEventArgs e);
    public delegate void ClickEventHandler(object sender, ClickEventArgs e);
    public delegate void DoubleClickEventHandler(object sender, DoubleClickEventArgs e);
    public delegate void MouseEventHandler(object sender, MouseEventArgs e);
    public delegate void MouseHoversOnCellEventHandler(object sender, MouseHoversOnCellEventArgs e);

    #endregion
  }
}
