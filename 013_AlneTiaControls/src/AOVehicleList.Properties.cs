#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Design;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;

using AlneTia.Common;
using AlneTia.Data;
using AlneTia.Utils;
using AlneTia.Controls.Exceptions;
using AlneTia.Mail;
using AlneTia;
#endregion

namespace AlneTia.Controls
  {
  /// <summary>
  /// Def.: AONetList mit erweiterten Funktionalitäten
  /// </summary>
  public partial class AOVehicleList : Control, IAOControl, IExtendedInputControl, ITabTrapable, ICultureChange
  {
    #region Events

    public event SelectionChangedHandler SelectionChanged;
    public event CancelEventHandler SelectionChanging;
    public event EventHandler Filtered;
    public event EventHandler UserChangedColumnVisibility;
    public event EventHandler UserChangedColumnFilterInclusion;

    #endregion

    #region Properties

    /// <summary>
    /// Definiert den Faktor der Größe des Sortier-Icons in der Überschrifts-Zeile im Verhältnis zu der Höhe dieser Zeile
    /// </summary>
    [Description("Definiert den Faktor der Größe des Sortier-Icons in der Überschrifts-Zeile im Verhältnis zu der Höhe dieser Zeile")]
    [DefaultValue(.6)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public float SortIconHeightFactor { get; set; }
    /// <summary>
    /// Dieser Eigenschaft wird ein AlneTia.Data.AODataTable-Objekt zugewiesen, das die Daten verwaltet, die in der Liste angezeigt werden sollen
    /// </summary>
    [Description("Dieser Eigenschaft wird ein AlneTia.Data.AODataTable-Objekt zugewiesen, das die Daten verwaltet, die in der Liste angezeigt werden sollen")]
    [DefaultValue(null)]
    [Browsable(false)]
    public AODataTable DataTable
    {
      // Assigning a table first clears the selection (which may raise SelectionChanged). It then
      // checks that every configured column's DataField exists in the table and throws one
      // exception that lists all the missing fields. dataTable is already replaced at that point,
      // so a failed assignment leaves the new table set but without a view.
      set
      {
        if (dataTable != null)
        {
          dataTable.Cleared -= dataTable_Cleared;
          dataTable.RowDeleted -= dataTable_RowDeleted;
          dataTable.RowDeleting -= dataTable_RowDeleting;
          dataTable.RowChanged -= dataTable_RowChanged;
          dataTable.RowAdded -= new DataRowEventHandler(dataTable_RowAdded);
        }

        dataTable = value;

        ResetStatus();

        if (dataTable != null)
        {
          // contains the names of not existing columns
          string notExistingColumns = null;

          //Check the defined columns with the tablecolumns
          for (int i = 0; i < Columns.Count; i++)
          {
            bool found = false;

            for (int j = 0; j < dataTable.Columns.Count; j++)
            {
              if (Columns[i].DataField == dataTable.Columns[j].ColumnName)
              {
                found = true;
                break;
              }
            }

            if (!found)
            {
              // add the name of the not existing column
              if (notExistingColumns != null)
              {
                notExistingColumns += ", ";
              }
              notExistingColumns += Columns[i].DataField;
            }
          }

          // throw exception if any column is not found
          if (notExistingColumns != null)
          {
            // The column names in the message are comma-separated in the order of Columns.
            throw new AOException(
              Globals.ResourceHandler.GetString("exception_NotAllColumnsFoundInDataTable", new object[] { GetType().Name, Name, notExistingColumns }));
          }

          RenewDataView();

          // if requested, associate the events with the internal methods
          if (this.handleDataTableChangedEvents)
          {
            dataTable.Cleared += dataTable_Cleared;
            dataTable.RowDeleted += dataTable_RowDeleted;
            dataTable.RowDeleting += dataTable_RowDeleting;
            dataTable.RowChanged += dataTable_RowChanged;
            dataTable.RowAdded += new DataRowEventHandler(dataTable_RowAdded);
          }

          // This resets the selection state a second time, after RenewDataView, so the new view
          // starts with nothing selected.
          lastSelectedRowIndex = -1;
          selectedColumnIndex = -1;

          selectedIndices.Clear();
          SelectedRows.Clear();

          currentShiftCursorDirection = VerticalDirection.None;
          userSelectedWithControlCursor = false;

          UpdateRecordStatesCountInternal(true);
        }
        else
        {
          // With no table, dataView becomes null. Methods that index into dataView must not be
          // called until a table is set again.
          dataView = null;
          this.Refresh();
        }
      }
      get { return dataTable; }
    }

    /// <summary>
    /// Gets the <see cref="T:System.Data.DataView"/> of the control.
    /// </summary>
    /// <value>
    /// The <see cref="T:System.Data.DataView"/> of the control, or null if the DataTable is not set.
    /// </value>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public DataView DataView
    {
      get { return dataView; }
    }

    /// <summary>
    /// Verwaltet die Legende der Liste
    /// </summary>
    [Description("Verwaltet die Legende der Liste")]
    [Browsable(true)]
    public VehicleLegend Legend { get; internal set; }

    /// <summary>
    /// Gibt an, wie viele Textzeilen in einer Datenzeile ausgegeben werden.
    /// </summary>
    [Description("Gibt an, wie viele Textzeilen in einer Datenzeile ausgegeben werden.")]
    [Category("Behavior")]
    [DefaultValue(0)]
    [RefreshProperties(RefreshProperties.All)]
    public int TextRowsPerDataRow
    {
      get { return textRowsPerDataRow; }
      // 0 means individual row heights; any positive value fixes the row height to that many text
      // lines and turns individual heights off. Negative values throw.
      set
      {
        if (value != textRowsPerDataRow)
        {
          if (value >= 0)
          {
            textRowsPerDataRow = value;

            if (value == 0)
            {
              allowIndividualRowHeights = true;
            }
            else
            {
              allowIndividualRowHeights = false;
            }

            InitializeControl(false);
            Invalidate();
          }
          else
          {
            throw new ArgumentOutOfRangeException("TextRowsPerDataRow", "TextRowsPerDataRow must be a value greater than -1");
          }
        }
      }
    }

    /// <summary>
    /// Gibt an, ob das Sortieren erlaubt ist
    /// </summary>
    [Description("Gibt an, ob das Sortieren erlaubt ist")]
    [Category("Behavior")]
    [DefaultValue(true)]
    public bool AllowSorting
    {
      get { return allowSorting; }
      set
      {
        if (allowSorting != value)
        {
          allowSorting = value;

          // if sorting is disabled then the current sorting is annulled
          if (!value)
          {
            currentSortColumn = null;
          }
        }
      }
    }

    /// <summary>
    /// Gibt an, ob das Verschieben von Spalten erlaubt ist
    /// </summary>
    [Description("Gibt an, ob das Verschieben von Spalten erlaubt ist")]
    [Category("Behavior")]
    [DefaultValue(true)]
    public bool AllowColumnMoving { get; set; }

    /// <summary>
    /// Gibt an, ob die Zeilen in einer individuellen Höhe ausgegeben werden (oder in der über TextRowsPerDataRow definierten Höhe)
    /// </summary>
    [Description("Gibt an, ob die Zeilen in einer individuellen Höhe ausgegeben werden (oder in der über TextRowsPerDataRow definierten Höhe)")]
    [Category("Behavior")]
    [DefaultValue(true)]
    [RefreshProperties(RefreshProperties.All)]
    public bool AllowIndividualRowHeights
    {
      get { return allowIndividualRowHeights; }
      // Keeps this flag consistent with TextRowsPerDataRow: turning it on sets the line count to
      // 0, and turning it off ensures at least one line per row.
      set
      {
        if (allowIndividualRowHeights != value)
        {
          allowIndividualRowHeights = value;

          if (value)
          {
            // set TextRowsPerDataRow to 0 (disable)
            textRowsPerDataRow = 0;
          }
          else
          {
            // if AllowIndividualRowHeights is disabled then we ensure that 1 row per record is used
            if (textRowsPerDataRow == 0)
            {
              textRowsPerDataRow = 1;
            }
          }

          // Unlike the TextRowsPerDataRow setter, this only recalculates dimensions and does not
          // re-initialize the control.
          CalcDimensions();
          Invalidate();
        }
      }
    }

    /// <summary>
    /// Gibt die Mindesthöhe der Zeilen an. Ein Wert von 0 steht dafür, dass diese Eigenschaft nicht berücksichtigt wird.
    /// </summary>
    [Description("Gibt die Mindesthöhe der Zeilen an. Ein Wert von 0 steht dafür, dass diese Eigenschaft nicht berücksichtigt wird.")]
    [DefaultValue(0)]
    [Category("Behavior")]
    public int MinRowHeight
    {
      get { return minRowHeight; }
      set
      {
        if (minRowHeight != value)
        {
          minRowHeight = value;
          InitializeControl(false);
          Invalidate();
        }
      }
    }

    /// <summary>
    /// Gibt an, ob die Mindesthöhe der Zeilen automatisch an der Höhe der Statusicons der Legende ausgerichtet wird. Wird nur dann berücksichtigt wenn TextRowsPerDataRow größer 0 ist. 
    /// </summary>
    [Description("Gibt an, ob die Mindesthöhe der Zeilen automatisch an der Höhe der Statusicons der Legende ausgerichtet wird. Wird nur dann berücksichtigt wenn TextRowsPerDataRow größer 0 ist.")]
    [DefaultValue(true)]
    [Category("Behavior")]
    public bool AdjustMinRowHeightOnStatusIcons { get; set; }

    /// <summary>
    /// Bestimmt, ob die Texte der Datenzeilen in den einzelnen Spalten umbrochen werden wenn der rechte Rand der Spalte erreicht wird
    /// </summary>
    [Description("Bestimmt, ob die Texte der Datenzeilen in den einzelnen Spalten umbrochen werden wenn der rechte Rand der Spalte erreicht wird")]
    [DefaultValue(true)]
    [Category("Behavior")]
    public bool DataWordWrap
    {
      get { return dataWordWrap; }
      set
      {
        if (dataWordWrap != value)
        {
          dataWordWrap = value;

          InitializeControl(false);
          Invalidate();
        }
      }
    }

    /// <summary>
    /// Bestimmt, ob die Texte der Überschriftszeile in den einzelnen Spalten umbrochen werden wenn der rechte Rand der Spalte erreicht wird
    /// </summary>
    [Description("Bestimmt, ob die Texte der Überschriftszeile in den einzelnen Spalten umbrochen werden wenn der rechte Rand der Spalte erreicht wird")]
    [DefaultValue(false)]
    [Category("Behavior")]
    public bool HeaderWordWrap
    {
      get { return headerWordWrap; }
      set
      {
        if (headerWordWrap != value)
        {
          headerWordWrap = value;

          InitializeControl(false);
          Invalidate();
        }
      }
    }

    /// <summary>
    /// Definiert, ob der Datenbereich spalten- oder pixelweise gescrollt wird
    /// </summary>
    [Description("Definiert, ob der Datenbereich spalten- oder pixelweise gescrollt wird")]
    [Browsable(true)]
    [DefaultValue(true)]
    public bool ScrollByColumns
    {
      get { return scrollByColumns; }
      set
      {
        if (scrollByColumns != value)
        {
          scrollByColumns = value;
          InitDataHScrollBar();

          // The scroll position is reset because column units and pixel units are not
          // interchangeable.
          hsbData.Value = 0;
          Invalidate(dataRectangle);
        }
      }
    }

    /// <summary>
    /// Gibt die Ausrichtung der Überschriften an
    /// </summary>
    [Description("Gibt die Ausrichtung der Überschriften an")]
    [DefaultValue(typeof(HeadingAlignment), "Data")]
    [Browsable(true)]
    public HeadingAlignment HeadingAlignment { get; set; }

    /// <summary>
    /// Bestimmt den Index des Elements, das im Panel an der obersten Position gezeichnet wird
    /// </summary>
    [Description("Bestimmt den Index des Elements, das im Panel an der obersten Position gezeichnet wird")]
    [Browsable(false)]
    public int TopIndex
    {
      get { return topIndex; }
      set { SetTopIndex(value, true); }
    }

    /// <summary>
    /// Bestimmt den Index des aktuell selektierten Elements
    /// </summary>
    [Description("Bestimmt den Index des aktuell selektierten Elements")]
    [Browsable(false)]
    public int SelectedIndex
    {
      // Returns -1 both when nothing is selected and when several rows are selected.
      get
      {
        return (selectedIndices.Count == 1 ? Convert.ToInt32(selectedIndices[0]) : -1);
      }
      // Accepts -1 (clear selection) up to dataView.Count - 1; anything else throws. Without a
      // table only -1 is allowed. SelectionChanging can cancel the change. A row that is disabled
      // by a filter is silently ignored: nothing changes and no event is raised.
      set
      {
        if (dataTable == null)
        {
          if (value != -1)
          {
            throw new DataTableNotSetException(Globals.ResourceHandler.GetString("exception_dataTable_notSet_SelectedIndex"));
          }
          else
          {
            // raise an event that the selection's changed to -1
            // only if the selected index is not already -1
            if (SelectedRows.Count > 0)
            {
              CancelEventArgs args = new CancelEventArgs(false);
              OnSelectionChanging(args);
              if (args.Cancel)
              {
                return;
              }
            }
            ResetStatus();
          }
        }
        else
        {
          if (value >= -1 && value <= dataView.Count - 1)
          {
            // process setter only if member is not disabled by a filter
            if (IsRowEnabled(value))
            {
              CancelEventArgs args = new CancelEventArgs(false);
              OnSelectionChanging(args);
              if (args.Cancel)
              {
                return;
              }

              userSelectedWithControlCursor = false;
              currentShiftCursorDirection = VerticalDirection.None;

              SelectedRows.Clear();
              selectedIndices.Clear();

              if (value > -1)
              {
                SelectedRows.Add(dataView[value].Row);
                selectedIndices.Add(value);
              }

              // Becomes the anchor for later Shift and Control range selection.
              lastSelectedRowIndex = value;

              EnsureVisible(value, false, false);

              //Fire Event
              SelectionChangedEventArgs ea = new SelectionChangedEventArgs(SelectedRows);
              OnSelectionChanged(ea);

              this.Invalidate(dataRectangle);
            }
          }
          else
          {
            throw new ListIndexException(Globals.ResourceHandler.GetString("exception_SelectedIndex", new object[] { dataView.Count - 1 }));
          }
        }
      }
    }

    /// <summary>
    /// Bestimmt, ob eine Mehrfachselektion (über STRG+Maustaste und SHIFT+Maustaste) möglich ist.
    /// </summary>
    [Description("Bestimmt, ob eine Mehrfachselektion (über STRG+Maustaste und SHIFT+Maustaste) möglich ist.")]
    [DefaultValue(true)]
    [Category("Behavior")]
    public bool MultiSelect
    {
      get { return multiSelect; }
      set
      {
        multiSelect = value;

        // refresh only if MultiSelect is on (multiple items look different than one)
        if (value)
        {
          this.Invalidate();
        }

        // Any multi-selection is discarded regardless of the new value, without raising
        // SelectionChanged.
        if (selectedIndices.Count > 1)
        {
          selectedIndices.Clear();

          SelectedRows.Clear();
          this.Invalidate();
        }
      }
    }

    /// <summary>
    /// Gibt die aktuell selektierten Zeilen wieder
    /// </summary>
    [Browsable(false)]
    public List<DataRow> SelectedRows{ get; private set;}

    /// <summary>
    /// Definiert, ob bei einer Größenveränderung einer Spalte diese bei jeder Mausbewegung direkt verändert wird
    /// </summary>
    [Description("Definiert, ob bei einer Größenveränderung einer Spalte diese bei jeder Mausbewegung direkt verändert wird")]
    [DefaultValue(true)]
    [Browsable(true)]
    public bool DirectColumnResize { get; set; }

    /// <summary>
    /// Gibt die Ausrichtung der Liste an (Legende unter oder rechts neben der Liste)
    /// </summary>
    [Description("Gibt die Ausrichtung der Liste an (Legende unter oder rechts neben der Liste)")]
    [DefaultValue(typeof(VehicleListAlignment), "Vertical")]
    public VehicleListAlignment Alignment
    {
      get { return alignment; }
      set
      {
        if (value != alignment)
        {
          alignment = value;
          // Legend must already be set, otherwise this throws.
          Legend.CalculateDimensions(true);
        }
      }
    }

    /// <summary>
    /// Gibt an, ob der Inhalt des Steuerelements bei Änderungen im DataTable-Objekt automatisch neu definiert wird. Default ist true.
    /// </summary>
    [Description("Gibt an, ob der Inhalt des Steuerelements bei Änderungen im DataTable-Objekt automatisch neu definiert wird. Default ist true.")]
    [Browsable(false)]
    [DefaultValue(true)]
    public bool RefreshOnDataTableChanges { get; set; }

    /// <summary>
    /// Gibt die aktuelle Spalte an
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    [DefaultValue(null)]
    public VehicleListColumn CurrentColumn
    {
      get
      {
        if (currentActionColumnInfo != null)
          return currentActionColumnInfo.Column;
        else
          return null;
      }
    }

    /// <summary>
    /// Gibt an, ob die aktuelle Spalte durch einen Rahmen kenntlich gemacht werden soll
    /// </summary>
    [Description("Gibt an, ob die aktuelle Spalte durch einen Rahmen kenntlich gemacht werden soll")]
    [DefaultValue(false)]
    [Category("Behavior")]
    public bool ShowCurrentColumn { get; set; }

    /// <summary>
    /// Gibt an, ob in der Legende unten eine TextBox angezeigt wird, über die der Benutzer die Daten nach seinen Vorgaben filtern kann, und wie die TextBox auf Benutzereingaben reagiert
    /// </summary>
    [Description("Gibt an, ob in der Legende unten eine TextBox angezeigt wird, über die der Benutzer die Daten nach seinen Vorgaben filtern kann, und wie die TextBox auf Benutzereingaben reagiert")]
    [DefaultValue(typeof(UserFilterMode), "FilterOnChangeInside")]
    [Category("Behavior")]
    public UserFilterMode UserFilterMode
    {
      get { return userFilterMode; }
      set
      {
        // Turning the filter off also clears the current filter text and reapplies the filters, so
        // rows that were hidden by the user filter reappear.
        if (userFilterMode != value)
        {
          userFilterMode = value;

          txtFilter.Visible = (value != UserFilterMode.FilterDisabled);
          lblFilter.Visible = (value != UserFilterMode.FilterDisabled);

          // refresh the control because the total parameters in the legend have changed 
          InitializeControl(true);

          // disable filter when UserFilterMode.FilterDisabled is set
          if (value == UserFilterMode.FilterDisabled)
          {
            currentUserFilter = null;
            txtFilter.Text = null;
            SetFilters();
          }

          Invalidate();
        }
      }
    }

    /// <summary>
    /// Gibt an, um wie viele Zeilen die Liste verschoben wird wenn das Mausrad betätigt wird
    /// </summary>
    [Description("Gibt an, um wie viele Zeilen die Liste verschoben wird wenn das Mausrad betätigt wird")]
    [DefaultValue(3)]
    public int MouseWheelOffset{ get;set;}

    /// <summary>
    /// Gibt das Intervall des Timers an, der gestartet wird wenn der Anwender eine Spalte über den linken bzw. rechten Rand zieht
    /// </summary>
    [Description("Gibt das Intervall des Timers an, der gestartet wird wenn der Anwender eine Spalte über den linken bzw. rechten Rand zieht")]
    [DefaultValue(300)]
    public int ColumnMoveTimerIntervall
    {
      get { return columnMoveTimer.Interval; }
      set { columnMoveTimer.Interval = value; }
    }

    /// <summary>
    /// Gibt an, ob beim Fokuserhalt der erste Eintrag selektiert werden soll wenn noch kein Eintrag selektiert ist 
    /// </summary>
    [Description("Gibt an, ob beim Fokuserhalt der erste Eintrag selektiert werden soll wenn noch kein Eintrag selektiert ist")]
    [DefaultValue(true)]
    public bool SelectFirstItemOnFocus { get; set; }

    /// <summary>
    /// Bestimmt, ob der Anwender auch mit der rechten Maustaste selektieren kann (allerdings ohne STRG und SHIFT) 
    /// </summary>
    [Description("Bestimmt, ob der Anwender auch mit der rechten Maustaste selektieren kann (allerdings ohne STRG und SHIFT)")]
    [DefaultValue(true)]
    public bool AllowSelectionWithRightMouseButton { get; set; }

    /// <summary>
    /// Suffix, das an den Namen des Steuerelements angehängt wird, um den Knoten der Einstellungen zu benennen
    /// </summary>
    public string SettingsSuffix { get; set; }

    #endregion

    #region Private Methods

    /// <summary>
    /// Setzt die Properties für den Zustand der einzelnen Selektion der Workbasketliste zurück
    /// </summary>
    private void ResetStatus()
    {
      // Captured before clearing, because SelectedIndex reads selectedIndices. A multi-selection
      // counts as -1 here, so clearing it raises no SelectionChanged.
      bool selectionChanged = (SelectedIndex != -1);

      lastSelectedRowIndex = -1;

      userSelectedWithControlCursor = false;
      currentShiftCursorDirection = VerticalDirection.None;

      SelectedRows.Clear();
      selectedIndices.Clear();

      SelectionChangedEventArgs ea = new SelectionChangedEventArgs(SelectedRows);

      if (selectionChanged)
        OnSelectionChanged(ea);
    }

    /// <summary>
    /// Ermittelt die aktuelle Zielspalte für das Drop-Event anhand der aktuellen Mausposition.
    /// </summary>
    private ColumnInfo GetCurrentDropColumn()
    {
      ColumnInfo newColumn = null;
      if (GetRequestedColumn(currentActionColumnInfo.CurrentMouseX, dataRectangle.Y + 10, out newColumn, 0))
      {
        if (newColumn.Index == currentActionColumnInfo.Index)
        {
          return currentActionColumnInfo;
        }
        else
        {
          return newColumn;
        }
      }
      else
      {
        return null;
      }
    }

    /// <summary>
    /// Prüft nach, ob die Selektion zusammenhängend ist (also die Datensätze geordnet sind und keine falschen Blanks (aus nicht vorhandener Filterung heraus) enthalten sind)
    /// </summary>
    private bool IsSelectionCoherent(out int[] sortedSelection)
    {
      sortedSelection = null;

      if (selectedIndices.Count > 1)
      {
        sortedSelection = new int[selectedIndices.Count];
        selectedIndices.CopyTo(sortedSelection);
        Array.Sort<int>(sortedSelection);

        int lastIndex = sortedSelection[0];
        int lastCoherentIndex = -1;

        for (int i = lastIndex; i < dataView.Count; i++)
        {
          if (IsRowEnabled(i))
          {
            lastCoherentIndex++;
            // Every selected index has been matched, so the rows after it don't matter.
            if (lastCoherentIndex > sortedSelection.Length - 1)
            {
              return true;
            }

            int currentIndexFromList = sortedSelection[lastCoherentIndex];
            if (currentIndexFromList != i)
            {
              return false;
            }
          }
        }
      }

      return true;
    }

    /// <summary>
    /// Gibt die Anzahl der Einträge, die im Panel zur Zeit angezeigt werden können, zurück
    /// </summary>
    private int GetCurrentVisibleRowsCount(Graphics g)
    {
      int count = 0;
      int rowHeight = commandIconMargin + headingRowHeight + rowMargin;

      for (int i = topIndex; i < dataView.Count; i++)
      {
        int maxTextRows;
        GetRowHeightAndTextRowsForAllVisibleColumns(g, i, out maxTextRows);

        // maxTextRows holds a height in pixels (see GetRowHeightAndTextRowsForAllVisibleColumns).
        rowHeight += maxTextRows + rowMargin;
        if (rowHeight <= commandIconMargin + dataHeight)
        {
          count++;
        }
        else
        {
          break;
        }
      }

      return count;
    }

    /// <summary>
    /// Computes the heading height from the tallest visible heading as a side effect, and returns
    /// the wrapped lines of each visible heading in order.
    /// </summary>
    private ArrayList GetHeadingColumnTextRows(Graphics g, Font headingFont)
    {
      int lineHeight = headingFont.Height;
      ArrayList headerRowStringLists = new ArrayList();

      headingRowHeight = 0;
      for (int i = 0; i < Columns.Count; i++)
      {
        VehicleListColumn col = Columns[i];
        StringCollection stringList = null;

        if (col.Visible)
        {
          // Measured with the headingFont field, while the line height comes from the headingFont
          // parameter; the two may differ.
          stringList = GetColumnTextList(g, col.Heading, this.headingFont, col, headerWordWrap, false);

          int totalRowHeight = stringList.Count * lineHeight + (rowPadding * 2);
          headingRowHeight = Math.Max(headingRowHeight, totalRowHeight);
          headerRowStringLists.Add(stringList);
        }
      }

      // rowPadding is added twice overall: once per heading cell and once more here for the whole
      // heading row.
      headingRowHeight = headingRowHeight + (rowPadding * 2);

      return headerRowStringLists;
    }

    /// <summary>
    /// Rebuilds rowYPositions and rowHeights from startIndex downward and stops after the first row
    /// that starts below the visible area. That row is still recorded, so the lists have one extra,
    /// partially visible entry.
    /// </summary>
    private ArrayList GetDataRowsColumnTextRows(Graphics g, Font dataFont, int startIndex)
    {
      int lineHeight = dataFont.Height;
      rowYPositions = new List<int>();
      rowHeights = new List<int>();

      // This variable holds the bottom y of the data area (excluding the horizontal scroll bar),
      // not a row height.
      int rowHeight = dataRectangle.Y + dataRectangle.Height + commandIconMargin - (hsbData.Visible ? hsbData.Height : 0);
      ArrayList dataRowsStringLists = new ArrayList();

      //the rowY where the rows starts is set to the bottom of the header row.
      int rowY = commandIconMargin + headingRowHeight + rowMargin;

      // Falls linienweise formatiert wird und die Höhe der Statusicons berücksichtigt werden soll, ermitteln wir deren Höhe hier und
      // stellen sicher, dass die Höhe der Mindesthöhe der Zeilen entspricht
      int statusIconsMinHeight = 0;
      // Status icons only set a minimum height in fixed-line mode; with individual heights each
      // row is as tall as its content.
      if (textRowsPerDataRow > 0 && AdjustMinRowHeightOnStatusIcons)
      {
        for (int i = 0; i < Legend.RecordStates.Count; i++)
        {
          if (Legend.RecordStates[i].Icon != null)
          {
            statusIconsMinHeight = Math.Max(statusIconsMinHeight, Legend.RecordStates[i].Icon.Height + (2 * rowPadding));
          }
        }
      }

      for (int i = startIndex; i <= dataView.Count - 1; i++)
      {
        int maxTextRows = 0;
        dataRowsStringLists.Add(GetRowHeightAndTextRowsForAllVisibleColumns(g, i, out maxTextRows));

        // MinRowHeight is treated as a content height, so padding is added. Example: MinRowHeight
        // 20 with rowPadding 2 gives at least 24.
        if (minRowHeight > 0)
          maxTextRows = Math.Max(maxTextRows, minRowHeight + (2 * rowPadding));

        if (statusIconsMinHeight > 0)
          maxTextRows = Math.Max(maxTextRows, statusIconsMinHeight);

        rowHeights.Add(maxTextRows);
        rowYPositions.Add(rowY);

        if (rowY > rowHeight)
        {
          break;
        }
        else
        {
          rowY = rowY + maxTextRows + rowMargin;
        }
      }

      return dataRowsStringLists;

    }

    /// <summary>
    /// Ermittelt die Anzahl der Zeilen, die im Workbasket-Panel dargestellt werden können
    /// </summary>
    private int GetVisibleRowsCount(Graphics g, Font dataFont, bool userIsScrollingDown)
    {
      int startIndex = 0;

      if (dataView != null)
      {
        // Scrolling down counts from the first row and scrolling up from the last row, so the
        // result is the number of rows that fit on the first or last page.
        startIndex = (userIsScrollingDown ? 0 : Convert.ToInt32(dataView.Count) - 1);
      }

      return GetVisibleRowsCount(g, dataFont, userIsScrollingDown, startIndex);
    }

    /// <summary>
    /// Ermittelt die Anzahl der Zeilen, die im Workbasket-Panel dargestellt werden können
    /// </summary>
    /// <param name="g">Mit diesem Objekt wird die Höhe des Textes in der Zeile ermittelt</param>
    /// <param name="dataFont">Mit dieser Schriftart wird gezeichnet (diesrt Objekt wird für MeasureString benötigt)</param>
    /// <param name="userIsScrollingDown">wird vertikal nach unten oder oben gescrollt?</param>
    /// <param name="startIndex">ab diesem Index wird die Anzudeutende Anzahl ermittelt</param>
    /// <returns>Die ermittelte Anzahl an Zeilen</returns>
    private int GetVisibleRowsCount(Graphics g, Font dataFont, bool userIsScrollingDown, int startIndex)
    {
      if (this.dataView == null)
        return 0;

      // Available height in pixels below the heading; the loop stops at the first row that no
      // longer fits completely.
      int maxRowHeight = this.dataHeight - this.headingRowHeight - this.rowMargin;
      int lineHeight = dataFont.Height;
      int rowYPosition = 0;
      int visibleRowsCount = 0;
      int i = startIndex;

      while (true)
      {
        int maxRowsPerCell = 0;
        this.GetRowHeightAndTextRowsForAllVisibleColumns(g, i, out maxRowsPerCell);
        rowYPosition += maxRowsPerCell + this.rowMargin;
        if (rowYPosition > maxRowHeight)
        {
          return visibleRowsCount;
        }

        visibleRowsCount++;

        if (userIsScrollingDown)
        {
          i++;
          // Stops at the end of the view in either direction, so the count never exceeds
          // dataView.Count.
          if (i == dataView.Count)
          {
            break;
          }
        }
        else
        {
          i--;
          if (i < 0)
          {
            break;
          }
        }
      }

      return visibleRowsCount;
    }

    /// <summary>
    /// Ermittelt anhand des übergebenen Index im VehicleList-Panel die Textzeilen aller anzuzeigenden Spalten und
    /// die benötigte Panelzeilenhöhe
    /// </summary>
    /// <param name="g">Das aktuelle Graphics-Objekt (für Measurements)</param>
    /// <param name="rowIndex">Stelle die Ermittlung vorzunehmen</param>
    /// <param name="requiredRowHeight">hier wird die Höhe der benötigten Datenbankzeilen zurückgegeben</param>
    private ArrayList GetRowHeightAndTextRowsForAllVisibleColumns(Graphics g, int rowIndex, out int requiredRowHeight)
    {
      ArrayList returnCellTextLists = new ArrayList();

      requiredRowHeight = 0;
      int requiredImageHeight = 0;

      if (rowIndex > -1)
      {
        // The line height is taken from base.Font even for bold columns, so bold text is measured
        // with boldDataFont but stacked at the normal font height.
        int lineHeight = base.Font.Height;

        for (int mi = 0; mi < Columns.Count; mi++)
        {
          VehicleListColumn col = Columns[mi];
          if (col.Visible)
          {
            switch (Columns[mi].Type)
            {
              case VehicleListColumnType.Image:
                // Any failure while reading or decoding an image (invalid bytes, a missing column)
                // is swallowed, and the cell then contributes no image height.
                try
                {
                  Image img = null;
                  object value = dataView[rowIndex][Columns[mi].DataField];

                  if (!Convert.IsDBNull(value))
                  {
                    bool createdLocally = false;

                    DataColumn tableColumn = dataTable.Columns[Columns[mi].DataField];

                    // Search for images in the internal ImageList
                    if (tableColumn.DataType != typeof(Byte[]))
                    {
                      if (Columns[mi].ImageList != null)
                      {
                        int index = 0;
                        try
                        {
                          // Values that can't be converted fall back to index 0, which shows the
                          // first image of the list.
                          index = Convert.ToInt32(value);
                        }
                        catch { }

                        if (index >= 0 && index < Columns[mi].ImageList.Images.Count)
                        {
                          img = Columns[mi].ImageList.Images[index];
                        }
                      }
                    }
                    else
                    {
                      Byte[] bin = (Byte[])dataView[rowIndex][Columns[mi].DataField];

                      // The stream is not disposed here. Image.FromStream needs the stream to stay
                      // alive for as long as the image is used, and the image is disposed a few
                      // lines below.
                      MemoryStream memStream = new MemoryStream(bin);
                      img = Image.FromStream(memStream);

                      createdLocally = true;
                    }

                    if (img != null)
                    {
                      int positionWidth = Columns[mi].Width - (2 * textPadding);
                      if (img.Width <= positionWidth)
                      {
                        requiredImageHeight = Math.Max(requiredImageHeight, img.Height);
                      }
                      else
                      {
                        // Images wider than the column are scaled down proportionally. Example: a
                        // 200x100 image in a column with a position width of 100 gets a height of
                        // 50.
                        float fact = (float)positionWidth / (float)img.Width;
                        requiredImageHeight = Math.Max(requiredImageHeight, (int)(img.Height * fact));
                      }

                      // Only images decoded from byte arrays are disposed; images from the
                      // ImageList belong to that list.
                      if (createdLocally)
                        img.Dispose();
                    }
                  }
                }
                catch
                {
                }

                returnCellTextLists.Add(new StringCollection());
                break;
              case VehicleListColumnType.Status:
                try
                {
                  int statusIndex = Convert.ToInt32(dataView[rowIndex][Columns[mi].DataField]);

                  // Adjust for the "common" legend entry
                  int statusIndexWithCommons = statusIndex;
                  if (Legend.RecordStates[0].IsStatusForAllItems)
                  {
                    statusIndexWithCommons++;
                  }

                  if (Legend.RecordStates[statusIndexWithCommons].Icon != null)
                  {
                    Image img = Legend.RecordStates[statusIndexWithCommons].Icon;

                    int positionWidth = Columns[mi].Width - (2 * textPadding);
                    if (img.Width <= positionWidth)
                    {
                      requiredImageHeight = Math.Max(requiredImageHeight, img.Height);
                    }
                    else
                    {
                      // Same factor as for image columns above, so a 200x100 icon in a 100-wide
                      // column gives a height of 50.
                      float fact = (float)positionWidth / (float)img.Width;
                      requiredImageHeight = Math.Max(requiredImageHeight, (int)(img.Height * fact));
                    }
                  }
                }
                catch
                {
                }
                returnCellTextLists.Add(new StringCollection());
                break;
              default:
                {
                  string value;
                  object dataObj = dataView[rowIndex][col.DataField];

                  // apply format for each cell?
                  if (col.Format != null)
                  {
                    // col.Format is inserted as a composite format specifier, for example "N2"
                    // becomes "{0:N2}". A brace in Format makes string.Format throw.
                    value = string.Format("{0:" + col.Format + "}", dataObj);
                  }
                  else
                  {
                    // DBNull.ToString() returns an empty string. A null value, however, would
                    // throw here, because this branch has no try/catch.
                    value = dataObj.ToString();
                  }

                  // In single-line mode, embedded line breaks are joined with " - " so the whole
                  // text stays on one line.
                  if (col.Type == VehicleListColumnType.Text && textRowsPerDataRow == 1)
                  {
                    value = value.Replace("\r\n", " - ");
                  }

                  Font curFont;
                  if (Columns[mi].FontBold)
                    curFont = boldDataFont;
                  else
                    curFont = Font;

                  StringCollection stringList = GetColumnTextList(g, value, curFont, col, dataWordWrap, true);
                  returnCellTextLists.Add(stringList);

                  int totalRowHeight = stringList.Count * lineHeight + (2 * rowPadding);
                  if (totalRowHeight > requiredRowHeight)
                    requiredRowHeight = totalRowHeight;
                }
                break;
            }
          }
        }
      }

      // The padding is added even when there is no image, so every row gets at least 2 *
      // rowPadding.
      requiredImageHeight += 2 * rowPadding;
      requiredRowHeight = Math.Max(requiredRowHeight, requiredImageHeight);

      return returnCellTextLists;
    }

    /// <summary>
    /// Splits text into the lines drawn in one column cell: first at CRLF, then (if wordWrap) at
    /// spaces, so that each line fits the column width. With a fixed TextRowsPerDataRow and
    /// includeTextRowsPerDataRowSetting, the result is cut off or padded with nulls to exactly that
    /// many entries; for example, with TextRowsPerDataRow = 2 a single-line text yields one string
    /// and one null.
    /// </summary>
    private StringCollection GetColumnTextList(Graphics g, string text, Font font, VehicleListColumn column, bool wordWrap, bool includeTextRowsPerDataRowSetting)
    {
      StringCollection returnStringCollection = new StringCollection();

      // Measured against the full column width. The row height calculation subtracts textPadding
      // on both sides for images, but not here.
      int remainingWidth = column.Width;

      float words_width = 0;
      int lines = 0;

      if (text != null && text.Length > 0)
      {
        string[] displayLines = Regex.Split(text, "\r\n");

        for (int i = 0; i < displayLines.Length; i++)
        {
          words_width = 0;
          string textToDrawInOneLine = null;

          if (wordWrap)
          {
            string[] words = displayLines[i].Split(' ');
            for (int j = 0; j < words.Length; j++)
            {
              // A trailing blank is appended to each word, so the measured width includes the
              // space that separates it from the next word.
              text = words[j] + " ";

              // Determine the current length of the word
              float wordWidth = g.MeasureString(text, font).Width;

              // A word wider than the whole column still ends up on a line of its own, because an
              // empty line (textToDrawInOneLine == null) is not added before the word is placed.
              if (words_width + wordWidth <= remainingWidth)
              {
                textToDrawInOneLine += text;
              }
              else
              {
                if (textToDrawInOneLine != null)
                  returnStringCollection.Add(textToDrawInOneLine);
                lines++;
                // Returns as soon as the line limit is reached. The words that are left are
                // dropped without any ellipsis, and no null padding is added because the limit is
                // already met.
                if (includeTextRowsPerDataRowSetting && textRowsPerDataRow > 0 && lines == textRowsPerDataRow)
                {
                  // für die aktuellen Zeilen reicht der Platz nicht mehr aus
                  return returnStringCollection;
                }
                else
                {
                  textToDrawInOneLine = text;
                  words_width = 0;
                }
              }

              words_width += wordWidth;
            }

            if (textToDrawInOneLine != null)
            {
              returnStringCollection.Add(textToDrawInOneLine);
              lines++;
              if (includeTextRowsPerDataRowSetting && textRowsPerDataRow > 0 && lines == textRowsPerDataRow)
              {
                // für die aktuellen Zeilen reicht der Platz nicht mehr aus
                return returnStringCollection;
              }
            }
          }
          else
          {
            returnStringCollection.Add(displayLines[i]);
            lines++;
            if (includeTextRowsPerDataRowSetting && textRowsPerDataRow > 0 && lines == textRowsPerDataRow)
            {
              // für die aktuellen Zeilen reicht der Platz nicht mehr aus
              return returnStringCollection;
            }
          }
        }
      }

      // Pads with nulls so that every cell of a fixed-height row has the same number of lines; the
      // painting code can then treat each column uniformly.
      if (includeTextRowsPerDataRowSetting && textRowsPerDataRow > 0)
      {
        // auffüllen mit leeren Zeilen
        for (int i = 0; i < textRowsPerDataRow - lines; i++)
        {
          returnStringCollection.Add(null);
        }
      }

      return returnStringCollection;
    }

    /// <summary>
    /// Lädt die Einstellungen der Spalten aus dem übergebenen XML-Dokument.
    /// </summary>
    /// <param name="doc">XML-Dokument mit den Einstellungen</param>
    /// <param name="xmlFileName">Dateiname</param>
    private void LoadColumnSettings(XmlDocument doc, string xmlFileName)
    {
      try
      {
        string path = this.GetSettingsBasePath();
        XmlNode controlSettingsNode = doc.DocumentElement.SelectSingleNode(path);

        path = GetSettingsBasePath() + "/column";
        XmlNodeList columnNodes = doc.DocumentElement.SelectNodes(path);

        VehicleListColumnCollection newColumns = new VehicleListColumnCollection(this);

        if (controlSettingsNode != null && columnNodes != null)
        {
          // load visibility and width of columns from xml
          for (int i = 0; i < columnNodes.Count; i++)
          {
            XmlNode columnNode = columnNodes[i];
            // A <column> node without dataField or width throws here and aborts the whole load, so
            // Columns stays unchanged.
            string dataField = columnNode.SelectSingleNode("dataField").InnerText;
            VehicleListColumn column = Columns.FindColumn(dataField);

            if (column != null)
            {
              XmlNode node = columnNode.SelectSingleNode("width");
              int width = Convert.ToInt32(node.InnerText);

              node = columnNode.SelectSingleNode("visible");
              // Only the exact text "true" counts; a missing node means hidden and excluded from
              // the filter.
              bool visible = (node != null && node.InnerText == "true");

              node = columnNode.SelectSingleNode("includeInUserFilter");
              bool includeInUserFilter = (node != null && node.InnerText == "true" ? true : false);

              // create new column in correct order
              VehicleListColumn newColumn = newColumns.Add(column.Heading, column.Type, column.DataField, width, column.FontBold, visible, column.Format);

              newColumn.ImageList = column.ImageList;
              newColumn.MinimumWidth = column.MinimumWidth;
              newColumn.Align = column.Align;
              newColumn.UserCanShowAndHide = column.UserCanShowAndHide;

              try
              {
                newColumn.IncludeInUserFilter = includeInUserFilter;
              }
              catch { }
            }
          }

          // add additional columns which are not present in xml (when e.g. the user opens the vehicle list saved by an older version of the application)
          for (int i = 0; i < Columns.Count; i++)
          {
            bool found = false;
            for (int k = 0; k < newColumns.Count; k++)
            {
              if (Columns[i].DataField == newColumns[k].DataField)
              {
                found = true;
                break;
              }
            }

            // add additional column
            if (!found)
            {
              // The existing column object is moved into the new collection as is, so it keeps its
              // configured settings.
              newColumns.Add(Columns[i]);
            }
          }

          //apply new columns
          Columns = newColumns;

          // reset current sort indicator from xml
          if (currentSortColumn != null)
            currentSortColumn = newColumns.FindColumn(currentSortColumn.DataField);

          Invalidate();
        }
        else
        {
          // This exception is caught by the handler below and wrapped again, so callers only see
          // the error_ReadXmlFile message.
          throw new XmlException(Globals.ResourceHandler.GetString("error_PathNotExists", new object[] { path }));
        }
      }
      catch (Exception e)
      {
        throw new XmlException(Globals.ResourceHandler.GetString("error_ReadXmlFile", new object[] { xmlFileName, e.Message }));
      }
    }

    /// <summary>
    /// Finds or creates root/settings/&lt;type name&gt;/&lt;Name + SettingsSuffix&gt;. Missing
    /// levels are appended to doc, so calling this changes the document even when only reading.
    /// Name and SettingsSuffix must together form a valid XML element name, or CreateElement
    /// throws.
    /// </summary>
    private XmlNode GetControlSettingsNode(XmlDocument doc)
    {
      string rootNodeElement = doc.DocumentElement.Name;

      // /vehicleList/settings
      XmlNode settingsNode = doc.SelectSingleNode(rootNodeElement + "/settings");
      if (settingsNode == null)
      {
        settingsNode = doc.CreateElement("settings");
        doc.DocumentElement.AppendChild(settingsNode);
      }

      // /vehicleList/settings/control
      XmlNode controlNode = settingsNode.SelectSingleNode(GetType().Name);
      if (controlNode == null)
      {
        controlNode = doc.CreateElement(GetType().Name);
        settingsNode.AppendChild(controlNode);
      }

      XmlNode controlSettingsNode = controlNode.SelectSingleNode(Name + SettingsSuffix);
      if (controlSettingsNode == null)
      {
        controlSettingsNode = controlNode.AppendChild(doc.CreateElement(Name + SettingsSuffix));
      }
      return controlSettingsNode;
    }
    #endregion

    #region Complex protected Methods

    /// <summary>
    /// Speichert die aktuelle Einstellung der Spalten (DataField, Width, Visible und IncludeInUserFilter)
    /// </summary>
    /// <param name="doc">XML-Dokument, in dem die Knoten erzeugt werden</param>
    /// <param name="controlNode">Knoten, unter dem die Spalten abgelegt werden</param>
    /// <param name="xmlFileName">Dateiname der XML-Datei (für Fehlermeldungen)</param>
    private void SaveColumnSettings(XmlDocument doc, XmlNode controlNode, string xmlFileName)
    {
      try
      {
        for (int i = 0; i < Columns.Count; i++)
        {
          XmlNode columnNode = doc.CreateElement("column");

          XmlNode node = doc.CreateElement("dataField");
          node.InnerText = Columns[i].DataField.ToString();
          columnNode.AppendChild(node);

          node = doc.CreateElement("width");
          node.InnerText = Columns[i].Width.ToString();
          columnNode.AppendChild(node);

          node = doc.CreateElement("visible");
          node.InnerText = Columns[i].Visible ? "true" : "false";
          columnNode.AppendChild(node);

          node = doc.CreateElement("includeInUserFilter");
          node.InnerText = Columns[i].IncludeInUserFilter ? "true" : "false";
          columnNode.AppendChild(node);

          controlNode.AppendChild(columnNode);
        }
      }
      catch (Exception e)
      {
        // Any failure is rethrown as an XmlException that names the file; nodes created up to that
        // point stay in doc.
        throw new XmlException(Globals.ResourceHandler.GetString("error_WriteXmlFile", new object[] { xmlFileName, e.Message }));
      }
    }

    #endregion
  }
}
