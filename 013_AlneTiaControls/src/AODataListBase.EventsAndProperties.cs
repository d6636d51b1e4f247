using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.Collections.ObjectModel;
using System.Diagnostics;
using AlneTia.Common;
using AlneTia.Common.NullableTypes;
using AlneTia.Controls.Conditions;
using AlneTia.Controls.Exceptions;
using AlneTia.Data;
using Lucene.Net.Search;
using AlneTia.Utils;

namespace AlneTia.Controls
{
    public partial class AODataListBase : Control, IAOControl, IExtendedInputControl, ITabTrapable, IReadOnlySupport, ICultureChange
	{
		#region Member

		[Browsable(false)]
		public bool Dirty = false;
    protected bool dontFireSelectionChangeEvents = false;
		protected List<int> selectedIndices = new List<int>();

		private bool multiSelect = true;
		private DataListEditMode editMode = DataListEditMode.None;
		private bool ascendingSort = false;
		private bool changedRowWasInDataView = false;
		private DataListControlModes controlMode = DataListControlModes.Normal;
		private bool currentEditActionCancelled = false;
    private IAOControl currentEditControl = null;
    private string currentExtraFilter = null;
		private ColumnInfo currentMouseOverColumnInfo = null;
		private string currentQuickFilter = null;
		private VerticalDirection currentShiftCursorDirection = VerticalDirection.None;
		private string currentUserFilter = null;
		private DataPanelInfo dataPanelInfo = new DataPanelInfo();
		private bool dontHandleEditControlLeave = false;
		private bool dontHandleRowDeleted = false;
		private bool dontUpdateCurrentRow = false;
		private bool editCancelled = false;
    private bool initialLayoutDone = false;
		private CellInfo lastClickedCell = new CellInfo();
		private int lastSelectedRowIndex = -1;
		private bool layoutSuspended = false;
		private int numberOfLayoutSuspends = 0;
    private Dictionary<string, object> oldRowValues = new Dictionary<string, object>();
		private int selectedColumnIndex = -1;
		private bool userSelectedWithControlCursor = false;	// wird nach manueller Selektion auf true gesetzt (angezeigt wird die aktuelle Zeile durch 'SelectedRow = true'). Bei Cursor-Down oder -Up wird der Wert der Eigenschaft wieder auf false gesetzt
		
		// default values for properties
		private Color columnSeparatorLineColor = Color.White;
		private Color columnSeparatorLineMoveColor = Color.White;
		private Color disabledAlternatingRowBackColor = Color.Silver;
		private Color disabledRowBackColor = Color.Silver;
		private Color focussedBackColor = Globals.DefaultFocusedBackColor;
		private Font boldDataFont = Globals.DefaultBoldFont;
		private int columnSeparatorLineWidth = 1;
		private Font headingFont = Globals.DefaultBoldFont;
		private FontStyle headingFontStyle = FontStyle.Bold;
		private int leftMargin = 0;
		private int rowMargin = 0;
		private int rowPadding = 3;
		private float sortIconHeightFactor = 0.6f;
		private int textPadding = 4;
		private bool adjustMinRowHeightOnStatusIcons = true;
		private bool allowColumnMoving = true;
		private bool allowIndividualRowHeights = true;
		private bool allowSelectionWithRightMouseButton = true;
		private bool allowSorting = true;
		private bool dataWordWrap = true;
		private bool directColumnResize = true;
		private bool headerWordWrap = false;
		private HeadingAlignment headingAlignment = HeadingAlignment.Data;
		private int minRowHeight = 0;
		private int mouseWheelOffset = 3;
    private bool refreshOnDataTableChanges = true;
		private List<RowColorCondition> rowColorConditions = new List<RowColorCondition>();
		private bool scrollByColumns = true;
		private bool selectFirstItemOnFocus = true;
		private bool showCurrentColumn = false;
		private int textRowsPerDataRow = 0;
		private UserFilterMode userFilterMode = UserFilterMode.FilterOnChangeInside;

    private bool readOnly = false;
		#region Events

		/// <summary>Wird aufgerufen, nachdem die aktuelle Auswahl geändert wurde</summary>
		[Description("Wird aufgerufen, nachdem die aktuelle Auswahl geändert wurde")]
		public event SelectionChangedHandler SelectionChanged;

		/// <summary>Wird aufgerufen bevor der Index des aktuell ausgewählten Eintrags geändert wird</summary>
		[Description("Wird aufgerufen bevor der Index des aktuell ausgewählten Eintrags geändert wird")]
		public event CancelEventHandler SelectionChanging;

		/// <summary>Wird aufgerufen nachdem die Liste gefiltert wurde</summary>
		[Description("Wird aufgerufen nachdem die Liste gefiltert wurde")]
		public event EventHandler Filtered;

		/// <summary>Wird aufgerufen, wenn der Benutzer die Sichtbarkeit der Spalten ändert</summary>
		[Description("Wird aufgerufen, wenn der Benutzer die Sichtbarkeit der Spalten ändert")]
		public event EventHandler UserChangedColumnVisibility;

		/// <summary>Wird aufgerufen, wenn der Benutzer die Einbindung der Spalten in den Benutzerfilter ändert</summary>
		[Description("Wird aufgerufen, wenn der Benutzer die Einbindung der Spalten in den Benutzerfilter ändert")]
		public event EventHandler UserChangedColumnFilterInclusion;

		/// <summary>Wird aufgerufen, bevor der neue Wert einer editieren Zelle geschrieben wird</summary>
		[Description("Wird aufgerufen, bevor der neue Wert einer editieren Zelle geschrieben wird")]
		public event BeforeUpdateEventHandler BeforeUpdate;

		/// <summary>Wird aufgerufen, nachdem der neue Wert einer editieren Zelle geschrieben wurde</summary>
		[Description("Wird aufgerufen, nachdem der neue Wert einer editieren Zelle geschrieben wurde")]
		public event EditEventHandler AfterUpdate;

		/// <summary>Wird aufgerufen, nachdem ein Editiervorgang abgeschlossen (oder abgebrochen) wurde</summary>
		[Description("Wird aufgerufen, nachdem ein Editiervorgang abgeschlossen (oder abgebrochen) wurde")]
		public event AfterEditEventHandler AfterEdit;

		/// <summary>Wird aufgerufen, wenn der Wert einer DataListCheckBoxColumn-Spalte vom Benutzer geändert wird</summary>
		[Description("Wird aufgerufen, wenn der Wert einer DataListCheckBoxColumn-Spalte vom Benutzer geändert wird")]
		public event CheckBoxColumnValueChangedEventHandler CheckBoxColumnValueChanged;

		/// <summary>Wird aufgerufen, wenn der Benutzer ein eingegebenes Datum speichert</summary>
		[Description("Wird aufgerufen, wenn der Benutzer ein eingegebenes Datum speichert")]
		public event UserInputEventHandler UserInput;

		/// <summary>Wird beim Klick auf das Steuerelement aufgerufen</summary>
		[Description("Wird beim Klick auf das Steuerelement aufgerufen")]
		public new event ClickEventHandler Click;

		/// <summary>Wird aufgerufen, wenn der Anwender auf dem Steuerelement eine Maustaste herunterdrückt</summary>
		[Description("Wird aufgerufen, wenn der Anwender auf dem Steuerelement eine Maustaste herunterdrückt")]
		public new event MouseEventHandler MouseDown;

		/// <summary>Wird aufgerufen, wenn der Anwender auf dem Steuerelement eine Maustaste loslässt</summary>
		[Description("Wird aufgerufen, wenn der Anwender auf dem Steuerelement eine Maustaste loslässt")]
		public new event MouseEventHandler MouseUp;

		/// <summary>Wird aufgerufen, wenn der Anwender die Maus auf dem Steuerelement bewegt</summary>
		[Description("Wird aufgerufen, wenn der Anwender die Maus auf dem Steuerelement bewegt")]
		public new event MouseEventHandler MouseMove;

		/// <summary>Wird aufgerufen, wenn der Anwender die Maus in eine Zelle bewegt</summary>
		[Description("Wird aufgerufen, wenn der Anwender die Maus in eine Zelle bewegt")]
		public event MouseEventHandler MouseEntersCell;

		/// <summary>Wird aufgerufen, wenn der Anwender die Maus in eine Zelle eine kurze Zeit liegen lässt</summary>
		[Description("Wird aufgerufen, wenn der Anwender die Maus in eine Zelle eine kurze Zeit liegen lässt")]
		public event MouseHoversOnCellEventHandler MouseHoversOnCell;

		/// <summary>Wird aufgerufen, wenn der Anwender die Maus aus einer Zelle heraus bewegt</summary>
		[Description("Wird aufgerufen, wenn der Anwender die Maus aus einer Zelle heraus bewegt")]
		public event MouseEventHandler MouseLeavesCell;

		/// <summary>Wird beim Doppelklick auf das Steuerelement aufgerufen</summary>
		[Description("Wird beim Doppelklick auf das Steuerelement aufgerufen")]
		public new event DoubleClickEventHandler DoubleClick;

		#endregion Events

		#endregion Member

		#region Constructor

    public AODataListBase()
      : this(true)
    {
    }

		public AODataListBase(bool handleDataTableChangedEvents)
		{
      // Must be set before any table is assigned, because DataTableInternal reads it to decide
      // whether to subscribe to the table events.
      this.handleDataTableChangedEvents = handleDataTableChangedEvents;

			InitializeComponent();
			// The control paints everything itself and double buffers to avoid flicker.
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);

			this.columnMoveTimer = new Timer();
			this.columnMoveTimer.Interval = 300;
			this.columnMoveTimer.Tick += new EventHandler(this.columnMoveTimer_Tick);

      // The legend is created with layout suspended; ResumeLayout(false) resumes without an
      // immediate layout pass, the dimensions being computed at the end of the constructor.
      try
      {
        this.SuspendLayout();
        this.legend = new DataListLegend(this);
      }
      finally
      {
        this.ResumeLayout(false);
      }

			this.legend.DimensionChanged += new EventHandler(this.legend_DimensionChanged);

			this.columns = new DataListColumnCollection(this);
			this.rowInfoObjects = new DataListRowInfoCollection(this);

			this.selectedRows = new List<DataRow>();

			this.Font = Globals.DefaultFont;
			this.txtFilter.ContextMenu = null;		// beim Debug mit ContextMenu wird GoTo-Dialog nicht angezeigt (Code-Stelle, bei der es unterbricht, war allerdings nicht vorhanden ('Close the app when closeform() is processed?')

			this.ForeColor = Globals.DefaultForeColor;
			this.BackColor = Color.FromArgb(212, 219, 220);
			this.RowForeColor = Color.Black;
			this.RowBackColor = Color.FromArgb(212, 219, 220);
			this.RowBorderColor = Color.Transparent;
			this.AlternatingRowForeColor = Color.Black;
			this.AlternatingRowBackColor = Color.FromArgb(231, 235, 236);
			this.AlternatingRowBorderColor = Color.Transparent;
			this.FocussedBackColor =  Color.FromArgb(212, 219, 220);
			this.SelectedRowForeColor = Color.Black;
			this.SelectedRowForeColorNoFocus = Color.Black;
			this.SelectedRowBackColor = Color.FromArgb(114, 183, 206);
			this.SelectedRowBorderColor = Color.Gray;

			this.SelectedRowBackColorNoFocus = Color.FromArgb(128, 114, 183, 206);
			this.SelectedRowBorderColorNoFocus = Color.Gray;
			this.DisabledRowForeColor = Color.DarkGray;
			this.DisabledRowBackColor = Color.FromArgb(205, 215, 225);
			this.DisabledRowBorderColor = Color.Transparent;
			this.DisabledAlternatingRowForeColor = Color.DarkGray;
			this.DisabledAlternatingRowBackColor = Color.FromArgb(215, 225, 235);
			this.DisabledAlternatingRowBorderColor = Color.Transparent;
			this.HeadingForeColor = Color.Black;
			this.HeadingBackColor = Color.FromArgb(195, 205, 215);
			this.HeadingBorderColor = Color.FromArgb(195, 205, 215);
			this.ColumnSeparatorLineColor = Color.White;
			this.ColumnSeparatorLineMoveColor = Color.White;

			// Dimensions are computed after fonts and colours are set, because they depend on
			// them.
			this.CalcDimensions();

      this.Legend.SetFilterTextBoxWidth();
		}

		#endregion Constructor

		#region Public Methods

		/// <summary>Verwaltet die Spalten der Liste</summary>
		[Description("Verwaltet die Spalten der Liste")]
		[Browsable(false)]
		public DataListColumnCollection Columns
		{
			get { return this.columns; }
		}

		/// <summary>Gibt eine Liste aller Spalten zurück, deren Visible-Eigenschaft true ist</summary>
		[Description("Gibt eine Liste aller Spalten zurück, deren Visible-Eigenschaft true ist")]
		[Browsable(false)]
		public ReadOnlyCollection<DataListColumn> VisibleColumns
		{
			get
			{
				List<DataListColumn> visibleColumns = new List<DataListColumn>();
					
				for (int i=0; i<columns.Count; i++)
				{
					if (columns[i].Visible == true) visibleColumns.Add(columns[i]);
				}

				return new ReadOnlyCollection<DataListColumn>(visibleColumns);
			}
		}

		/// <summary>Verwaltet die Zeileninfo-Objekte der Liste</summary>
		[Description("Verwaltet die Zeileninfo-Objekte der Liste")]
		[Browsable(false)]
		public DataListRowInfoCollection RowInfoObjects
		{
			get { return this.rowInfoObjects; }
		}

		/// <summary>Gibt an, wie viele Textzeilen in einer Datenzeile ausgegeben werden.</summary>
		[Description("Gibt an, wie viele Textzeilen in einer Datenzeile ausgegeben werden.")]
		[Category("Behavior")]
		[DefaultValue(0)]
		[RefreshProperties (RefreshProperties.All)]
		public int TextRowsPerDataRow
		{
			get { return this.textRowsPerDataRow; }
			set
			{
				// Zero means rows get individual heights; a positive value fixes every row to that
				// many text lines and turns individual heights off. Negative values throw.
				if (value != this.textRowsPerDataRow)
				{
					if (value >= 0)
					{
						this.textRowsPerDataRow = value;

						if (value == 0) this.allowIndividualRowHeights = true;
						else this.allowIndividualRowHeights = false;

						this.InitializeControl(false);
						this.Invalidate();
					}
					else throw new ArgumentOutOfRangeException("TextRowsPerDataRow", "TextRowsPerDataRow must be a value greater than -1");
				}
			}
		}

		/// <summary>Gibt an, ob das Sortieren erlaubt ist</summary>
		[Description("Gibt an, ob das Sortieren erlaubt ist")]
		[Category("Behavior")]
		[DefaultValue(true)]
		public bool AllowSorting
		{
			get { return this.allowSorting; }
			set 
			{ 
				if (this.allowSorting != value)
				{
					this.allowSorting = value; 
				
					// Turning sorting off also forgets the sort column, so turning it on again
					// starts unsorted.
					if (value == false) this.currentSortColumn = null;
				}
			}
		}

		/// <summary>Gibt an, ob das Verschieben von Spalten erlaubt ist</summary>
		[Description("Gibt an, ob das Verschieben von Spalten erlaubt ist")]
		[Category("Behavior")]
		[DefaultValue(true)]
		public bool AllowColumnMoving
		{
			get { return this.allowColumnMoving; }
			set { this.allowColumnMoving = value; }
		}

		/// <summary>Gibt an, ob die Zeilen in einer individuellen Höhe ausgegeben
		/// werden (oder in der über TextRowsPerDataRow definierten Höhe)</summary>
		[Description("Gibt an, ob die Zeilen in einer individuellen Höhe ausgegeben " +
			"werden (oder in der über TextRowsPerDataRow definierten Höhe)")]
		[Category("Behavior")]
		[DefaultValue(true)]
		[RefreshProperties (RefreshProperties.All)]
		public bool AllowIndividualRowHeights
		{
			get { return this.allowIndividualRowHeights; }
			set
			{
				if (value != this.allowIndividualRowHeights)
				{
					this.allowIndividualRowHeights = value;

					// Both properties are kept consistent: individual heights mean 0 text rows,
					// and turning them off with 0 set falls back to 1 text row.
					if (value == true) this.textRowsPerDataRow = 0;
					else
					{
						if (this.textRowsPerDataRow == 0) this.textRowsPerDataRow = 1;
					}

					this.CalcDimensions();					
					this.Invalidate();
				}
			}
		}

		/// <summary>Gibt die Mindesthöhe der Zeilen an. Ein Wert von 0 steht dafür, dass
		/// diese Eigenschaft nicht berücksichtigt wird.</summary>
		[Description("Gibt die Mindesthöhe der Zeilen an. Ein Wert von 0 steht dafür, dass " +
			"diese Eigenschaft nicht berücksichtigt wird.")]
		[DefaultValue(0)]
		[Category("Behavior")]
		public int MinRowHeight
		{
			get { return this.minRowHeight; }
			set 
			{ 
				if (this.minRowHeight != value)
				{
					this.minRowHeight = value;

					this.InitializeControl(false);
					this.Invalidate();
				}
			}
		}

		/// <summary>Gibt an, ob die Mindesthöhe der Zeilen automatisch an der Höhe der Statusicons
		/// der Legende ausgerichtet wird. Wird nur dann berücksichtigt wenn TextRowsPerDataRow
		/// größer 0 ist.
		/// </summary>
		[Description("Gibt an, ob die Mindesthöhe der Zeilen automatisch an der Höhe der Statusicons " +
			"der Legende ausgerichtet wird. Wird nur dann berücksichtigt wenn TextRowsPerDataRow " +
			"größer 0 ist.")]
		[DefaultValue(true)]
		[Category("Behavior")]
		public bool AdjustMinRowHeightOnStatusIcons
		{
			get { return this.adjustMinRowHeightOnStatusIcons; }
			set { this.adjustMinRowHeightOnStatusIcons = value; }
		}

		/// <summary>Bestimmt, ob die Texte der Datenzeilen in den einzelnen Spalten umbrochen
		/// werden wenn der rechte Rand der Spalte erreicht wird</summary>
		[Description("Bestimmt, ob die Texte der Datenzeilen in den einzelnen Spalten umbrochen " +
			"werden wenn der rechte Rand der Spalte erreicht wird")]
		[DefaultValue(true)]
		[Category("Behavior")]
		public bool DataWordWrap
		{
			// Data word wrap is only reported as on when a row can hold more than one text line;
			// with exactly one text row it is always off, whatever was set.
			get	{ return ((this.textRowsPerDataRow == 0 || this.textRowsPerDataRow > 1) && this.dataWordWrap); }
			set
			{
				if (this.dataWordWrap != value)
				{
					this.dataWordWrap = value;

					this.InitializeControl(false);
					this.Invalidate();
				}
			}
		}

		/// <summary>Bestimmt, ob die Texte der Überschriftszeile in den einzelnen Spalten
		/// umbrochen werden wenn der rechte Rand der Spalte erreicht wird</summary>
		[Description("Bestimmt, ob die Texte der Überschriftszeile in den einzelnen Spalten " +
			"umbrochen werden wenn der rechte Rand der Spalte erreicht wird")]
		[DefaultValue(false)]
		[Category("Behavior")]
		public bool HeaderWordWrap
		{
			get	{ return this.headerWordWrap; }
			set
			{
				if (this.headerWordWrap != value)
				{
					this.headerWordWrap = value;

					this.InitializeControl(false);
					this.Invalidate();
				}
			}
		}

		/// <summary>Definiert, ob der Datenbereich spalten- oder pixelweise gescrollt wird</summary>
		[Description("Definiert, ob der Datenbereich spalten- oder pixelweise gescrollt wird")]
		[Browsable(true)]
		[DefaultValue(true)]
		public bool ScrollByColumns
		{
			get { return this.scrollByColumns; }
			set 
			{
				if (this.scrollByColumns != value)
				{
					this.scrollByColumns = value;
					
					// The horizontal scroll range depends on the scroll unit, so it is rebuilt and
					// the position reset to the first column or pixel.
					this.InitDataHScrollBar(this.dataPanelInfo.Rectangle.Width);
					this.hsbData.Value = 0;

					this.Invalidate(this.dataPanelInfo.Rectangle);
				}
			}
		}

		/// <summary>Gibt die Ausrichtung der Überschriften an</summary>
		[Description("Gibt die Ausrichtung der Überschriften an")]
		[DefaultValue(typeof(HeadingAlignment), "Data")]
		[Browsable(true)]
		public HeadingAlignment HeadingAlignment
		{
			get { return this.headingAlignment; }
			set
			{
				this.headingAlignment = value;
			}
		}

		/// <summary>Bestimmt den Index des Elements, das im Panel an der obersten Position
		/// gezeichnet wird</summary>
		[Description("Bestimmt den Index des Elements, das im Panel an der obersten Position " +
			"gezeichnet wird")]
		[Browsable(false)]
		public int TopIndex
		{
			get { return this.topIndex; }
			set
			{
				this.SetTopIndex(value, true);
			}
		}

		/// <summary>Bestimmt den Index des aktuell selektierten Elements</summary>
		[Description("Bestimmt den Index des aktuell selektierten Elements")]
		[Browsable(false)]
		public int SelectedIndex
		{
			get	
			{
        // With exactly one selected index the getter returns it; with none or with several
        // selected rows it returns -1, so -1 does not mean "nothing selected" when MultiSelect is
        // on.
        return (this.selectedIndices.Count == 1 ? Convert.ToInt32(this.selectedIndices[0]) : - 1);
			}
			set
			{
				// Without a data table only -1 is accepted; it clears the selection through
				// ResetStatus, and SelectionChanging is raised only if rows were actually
				// selected, so a handler can still veto the clear.
				if (this.dataTable == null)
				{
					if (value != -1)
					{
						throw new DataTableNotSetException(Globals.ResourceHandler.GetString("exception_dataTable_notSet_SelectedIndex"));
					}

					if (this.selectedRows.Count > 0)
					{
						CancelEventArgs cancelArgs = new CancelEventArgs(false);
						this.FireSelectionChanging(cancelArgs);
						if (cancelArgs.Cancel) return;
					}

					this.ResetStatus();
					return;
				}

				// Valid range is -1 to dataView.Count - 1, counted in the filtered and sorted
				// view, not in the underlying table. With 5 visible rows, 0 to 4 and -1 are
				// allowed.
				if (value < -1 || value > this.dataView.Count - 1)
				{
					throw new ListIndexException(Globals.ResourceHandler.GetString("exception_SelectedIndex",
						new object[] {this.dataView.Count - 1}));
				}

				// Setting a disabled row is ignored silently: no exception, no SelectionChanging
				// and the previous selection stays.
				if (!this.IsRowEnabled(value)) return;

				// SelectionChanging is raised before anything is touched, so a cancelling handler
				// leaves selection, edit state and scroll position unchanged.
				CancelEventArgs changingArgs = new CancelEventArgs(false);
				this.FireSelectionChanging(changingArgs);
				if (changingArgs.Cancel) return;

				// Pending edits of the current row are written before the selection moves away
				// from it.
				if (this.editMode != DataListEditMode.None) this.UpdateCurrentRow();

				// A programmatic selection ends any keyboard selection sequence, so the next
				// Shift+cursor step starts from this row.
				this.userSelectedWithControlCursor = false;
				this.currentShiftCursorDirection = VerticalDirection.None;

				this.selectedRows.Clear();
				this.selectedIndices.Clear();

				if (value > -1)
				{
					this.selectedRows.Add(this.dataView[value].Row);
					this.selectedIndices.Add(value);
				}

				// The anchor for later range selection becomes the new index, even when it is -1.
				this.lastSelectedRowIndex = value;
				this.EnsureVisible(value, false, false);

				this.OnSelectionChanged(new SelectionChangedEventArgs(this.selectedRows));
				this.Invalidate(this.dataPanelInfo.Rectangle);

				// In direct edit mode the edit control has to follow the new row, so it is placed
				// only after the selection and repaint are done.
				if (this.editMode == DataListEditMode.Direct) this.SetEditControl();
			}
		}

		/// <summary>Bestimmt, ob eine Mehrfachselektion (über STRG+Maustaste und SHIFT+Maustaste)
		/// möglich ist.</summary>
		[Description("Bestimmt, ob eine Mehrfachselektion (über STRG+Maustaste und SHIFT+Maustaste) " +
			"möglich ist.")]
		[Category("Behavior")]
		[DefaultValue(true)]
		public bool MultiSelect
		{
			get { return this.multiSelect; }
			set 
			{ 
				this.multiSelect = value;

				// Multiple selection and editing exclude each other: turning MultiSelect on ends
				// editing.
				if (value == true)
				{
					this.editMode = DataListEditMode.None;
					this.Invalidate();
				}

        // A selection of more than one row is dropped whenever this property is set, without
        // raising selection events, even when MultiSelect stays true.
        if (this.selectedIndices.Count > 1)
				{
					this.selectedIndices.Clear();       
					this.selectedRows.Clear();
					this.Invalidate();		
				}
			}
		}

		/// <summary>Gibt eine Liste der selektierten Zeilen zurück</summary>
		[Browsable(false)]
		public List<DataRow> SelectedRows
		{
			get { return this.selectedRows; }
		}

		/// <summary>Definiert, ob bei einer Größenveränderung einer Spalte diese bei jeder
		/// Mausbewegung direkt verändert wird</summary>
		[Description("Definiert, ob bei einer Größenveränderung einer Spalte diese bei jeder " +
			"Mausbewegung direkt verändert wird")]
		[DefaultValue(true)]
		[Browsable (true)]
		public bool DirectColumnResize
		{
			get { return this.directColumnResize; }
			set { this.directColumnResize = value; }
		}

		/// <summary>Gibt die Ausrichtung der Liste an (Legende unter oder rechts neben der Liste)</summary>
		[Description("Gibt die Ausrichtung der Liste an (Legende unter oder rechts neben der Liste)")]
		[DefaultValue(typeof(DataListAlignment), "Vertical")]
		public DataListAlignment Alignment
		{
			get { return this.alignment; }
			set 
			{ 
				if (value != this.alignment)
				{
					this.alignment = value;
					// Legend size depends on the alignment, since it sits below or to the right of
					// the list.
					this.legend.CalculateDimensions(true);	// da die Dimensionen der Legende von der Ausrichtung abhängen, müssen deren Dimensionen neu berechnet werden
				}
			}
		}

		/// <summary>Gibt an, ob der Inhalt des Steuerelements bei Änderungen im DataTable-Objekt
		/// automatisch neu definiert wird. Default ist true.</summary>
		[Description("Gibt an, ob der Inhalt des Steuerelements bei Änderungen im DataTable-Objekt " +
			"automatisch neu definiert wird. Default ist true.")]
		[Browsable(false)]
		[DefaultValue(true)]
		public bool RefreshOnDataTableChanges
		{
			get { return this.refreshOnDataTableChanges; }
			set { this.refreshOnDataTableChanges = value; }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[DefaultValue(null)]
		public DataListColumn CurrentColumn
    {
      get
      {
				if (this.currentActionColumnInfo != null) return this.currentActionColumnInfo.Column;
				else return null;
      }
    }

		/// <summary>Gibt an, ob die aktuelle Spalte durch einen Rahmen kenntlich gemacht werden soll</summary>
		[Description("Gibt an, ob die aktuelle Spalte durch einen Rahmen kenntlich gemacht werden soll")]
		[DefaultValue(false)]
		[Category("Behavior")]
		public bool ShowCurrentColumn
    {
      get { return this.showCurrentColumn; }
			set 
			{
				// Switching off the current column frame is refused in OnDemand edit mode, which
				// relies on it.
				if (!value && this.editMode == DataListEditMode.OnDemand)
				{
					throw new AOException(Globals.ResourceHandler.GetString("exception_ShowCurrentColumn_EditMode"));
				}

				this.showCurrentColumn = value; 
			}
    }

		/// <summary>Gibt an, ob in der Legende unten eine TextBox angezeigt wird, über die der Benutzer
		/// die Daten nach seinen Vorgaben filtern kann, und wie die TextBox auf Benutzereingaben
		/// reagiert</summary>
		[Description("Gibt an, ob in der Legende unten eine TextBox angezeigt wird, über die der Benutzer " +
			"die Daten nach seinen Vorgaben filtern kann, und wie die TextBox auf Benutzereingaben " +
			"reagiert")]
		[DefaultValue(typeof(UserFilterMode), "FilterOnChangeInside")]
		[Category("Behavior")]
		public UserFilterMode UserFilterMode
		{
			get { return this.userFilterMode; }
			set
			{
				if (this.userFilterMode != value)
				{
					this.userFilterMode = value;

					this.txtFilter.Visible = (value != UserFilterMode.FilterDisabled);
					this.lblFilter.Visible = (value != UserFilterMode.FilterDisabled);

					this.InitializeControl(true);

					// Turning the filter off also discards the text already typed and reapplies
					// the filters, otherwise the hidden filter would keep narrowing the rows.
					if (value == UserFilterMode.FilterDisabled)
					{
						this.currentUserFilter = null;
						this.txtFilter.Text = null;

            this.SetFilters();
					}

					this.Invalidate();
				}
			}
		}

		/// <summary>Gibt an, um wie viele Zeilen die Liste verschoben wird wenn das Mausrad
		/// betätigt wird</summary>
		[Description("Gibt an, um wie viele Zeilen die Liste verschoben wird wenn das Mausrad " +
			"betätigt wird")]
		[DefaultValue(3)]
		public int MouseWheelOffset
		{
			get { return this.mouseWheelOffset; }
			set { this.mouseWheelOffset = value; }
		}

		/// <summary>Gibt das Intervall des Timers an, der gestartet wird wenn der Anwender eine
		/// Spalte über den linken bzw. rechten Rand zieht</summary>
		[Description("Gibt das Intervall des Timers an, der gestartet wird wenn der Anwender eine " +
			"Spalte über den linken bzw. rechten Rand zieht")]
		[DefaultValue(300)]
		public int ColumnMoveTimerIntervall
		{
			get { return this.columnMoveTimer.Interval; }
			set { this.columnMoveTimer.Interval = value; }
		}

		/// <summary>Gibt an, ob beim Fokuserhalt der erste Eintrag selektiert werden soll wenn
		/// noch kein Eintrag selektiert ist</summary>
		[Description("Gibt an, ob beim Fokuserhalt der erste Eintrag selektiert werden soll wenn " +
			"noch kein Eintrag selektiert ist")]
		[DefaultValue(true)]
		public bool SelectFirstItemOnFocus
		{
			get	{ return this.selectFirstItemOnFocus; }
			set { this.selectFirstItemOnFocus = value; }
		}

		/// <summary>Bestimmt, ob der Anwender auch mit der rechten Maustaste selektieren kann
		/// (allerdings ohne STRG und SHIFT)</summary>
		[Description("Bestimmt, ob der Anwender auch mit der rechten Maustaste selektieren kann " +
			"(allerdings ohne STRG und SHIFT)")]
		[DefaultValue(true)]
		public bool AllowSelectionWithRightMouseButton
		{
			get { return this.allowSelectionWithRightMouseButton; }
			set { this.allowSelectionWithRightMouseButton = value; }
		}

		/// <summary>Dieser Auflistung können Sie RowColorCondition-Objekte hinzufügen, die
		/// beim Eintreten der Bedingung dazu führen, dass die entsprechenden Zeilen mit der
		/// angegebenen Vorder- und Hintergrundfarbe angezeigt werden</summary>
		[Description("Dieser Auflistung können Sie RowColorCondition-Objekte hinzufügen, die " +
			"beim Eintreten der Bedingung dazu führen, dass die entsprechenden Zeilen mit der " +
			"angegebenen Vorder- und Hintergrundfarbe angezeigt werden")]
		public List<RowColorCondition> RowColorConditions
		{
			get { return this.rowColorConditions; }
		}

		#endregion Public Methods

		#region interal Methods

		/// <summary>Dieser Eigenschaft wird ein AODataTable-Objekt zugewiesen, das die Daten
		/// verwaltet, die in der Liste angezeigt werden sollen</summary>
		[Description("Dieser Eigenschaft wird ein AlneTia.Data.AODataTable-Objekt zugewiesen, das die Daten " +
			"verwaltet, die in der Liste angezeigt werden sollen")]
		[DefaultValue(null)]
    [Browsable(false)]
    internal AODataTable DataTableInternal
    {
      get { return this.dataTable; }
      set
      {
        if (this.dataTable != null && this.handleDataTableChangedEvents)
        {
          this.dataTable.Cleared -= new EventHandler(this.dataTable_Cleared);
          this.dataTable.RowDeleted -= new DataRowChangeEventHandler(this.dataTable_RowDeleted);
          this.dataTable.RowDeleting -= new DataRowChangeEventHandler(this.dataTable_RowDeleting);
          this.dataTable.RowChanging -= new DataRowChangeEventHandler(this.dataTable_RowChanging);
          this.dataTable.RowChanged -= new DataRowChangeEventHandler(this.dataTable_RowChanged);
          this.dataTable.RowAdded -= new DataRowEventHandler(this.dataTable_RowAdded);
        }

        // The table is stored and the status reset before the column check, so when the check
        // throws the new table is already assigned with an empty selection.
        this.dataTable = value;

        this.ResetStatus();

        if (this.dataTable != null)
        {
          string notFoundColumns = null;

          // damit nicht nur die Anzahl der Spalten zwischen Liste und Datasource gleich ist, muss
          // zusätzlich in der Datasource eine Spalte mit demselben Namen wie die der aktuellen
          // Liste vorhanden sein
          for (int i=0; i<this.columns.Count; i++)
          {
            bool found = false;

            for (int j=0; j<this.dataTable.Columns.Count; j++)
            {
              if (this.columns[i].DataField == this.dataTable.Columns[j].ColumnName)
              {
                found = true;
                break;
              }
            }

            if (found == false)
            {
              if (notFoundColumns != null) notFoundColumns += ", ";

              notFoundColumns += this.columns[i].DataField;
            }
          }

          if (notFoundColumns != null)
          {
            throw new AOException(Globals.ResourceHandler.GetString("exception_NotAllColumnsFoundInDataTable",
              new object[] {this.GetType().Name, this.Name, notFoundColumns}));
          }

          // The view must exist before the change handlers are attached, because those handlers
          // work on the view.
          this.RenewDataView();

          // Handlers are attached here; those of a table assigned earlier are removed at the
          // start of this setter.
          if (this.handleDataTableChangedEvents)
          {
            this.dataTable.Cleared += new EventHandler(this.dataTable_Cleared);
            this.dataTable.RowDeleted += new DataRowChangeEventHandler(this.dataTable_RowDeleted);
            this.dataTable.RowDeleting += new DataRowChangeEventHandler(this.dataTable_RowDeleting);
            this.dataTable.RowChanging += new DataRowChangeEventHandler(this.dataTable_RowChanging);
            this.dataTable.RowChanged += new DataRowChangeEventHandler(this.dataTable_RowChanged);
            this.dataTable.RowAdded += new DataRowEventHandler(this.dataTable_RowAdded);
          }

          // The selection is cleared directly, without SelectionChanging or SelectionChanged,
          // because the indices would refer to the old view.
          this.lastSelectedRowIndex = -1;
          this.selectedColumnIndex = -1;

          this.selectedIndices.Clear();           
          this.selectedRows.Clear();

          this.currentShiftCursorDirection = VerticalDirection.None;
          this.userSelectedWithControlCursor = false;

          this.CalculateQuickFiltersRecordCount(true);
        }
        else
        {
          // With no table there is no view, so code that reads dataView must allow null.
          this.dataView = null;
          this.Refresh();
        }
      }
    }
    #endregion

		#region Public Properties

		/// <summary>Gibt die DataView-Instanz zurück, die die in der Liste anzuzeigende Daten
		/// verwaltet</summary>
		[Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    internal DataView DataViewInternal
    {
      get { return this.dataView; }
    }

    /// <summary>Bestimmt die Art des Editierens der aktuellen Zeile</summary>
    [Description("Bestimmt die Art des Editierens der aktuellen Zeile")]
    [DefaultValue(typeof(DataListEditMode), "None")] // entspricht DataListEditMode.None
    [Category("Behavior")]
    internal DataListEditMode EditModeInternal
    {
      get { return this.editMode; }
      set
      {
        if (this.editMode != value)
        {
          this.editMode = value;
          this.Invalidate();

          // Any edit mode forces single selection, which is the counterpart of the MultiSelect
          // setter.
          if (value != DataListEditMode.None)
          {
						this.multiSelect = false;
						if (value == DataListEditMode.Direct) this.SetEditControl();
						
		        if (this.selectedIndices.Count > 1)
						{
							this.selectedIndices.Clear();       
							this.selectedRows.Clear();
							this.Invalidate();		
						}

						// OnDemand editing needs the current column to be visible;
						// ShowCurrentColumn refuses to be switched off while this mode is active.
						if (value == DataListEditMode.OnDemand)
						{
							this.showCurrentColumn = true;
						}
          }
        }
      }
    }

    /// <summary>Bestimmt, ob das Editieren der aktuellen Zeile erlaubt ist</summary>
    [Description("Bestimmt, ob das Editieren der aktuellen Zeile erlaubt ist")]
    [DefaultValue(false)]
    [Category("Behavior")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    [Obsolete("Use EditMode")]
    internal bool EditableInternal
    {
      get { return ((this.editMode != DataListEditMode.None)); }
      set
      {
        if (value)
        {
          this.editMode = DataListEditMode.Direct;
        }
        else
        {
          this.editMode = DataListEditMode.None;
        }
      }
    }

    #endregion

    #region Private Properties

    /// <summary>
    /// Liefert true zurück wenn das aktuelle Editiersteuerelement sichtbar ist
    /// </summary>
    private bool isEditControlVisible
    {
      get
      {
        // The cast expects the edit control to derive from Control.
        return (this.currentEditControl != null && ((Control)this.currentEditControl).Visible);
      }
    }
		#endregion

		#region Event Handlers

		private void legend_DimensionChanged(object sender, EventArgs e)
		{
			// Layout work is skipped while layout is suspended.
			if (this.layoutSuspended) return;

			this.InitializeControl(false);
			this.Invalidate();
		}

		private void dataTable_Cleared(object sender, EventArgs e)
		{
			if (this.dontHandleDataChangedEvents) return;

			// The selection state is read before clearing so SelectionChanged is raised only when
			// something was actually deselected.
			bool hadSelection = (this.selectedIndices.Count > 0 || this.selectedRows.Count > 0);

			this.selectedRows.Clear();
			this.selectedIndices.Clear();

			if (hadSelection)
			{
				this.OnSelectionChanged(new SelectionChangedEventArgs(this.selectedRows));
			}

			this.Refresh(false, true);
		}

		#endregion Event Handlers

		#region Overrides


		#endregion Overrides      
  }
}
