using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

using AlneTia.Common;
using AlneTia.Data;

namespace AlneTia.Controls
{
	/// <summary>
	/// Fields, constructor, event handlers, nested types and interface members of the vehicle
	/// list (the counterpart of AODataListBase.EventsAndProperties.cs, .EventHandlers.cs and
	/// .EventRaisersAndTypes.cs).
	/// </summary>
	public partial class AOVehicleList
	{
		#region Member

		private static readonly Log logger = new Log(typeof(AOVehicleList));

		protected bool dontFireSelectionChangeEvents = false;
		/// <summary>
		/// Positions in the DataView, kept in step with SelectedRows: every place that clears or
		/// changes one list changes the other too.
		/// </summary>
		protected List<int> selectedIndices = new List<int>();

		private bool multiSelect = true;
		private bool ascendingSort = true;
		private bool allowSorting = true;
		private ControlModes controlMode = ControlModes.Normal;
		private string currentExtraFilter = null;
		private string currentStatusFilter = null;
		private string currentUserFilter = null;
		private VerticalDirection currentShiftCursorDirection = VerticalDirection.None;
		/// <summary>
		/// -1 means no row has been selected yet.
		/// </summary>
		private int lastSelectedRowIndex = -1;
		private int selectedColumnIndex = -1;
		private bool userSelectedWithControlCursor = false;
		/// <summary>
		/// The constructor sets this only while creating the legend and resets it in finally, so an
		/// exception cannot leave it set.
		/// </summary>
		private bool dontWork = false;
		private bool dontInitializeControl = false;
		private bool initialLayoutDone = false;
		private bool trapTab = false;

		// default values for properties
		private int commandIconMargin = 0;
		private Color columnSeparatorLineColor = Color.White;
		private Color columnSeparatorLineMoveColor = Color.White;
		private int columnSeparatorLineWidth = 1;
		private Color disabledAlternatingRowBackColor = Color.Silver;
		private Color disabledRowBackColor = Color.Silver;
		private Font boldDataFont = Globals.DefaultBoldFont;
		private Font headingFont = Globals.DefaultBoldFont;
		private FontStyle headingFontStyle = FontStyle.Bold;
		private int leftMargin = 0;
		private int rowMargin = 0;
		private int rowPadding = 3;
		private int textPadding = 4;
		private bool allowIndividualRowHeights = true;
		private bool dataWordWrap = true;
		private bool headerWordWrap = false;
		private int minRowHeight = 0;
		private bool scrollByColumns = true;
		private int textRowsPerDataRow = 0;
		private UserFilterMode userFilterMode = UserFilterMode.FilterOnChangeInside;

		/// <summary>Wird beim Doppelklick auf eine Datenzeile aufgerufen</summary>
		[Description("Wird beim Doppelklick auf eine Datenzeile aufgerufen")]
		public event EventHandler DoubleClickOnDataRow;

		#endregion Member

		#region Constructor

		public AOVehicleList()
			: this(true)
		{
		}

		/// <summary>
		/// The parameterless constructor passes true.
		/// </summary>
		public AOVehicleList(bool handleDataTableChangedEvents)
		{
			this.handleDataTableChangedEvents = handleDataTableChangedEvents;

			this.SortIconHeightFactor = 0.6f;
			this.AdjustMinRowHeightOnStatusIcons = true;
			this.AllowColumnMoving = true;
			this.AllowSelectionWithRightMouseButton = true;
			this.DirectColumnResize = true;
			this.HeadingAlignment = HeadingAlignment.Data;
			this.MouseWheelOffset = 3;
			this.RefreshOnDataTableChanges = true;
			this.SelectFirstItemOnFocus = true;

			this.InitializeComponent();
			// The control paints everything itself and double buffers to avoid flicker.
			this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
			// Without this style, assigning a BackColor with alpha below 255 throws.
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

			this.columnMoveTimer = new System.Windows.Forms.Timer();
			// The interval is in milliseconds; the timer is only created here, not started.
			this.columnMoveTimer.Interval = 300;

			this.SelectedRows = new List<DataRow>();
			this.Columns = new VehicleListColumnCollection(this);
			this.RowColors = new DataListRowColorCollection();

			try
			{
				this.dontWork = true;
				this.Legend = new VehicleLegend(this);
				// The legend starts with the reset entry ("all states") at index 0, selected.
				this.Legend.ShowStatusFilterResetButton = true;
			}
			finally
			{
				this.dontWork = false;
			}
			// Subscribed after the legend is built, so dimension changes during its construction
			// do not trigger InitializeControl.
			this.Legend.DimensionChanged += new EventHandler(this.legend_DimensionChanged);

			this.Font = Globals.DefaultFont;
			this.ForeColor = Globals.DefaultForeColor;
			this.BackColor = Color.FromArgb(212, 219, 220);
			// Captured right after BackColor is set, so it holds this default; later BackColor
			// changes do not update it here.
			this.originalBackColor = this.BackColor;
			this.RowForeColor = Color.Black;
			this.RowBackColor = Color.FromArgb(212, 219, 220);
			this.RowBorderColor = Color.Transparent;
			this.AlternatingRowForeColor = Color.Black;
			this.AlternatingRowBackColor = Color.FromArgb(231, 235, 236);
			this.AlternatingRowBorderColor = Color.Transparent;
			this.FocussedBackColor = Color.FromArgb(212, 219, 220);
			this.SelectedRowForeColor = Color.Black;
			this.SelectedRowForeColorNoFocus = Color.Black;
			this.SelectedRowBackColor = Color.FromArgb(114, 183, 206);
			this.SelectedRowBorderColor = Color.Gray;
			// Same color as SelectedRowBackColor at alpha 128 of 255, i.e. about half transparent.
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

			this.CalcDimensions();
			this.Legend.SetFilterTextBoxWidth();
		}

		#endregion Constructor

		#region Properties and API

		[Description("Verwaltet den Wert des Steuerelements"), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public object Value
		{
			get { return this.dataTable; }
			// The cast throws InvalidCastException for a value that is not an AODataTable; null
			// passes through.
			set { this.DataTable = (AODataTable)value; }
		}

		[Description("Gibt den Text an, der als ToolTip im Steuerelement erscheinen soll."), Category("Data"), DefaultValue(null)]
		public string ToolTip
		{
			get { return this.toolTip; }
			set
			{
				this.toolTip = value;
				Globals.toolTip.SetToolTip(this, value);
			}
		}

		[Description("Legt fest, ob eine Betätigung der Return-Taste als Betätigung der TAB-Taste umgesetzt wird"), DefaultValue(false), Category("Behavior")]
		public bool HandleReturnAsTab
		{
			get { return this.handleReturnAsTab; }
			set { this.handleReturnAsTab = value; }
		}

		[Description("Bestimmt, ob das Steuerelement die Betätigung der Tab-Taste abfängt und das KeyDown-Ereignis aufruft wenn die Tab-Taste betätigt wird"), DefaultValue(false)]
		public bool TrapTab
		{
			get { return this.trapTab; }
			set { this.trapTab = value; }
		}

		public void ProcessTabKey(bool forward)
		{
			Utils.ProcessTabKey(this, forward);
		}

		public void UpdateCultureSpecificValues()
		{
			this.lblFilter.Text = Globals.ResourceHandler.GetString("caption_Filter");
			this.Legend.UpdateCultureSpecificValues();
		}

		public override void Refresh()
		{
			// Rebuilds the list first, then the base Refresh invalidates and redraws the control.
			this.Refresh(true);
			base.Refresh();
		}

		/// <summary>Baut die Liste neu auf und selektiert die Zeile mit dem angegebenen Primärschlüssel</summary>
		public virtual void Refresh(string primaryKeyValue)
		{
			StringCollection primaryKeyValues = new StringCollection();
			// A null key leaves the collection empty, so the list is rebuilt without selecting
			// anything.
			if (primaryKeyValue != null) primaryKeyValues.Add(primaryKeyValue);
			this.Refresh(primaryKeyValues, false);
		}

		/// <summary>Baut die Liste neu auf und selektiert die Zeilen mit den angegebenen Primärschlüsseln</summary>
		public virtual void Refresh(StringCollection primaryKeyValues)
		{
			this.Refresh(primaryKeyValues, false);
		}

		/// <summary>
		/// Rebuilds the list; the rows with the given primary keys are selected, otherwise (with
		/// restoreSelection) the current selection is kept.
		/// </summary>
		protected void Refresh(StringCollection primaryKeyValues, bool restoreSelection)
		{
			// Rebuilds before selecting, so the keys are looked up in the new view.
			this.Refresh(restoreSelection);
			if (primaryKeyValues != null && primaryKeyValues.Count > 0)
			{
				this.SetSelectionByPrimaryKeyValues(primaryKeyValues);
			}
			base.Refresh();
		}

		/// <summary>Löscht die selektierten Zeilen aus der Tabelle</summary>
		public virtual void RemoveSelectedObjects()
		{
			// Copied and cleared before deleting, because Delete raises the row events whose
			// handlers read and prune SelectedRows.
			DataRow[] rows = this.SelectedRows.ToArray();
			this.SelectedRows.Clear();
			this.selectedIndices.Clear();
			foreach (DataRow row in rows)
			{
				// A row in state Added is removed from the table at once; other rows remain as
				// Deleted until AcceptChanges.
				row.Delete();
			}
			// Deletion invalidates the old view's positions, so a new view is built and filters
			// and sorting are reapplied.
			this.RenewDataView();
			this.Refresh(false);
			// Raised even when nothing was selected before.
			this.OnSelectionChanged(new SelectionChangedEventArgs(this.SelectedRows));
			this.Invalidate();
		}

		/// <summary>Aktualisiert die Anzahl der Datensätze je Status in der Legende</summary>
		public void UpdateRecordStatesCount()
		{
			this.UpdateRecordStatesCountInternal(true);
			this.Invalidate();
		}

		/// <summary>Bringt die Zeile mit dem angegebenen Index in den sichtbaren Bereich</summary>
		public void EnsureVisible(int index)
		{
			this.EnsureVisible(index, true, false);
		}

		/// <summary>Lädt Spalteneinstellungen und Sortierung aus der XML-Datei</summary>
		public void LoadSettings(string xmlFileName, bool loadSorting, bool loadColumnSettings)
		{
			XmlDocument doc = new XmlDocument();
			// Throws if the file is missing or not well-formed XML; SaveSettings instead creates a
			// new document.
			doc.Load(xmlFileName);
			this.LoadSettingsInternal(doc, xmlFileName, loadSorting, loadColumnSettings);
			this.InitializeControl(true);
			this.Invalidate();
		}

		/// <summary>Speichert Spalteneinstellungen und Sortierung in der XML-Datei (andere Einstellungen darin bleiben erhalten)</summary>
		public void SaveSettings(string xmlFileName)
		{
			XmlDocument doc = new XmlDocument();
			if (File.Exists(xmlFileName))
				doc.Load(xmlFileName);
			else
				doc.AppendChild(doc.CreateElement("root"));

			XmlNode node = this.GetControlSettingsNode(doc);
			// Clears only this control's node (children and attributes); settings of other
			// controls in the same file stay.
			node.RemoveAll();
			this.SaveColumnSettings(doc, node, xmlFileName);

			XmlNode sortingNode = doc.CreateElement("sorting");
			// Without a sort column or a view, no sort expression is written; otherwise the view's
			// Sort string is stored as is.
			sortingNode.InnerText = (this.currentSortColumn == null || this.dataView == null) ? null : this.dataView.Sort;
			node.AppendChild(sortingNode);

			doc.Save(xmlFileName);
		}

		/// <summary>
		/// Lets the user choose the columns the user filter searches in. Returns false when the
		/// user cancels.
		/// </summary>
		public bool ShowColumnFilterInclusionForm()
		{
			List<VehicleListColumn> filterColumns = new List<VehicleListColumn>();
			foreach (VehicleListColumn column in this.Columns)
			{
				// Only visible columns of these four types are offered; hidden columns keep their
				// IncludeInUserFilter unchanged.
				if (column.Visible && (column.Type == VehicleListColumnType.Id || column.Type == VehicleListColumnType.Text || column.Type == VehicleListColumnType.Number || column.Type == VehicleListColumnType.DateTime))
					filterColumns.Add(column);
			}

			bool[] included = new bool[filterColumns.Count];
			for (int i = 0; i < filterColumns.Count; i++) included[i] = filterColumns[i].IncludeInUserFilter;

			if (!this.ShowColumnCheckForm(Globals.ResourceHandler.GetString("menu_ColumnFilterInclusion"), filterColumns, included))
				return false;

			// Reached only after OK, so cancelling leaves every column as it was.
			for (int i = 0; i < filterColumns.Count; i++) filterColumns[i].IncludeInUserFilter = included[i];

			this.OnUserChangedColumnFilterInclusion();
			this.SetUserFilter();
			return true;
		}

		/// <summary>Lets the user choose the visible columns (those the user may show and hide).</summary>
		public bool ShowColumnSelectionForm()
		{
			List<VehicleListColumn> columns = this.Columns.FindAll(delegate(VehicleListColumn c) { return c.UserCanShowAndHide; });
			bool[] visible = new bool[columns.Count];
			for (int i = 0; i < columns.Count; i++) visible[i] = columns[i].Visible;

			if (!this.ShowColumnCheckForm(this.mnuHeaderContextMenuShowHideColumn.Text, columns, visible))
				return false;

			for (int i = 0; i < columns.Count; i++) columns[i].Visible = visible[i];

			this.OnUserChangedColumnVisibility();
			this.InitializeControl(false);
			this.Invalidate();
			return true;
		}

		private bool ShowColumnCheckForm(string caption, List<VehicleListColumn> columns, bool[] values)
		{
			// Disposing the form also disposes the list and buttons added to it.
			using (Form form = new Form())
			{
				form.Text = caption;
				form.FormBorderStyle = FormBorderStyle.FixedDialog;
				form.StartPosition = FormStartPosition.CenterParent;
				form.MinimizeBox = false;
				form.MaximizeBox = false;
				form.ShowInTaskbar = false;
				// Layout in pixels: the list spans x 8–252 and the Cancel button ends at 177 + 75
				// = 252. The buttons occupy y 266–290, leaving 10 px below.
				form.ClientSize = new Size(260, 300);
				form.Font = Globals.DefaultFont;

				CheckedListBox list = new CheckedListBox();
				list.CheckOnClick = true;
				list.SetBounds(8, 8, 244, 250);
				// Items are added in order, so list item i is columns[i] and values[i]; values
				// needs at least columns.Count entries.
				for (int i = 0; i < columns.Count; i++) list.Items.Add(columns[i].Heading, values[i]);

				Button ok = new Button();
				ok.Text = Globals.ResourceHandler.GetString("buttonText_OK");
				ok.DialogResult = DialogResult.OK;
				ok.SetBounds(96, 266, 75, 24);

				Button cancel = new Button();
				cancel.Text = Globals.ResourceHandler.GetString("buttonText_Cancel");
				cancel.DialogResult = DialogResult.Cancel;
				cancel.SetBounds(177, 266, 75, 24);

				form.Controls.AddRange(new Control[] { list, ok, cancel });
				form.AcceptButton = ok;
				form.CancelButton = cancel;

				// Enter maps to OK and Escape to Cancel; closing the window also counts as not OK.
				if (form.ShowDialog(this) != DialogResult.OK)
					return false;

				for (int i = 0; i < columns.Count; i++) values[i] = list.GetItemChecked(i);
				return true;
			}
		}

		#endregion

		#region Data view

		private void RenewDataView()
		{
			// A null table gives a null view, which every caller has to check.
			this.dataView = (this.dataTable != null) ? new DataView(this.dataTable) : null;
			if (this.dataView != null)
			{
				this.SetFilters();
				this.SetSorting();
			}
		}

		/// <summary>
		/// Gibt an, ob die Zeile (Index im DataView) aktiviert ist; bestimmt durch die Spalte vom
		/// Typ EnabledStatus, ohne diese sind alle Zeilen aktiviert.
		/// </summary>
		private bool IsRowEnabled(int index)
		{
			// Find returns the first EnabledStatus column; any further ones are ignored.
			VehicleListColumn enabledColumn = this.Columns.Find(delegate(VehicleListColumn c) { return c.Type == VehicleListColumnType.EnabledStatus; });
			if (enabledColumn == null || this.dataView == null || index < 0 || index >= this.dataView.Count)
				return true;

			object value = this.dataView[index][enabledColumn.DataField];
			// DBNull counts as enabled. Numbers convert as non-zero = enabled, e.g. 0 disables and
			// 1 enables; a string other than "True" or "False" throws.
			return (value == DBNull.Value || Convert.ToBoolean(value));
		}

		#endregion

		#region Event Handlers

		private void legend_DimensionChanged(object sender, EventArgs e)
		{
			this.InitializeControl(false);
			this.Invalidate();
		}

		private void dataTable_Cleared(object sender, EventArgs e)
		{
			if (this.dontHandleDataChangedEvents) return;

			// SelectionChanged is raised only if rows were selected before the clear.
			bool hadSelection = (this.SelectedRows.Count > 0);
			this.SelectedRows.Clear();
			this.selectedIndices.Clear();
			if (hadSelection)
			{
				this.OnSelectionChanged(new SelectionChangedEventArgs(this.SelectedRows));
			}
			this.Refresh(false);
			this.Invalidate();
		}

		private void dataTable_RowDeleting(object sender, DataRowChangeEventArgs e)
		{
			if (this.dontHandleDataChangedEvents) return;

			CancelEventArgs args = new CancelEventArgs(false);
			this.OnSelectionChanging(args);
			if (args.Cancel)
			{
				e.Row.RejectChanges();
			}
		}

		private void dataTable_RowDeleted(object sender, DataRowChangeEventArgs e)
		{
			if (this.dontHandleDataChangedEvents) return;

			// SelectionChanged is raised only when RemoveDeletedRowsFromSelection returns true.
			if (this.RemoveDeletedRowsFromSelection())
			{
				this.OnSelectionChanged(new SelectionChangedEventArgs(this.SelectedRows));
			}
			if (this.RefreshOnDataTableChanges)
			{
				this.Refresh(true);
				this.Invalidate();
			}
		}

		private void dataTable_RowChanged(object sender, DataRowChangeEventArgs e)
		{
			if (this.dontHandleDataChangedEvents) return;

			// Add is handled by RowAdded; Commit leaves the values unchanged.
			if (e.Action != DataRowAction.Add && e.Action != DataRowAction.Commit && this.RefreshOnDataTableChanges)
			{
				this.UpdateRecordStatesCountInternal(false);
				this.InitializeControl(true);
				this.Invalidate();
			}
		}

		private void dataTable_RowAdded(object sender, DataRowEventArgs e)
		{
			if (this.dontHandleDataChangedEvents) return;

			if (this.RefreshOnDataTableChanges)
			{
				this.UpdateRecordStatesCountInternal(false);
				this.InitializeControl(true);
				this.Invalidate();
			}
		}

		private void hsbLegend_Scroll(object sender, ScrollEventArgs e)
		{
			this.Legend.XOffset = this.hsbLegend.Value;
			this.Invalidate(this.Legend.Rectangle);
		}

		private void hsbData_Scroll(object sender, ScrollEventArgs e)
		{
			this.Invalidate(this.dataRectangle);
		}

		private void vsbData_ValueChanged(object sender, EventArgs e)
		{
			this.SetTopIndex(this.vsbData.Value, false);
		}

		private void vsbLegend_Scroll(object sender, ScrollEventArgs e)
		{
			// The scroll value becomes a negative drawing offset for the legend.
			this.legendYOffset = this.vsbLegend.Value * -1;
			this.Invalidate(this.Legend.Rectangle);
		}

		private void VehicleList_Enter(object sender, EventArgs e)
		{
			// Only the data area is repainted, so the selection can switch between its focus and
			// NoFocus colors.
			this.Invalidate(this.dataRectangle);
		}

		private void VehicleList_Leave(object sender, EventArgs e)
		{
			this.Invalidate(this.dataRectangle);
		}

		private void headerContextMenu_HideColumn_Click(object sender, EventArgs e)
		{
			// -1 means the header menu was not opened over a column.
			if (this.currentColumn > -1)
			{
				this.Columns[this.currentColumn].Visible = false;
				this.OnUserChangedColumnVisibility();
				this.InitializeControl(false);
				this.Invalidate();
			}
		}

		private void headerContextMenu_ShowHideColumns_Click(object sender, EventArgs e)
		{
			this.ShowColumnSelectionForm();
		}

		private void headerContextMenu_ColumnFilterInclusion_Click(object sender, EventArgs e)
		{
			this.ShowColumnFilterInclusionForm();
		}

		private void mnuFilterTextBoxColumnFilterInclusion_Click(object sender, EventArgs e)
		{
			this.ShowColumnFilterInclusionForm();
		}

		private void txtFilter_KeyPress(object sender, KeyPressEventArgs e)
		{
			// In the on-demand modes only Enter applies the filter.
			this.OnKeyPress(e);
			if ((this.userFilterMode == UserFilterMode.FilterOnDemandFromStart || this.userFilterMode == UserFilterMode.FilterOnDemandInside) && e.KeyChar == '\r')
			{
				this.SetUserFilter();
			}
		}

		private void txtFilter_KeyDown(object sender, KeyEventArgs e)
		{
			this.OnKeyDown(e);
		}

		private void txtFilter_TextChanged(object sender, EventArgs e)
		{
			// In the on-change modes every edit, including deleting characters, reapplies the
			// filter.
			if (this.userFilterMode == UserFilterMode.FilterOnChangeFromStart || this.userFilterMode == UserFilterMode.FilterOnChangeInside)
			{
				this.SetUserFilter();
			}
		}

		private void txtFilter_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				// The caption is reloaded on each right click, so a culture change shows without
				// rebuilding the menu.
				this.filterTextBoxContextMenu.MenuItems[0].Text = Globals.ResourceHandler.GetString("menu_ColumnFilterInclusion");
				this.filterTextBoxContextMenu.Show(this, new Point(this.txtFilter.Left + e.X, this.txtFilter.Top + e.Y));
			}
		}

		#endregion Event Handlers

		#region Mouse

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			// Takes focus on every mouse down, including clicks into the legend.
			this.Focus();

			// A click into the legend selects or deselects the record state under the mouse.
			if (this.Legend.Visible && this.Legend.Rectangle.Contains(e.Location))
			{
				for (int i = 0; i < this.Legend.RecordStates.Count; i++)
				{
					VehicleRecordState recordState = this.Legend.RecordStates[i];
					// Converts the mouse position into legend coordinates. Example: legend top
					// 200, legendYOffset -30, click at y 215 gives 215 - 200 + 30 = 45.
					if (recordState.Rectangle.Contains(e.X + this.Legend.XOffset, e.Y - this.Legend.Rectangle.Y - this.legendYOffset))
					{
						// The "all states" entry only ever becomes selected by a click; other
						// entries toggle.
						recordState.IsSelected = recordState.IsStatusForAllItems || !recordState.IsSelected;
						bool anySelected = false;
						foreach (VehicleRecordState other in this.Legend.RecordStates)
						{
							if (other.IsStatusForAllItems) continue;
							// Clicking the reset entry deselects every other state.
							if (recordState.IsStatusForAllItems) other.IsSelected = false;
							anySelected |= other.IsSelected;
						}
						if (this.Legend.RecordStates[0].IsStatusForAllItems)
						{
							// Entry 0, when it is the reset entry, is selected exactly when no
							// other state is; deselecting the last state selects it again.
							this.Legend.RecordStates[0].IsSelected = !anySelected;
						}
						this.SetStatusFilter();
						this.Invalidate();
						break;
					}
				}
				// Clicks inside the legend never reach the column and row handling, even when they
				// miss every entry.
				return;
			}

			ColumnInfo columnInfo;
			if (!this.GetRequestedColumn(e.X, e.Y, out columnInfo, 0))
				return;

			if (columnInfo.MouseOnHeader)
			{
				if (e.Button == MouseButtons.Right)
				{
					this.headerContextMenu.Show(this, e.Location);
				}
				else if (this.allowSorting && !columnInfo.MouseOnColumnMargin)
				{
					// A click on the heading sorts by the column; a second click reverses the order.
					this.ascendingSort = (this.currentSortColumn == columnInfo.Column) ? !this.ascendingSort : true;
					this.currentSortColumn = columnInfo.Column;
					this.SetSorting();
					this.Invalidate();
				}
				return;
			}

			if (e.Button == MouseButtons.Right && !this.AllowSelectionWithRightMouseButton)
				return;

			// Stored before the row checks, so it is updated even when the click selects nothing.
			this.currentActionColumnInfo = columnInfo;
			int rowIndex = columnInfo.MouseRowIndex;
			// Disabled rows and positions outside the view cannot be selected by mouse.
			if (rowIndex < 0 || this.dataView == null || rowIndex >= this.dataView.Count || !this.IsRowEnabled(rowIndex))
				return;

			if (this.multiSelect && e.Button == MouseButtons.Left && (Control.ModifierKeys & Keys.Control) == Keys.Control)
			{
				// Ctrl+click adds the row to the selection or removes it.
				CancelEventArgs cancelArgs = new CancelEventArgs(false);
				this.OnSelectionChanging(cancelArgs);
				if (cancelArgs.Cancel) return;

				DataRow row = this.dataView[rowIndex].Row;
				if (this.SelectedRows.Contains(row))
				{
					this.SelectedRows.Remove(row);
					// List<int>.Remove removes the first entry equal to rowIndex, not the entry at
					// that position.
					this.selectedIndices.Remove(rowIndex);
				}
				else
				{
					this.SelectedRows.Add(row);
					this.selectedIndices.Add(rowIndex);
				}
				this.lastSelectedRowIndex = rowIndex;
				this.OnSelectionChanged(new SelectionChangedEventArgs(this.SelectedRows));
				this.Invalidate(this.dataRectangle);
			}
			else if (this.SelectedIndex != rowIndex)
			{
				// Clicking the row SelectedIndex already returns changes nothing.
				this.SelectedIndex = rowIndex;
			}
		}

		protected override void OnMouseDoubleClick(MouseEventArgs e)
		{
			base.OnMouseDoubleClick(e);

			ColumnInfo columnInfo;
			// -1 marks the header, so double-clicking a heading does not raise
			// DoubleClickOnDataRow.
			if (this.GetRequestedColumn(e.X, e.Y, out columnInfo, 0) && columnInfo.MouseRowIndex > -1)
			{
				this.OnDoubleClickOnDataRow();
			}
		}

		#endregion

		#region Nested types

		public class ColumnInfo
		{
			public VehicleListColumn Column;
			public int ColumnX;
			public int CurrentMouseX;
			public int DropX;
			public int Index;
			public bool MouseOnColumnMargin;
			public int MouseRowIndex;
			public int MouseX;

			public bool MouseOnHeader
			{
				// A mouse row index of -1 marks the header row.
				get { return (this.MouseRowIndex == -1); }
			}

			public ColumnInfo(VehicleListColumn column, int index, int columnX, int dropX, int mouseX, bool mouseOnColumnMargin, int mouseRowIndex)
			{
				this.Column = column;
				this.Index = index;
				this.ColumnX = columnX;
				this.DropX = dropX;
				this.MouseX = mouseX;
				// int.MinValue means no current mouse position has been recorded yet.
				this.CurrentMouseX = int.MinValue;
				this.MouseOnColumnMargin = mouseOnColumnMargin;
				this.MouseRowIndex = mouseRowIndex;
			}
		}

		public class SelectionChangedEventArgs : EventArgs
		{
			public List<DataRow> SelectedRows;

			internal SelectionChangedEventArgs(List<DataRow> rows)
			{
				// Holds the control's own list, not a copy: handlers see later selection changes,
				// and changes they make alter the selection.
				this.SelectedRows = rows;
			}
		}

		public delegate void SelectionChangedHandler(object sender, SelectionChangedEventArgs e);

		#endregion
	}
}
