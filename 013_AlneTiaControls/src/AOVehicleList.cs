namespace AlneTia.Controls {
  using System;
  using System.Collections.Generic;
	using System.ComponentModel;
	using System.Data;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Threading;
	using System.Windows.Forms;

	using AlneTia.Common;
	using AlneTia.Data;

	/// <summary>
	/// Custom control.
	/// </summary>
	[DefaultEvent("SelectionChanged")]
	[SkipChildControls()]
	[Serializable()]
	public partial class AOVehicleList : System.Windows.Forms.Control, IAOControl, IExtendedInputControl, ITabTrapable, ICultureChange {

		/// <summary>
		/// This is the minimum width in pixels used for the column border that the mouse reacts to.
		/// </summary>
		private const int MINIMAL_VIRTUAL_MOUSE_COLUMN_BORDER_WITDH = 4;

		#region Controlvariables

		private AOHScrollBar hsbLegend;
		private AOHScrollBar hsbData;
		private AOVScrollBar vsbData;
		internal AOVScrollBar vsbLegend;

		internal AOTextBox txtFilter;
		internal AOLabel lblFilter;

		private MenuItem mnuHeaderContextMenuHideColumn;
		private MenuItem mnuHeaderContextMenuShowHideColumn;

		private MenuItem mnuHeaderContextMenuColumnFilterInclusion;
		private MenuItem mnuFilterTextBoxColumnFilterInclusion;

		/// <summary>
		/// Cached height of the sort icon drawn in the heading row.
		/// </summary>
		private int sortIconHeight;

		#endregion

		#region Functionvariables

		/// <summary>
		/// Das Rechteck, in dem die Daten gezeichnet werden.
		/// </summary>
		private Rectangle dataRectangle;

		/// <summary>
		/// Das Columninfo Objekt der Columnspalte, die derzeit die Aktionen enthält
		/// Drag&Drop auf dieser Spalte wird ignoriert!
		/// </summary>
		private ColumnInfo currentActionColumnInfo;

		/// <summary>
		/// Die Spalte, nach der sortiert ist.
		/// </summary>
		private VehicleListColumn currentSortColumn;

		/// <summary>
		/// Die graphics Klasse
		/// </summary>
		private Graphics graphics;

		/// <summary>
		/// Die originale BackColor zu Beginn.
		/// </summary>
		private Color originalBackColor;

		/// <summary>
		/// Der Offset der Legende (von oben).
		/// </summary>
		private int legendYOffset;

		/// <summary>
		/// Timer für das automatische scrollen, wenn Columns verschoben werden.
		/// </summary>
		private System.Windows.Forms.Timer columnMoveTimer;

		/// <summary>
		/// Die Y; Positionen der Rows
		/// </summary>
		private List<int> rowYPositions = new List<int>();

		/// <summary>
		/// Die Heights der Rows.
		/// </summary>
		private List<int> rowHeights = new List<int>();

		/// <summary>
		/// Höhe der Heading Row.
		/// </summary>
		private int headingRowHeight;

		/// <summary>
		/// Höhe der Rows (aller) in Pixel
		/// </summary>
		private int dataHeight;

		/// <summary>
		/// Die Spalte, über der sich der Mauszeiger gerade befindet.
		/// </summary>
		private int currentColumn;

		/// <summary>
		/// Das Contextmenu für den Header
		/// </summary>
		private ContextMenu headerContextMenu;

		/// <summary>
		/// Contextmenu für die Filter Textbox.
		/// </summary>
		private ContextMenu filterTextBoxContextMenu;

		/// <summary>
		/// Gibt an, ob die DataTable-Changed Events behandelt werden sollen.
		/// </summary>
		private bool handleDataTableChangedEvents;

		/// <summary>
		/// Gibt an, ob Datachange Events behandelt werden sollen.
		/// </summary>
		private bool dontHandleDataChangedEvents;

		/// <summary>
		/// Die DataView.
		/// </summary>
		protected DataView dataView;

		/// <summary>
		/// Der Offset pro Row der Schiftart. Zum horizontalen Ausrichten des Textes.
		/// </summary>
		internal float FontYMargin;

		#endregion

		#region Pens/Brushes/Colors

		//Default Brush, Pen, Color
		private Pen dottedLinePen;
		/// <summary>
		/// Each drawing colour below is cached as a Pen or Brush so painting does not allocate GDI+
		/// objects per row. The setters own and dispose these objects.
		/// </summary>
		private Brush defaultTextBrush;
		private Color focussedBackColor;

		private Pen rowForegroundPen;
		private Brush rowTextBrush;
		private Color rowBackColor;
		private Brush rowBackgroundBrush;
		private Pen rowBorderPen;

		private Pen alternatingRowForegroundPen;
		private Brush alternatingRowTextBrush;
		private Color alternatingRowBackColor;
		private Brush alternatingRowBackgroundBrush;
		private Pen alternatingRowBorderPen;

		/// <summary>
		/// Selected rows have separate brush and pen sets for the focused and the unfocused state
		/// (see the NoFocus fields).
		/// </summary>
		private Brush selectedRowBackgroundBrush;
		private Color selectedRowBackColor;
		private Pen selectedRowBorderPen;

		private Brush disabledRowBackgroundBrush;
		private Pen disabledRowBorderPen;

		private Brush disabledAlternatingRowBackgroundBrush;
		private Pen disabledAlternatingRowBorderPen;

		private Brush selectedRowBackgroundBrushNoFocus;
		private Color selectedRowBackColorNoFocus;
		private Pen selectedRowBorderPenNoFocus;


		private Brush selectedRowTextBrush;
		private Color selectedRowForeColor;

		private Brush disabledRowTextBrush;
		private Color disabledRowForeColor;

		private Brush disabledAlternatingRowTextBrush;
		private Color disabledAlternatingRowForeColor;

		private Brush headingTextBrush;
		private Brush sortIconBrush;
		private Color headingForeColor;
		private Color headingBackColor;
		private Color headingBorderColor;

		private Brush selectedRowTextBrushNoFocus;
		private Color selectedRowForeColorNoFocus;

		/// <summary>
		/// The brushes for the separator line, normal and during a column move, are replaced by
		/// their colour setters and never repaint by themselves.
		/// </summary>
		private Brush columnSeparatorLineBrush;
		private Brush columnSeparatorLineMoveBrush;

		#endregion

		/// <summary>
		/// The table whose rows are shown. Changes to it reach the list through the DataView and
		/// the changed-event flags.
		/// </summary>
		private AODataTable dataTable;

		/// <summary>
		/// Columns are hidden from the designer and not serialized, so they have to be set up in
		/// code at runtime.
		/// </summary>
		[Description("Verwaltet die Spalten der Liste")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public VehicleListColumnCollection Columns;

		/// <summary>
		/// Row colour rules are likewise excluded from the property grid and from designer
		/// serialization.
		/// </summary>
		[Browsable(false)]
		public DataListRowColorCollection RowColors;

		private int topIndex;
		private VehicleListAlignment alignment;
		private string toolTip;
		private bool handleReturnAsTab;

		#region Controlproperties

		/// <summary>
		/// Gibt die Vordergrundfarbe an.
		/// </summary>
		[Category("Appearance"),
			Description("Gibt die Vordergrundfarbe an"),
			Browsable(false),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
			DefaultValue(typeof(Color), "Black")]
		public override Color ForeColor {

			get {
				return base.ForeColor;
			}
			set {
				base.ForeColor = value;

				// Each colour change replaces the GDI+ objects. The old brush and pen are disposed
				// first so the native handles are not left to the finalizer.
				if (defaultTextBrush != null) {
					defaultTextBrush.Dispose();
				}
				defaultTextBrush = new SolidBrush(value);

				if (dottedLinePen != null) {
					dottedLinePen.Dispose();
				}
				// The dotted pen follows ForeColor and is recreated with it, so it always uses the
				// current foreground colour.
				dottedLinePen = new Pen(value);
				// DashStyle must be set again on every new pen, because a fresh Pen starts with a
				// solid dash style.
				dottedLinePen.DashStyle = DashStyle.Dot;
			}
		}

		/// <summary>
		/// Gibt die Hintergrundfarbe an.
		/// </summary>
		[Description("Gibt die Hintergrundfarbe an")]
		[Category("Appearance")]
		[DefaultValue(typeof(Color), "212, 219, 220")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public override Color BackColor {

			get {
				return base.BackColor;
			}
			set {
				base.BackColor = value;
				// The value set through this property is also kept in originalBackColor, so the
				// colour assigned by the caller stays available even if base.BackColor is later
				// changed by other code.
				originalBackColor = value;
			}
		}

		/// <summary>
		/// Definiert die Hintergrundfarbe, wenn das Steuerelement den Fokus besitzt.
		/// </summary>
		[Description("Definiert die Hintergrundfarbe, wenn das Steuerelement den Fokus besitzt")]
		[Category("Appearance")]
		[DefaultValue(typeof(Color), "212, 219, 220")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Color FocussedBackColor {

			get {
				return focussedBackColor;
			}
			set {
				focussedBackColor = value;
				// Changing this colour repaints the whole control, not just the data rectangle.
				Invalidate();
			}
		}

		/// <summary>
		/// Gibt die Vordergrundfarbe einer Zeile an
		/// </summary>
		[Description("Gibt die Vordergrundfarbe einer Zeile an")]
		[Category("Appearance")]
		[DefaultValue(typeof(Color), "Black")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Color RowForeColor {

			get {
				// The colour is read back from the pen rather than from a separate field, so the
				// pen has to exist (created by the setter) before this getter is used.
				return rowForegroundPen.Color;
			}
			set {
				if (rowForegroundPen != null) {
					rowForegroundPen.Dispose();
				}
				if (rowTextBrush != null) {
					rowTextBrush.Dispose();
				}

				// The pen and the text brush are always recreated together, so line drawing and
				// text drawing in ordinary rows share one colour.
				rowForegroundPen = new Pen(value);
				rowTextBrush = new SolidBrush(value);

				Invalidate();
			}
		}

		/// <summary>
		/// Gibt die Hintergrundfarbe einer Zeile an
		/// </summary>
		[Description("Gibt die Hintergrundfarbe einer Zeile an")]
		[Category("Appearance")]
		[DefaultValue(typeof(Color), "212, 219, 220")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Color RowBackColor {

			get {
				return rowBackColor;
			}
			set {

				if (rowBackgroundBrush != null)
					rowBackgroundBrush.Dispose();

				// The brush is used for painting and the Color field serves the getter; both are
				// updated together to keep them in step.
				rowBackgroundBrush = new SolidBrush(value);
				rowBackColor = value;

				Invalidate();
			}
		}

		/// <summary>
		/// Gibt die Rahmenfarbe einer Zeile an
		/// </summary>
		[Description("Gibt die Rahmenfarbe einer Zeile an")]
		[Category("Appearance")]
		[DefaultValue(typeof(Color), "Transparent")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Color RowBorderColor {

			get {
				// There is no separate Color field for the border; the pen is the only store, so
				// the setter must run before the getter is read.
				return rowBorderPen.Color;
			}
			set {

				if (rowBorderPen != null)
					rowBorderPen.Dispose();

				rowBorderPen = new Pen(value);
				Invalidate();
			}
		}

		/// <summary>
		/// Gibt die Vordergrundfarbe jeder zweiten Zeile an
		/// </summary>
		[Description("Gibt die Vordergrundfarbe jeder zweiten Zeile an")]
		[Category("Appearance")]
		[DefaultValue(typeof(Color), "Black")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Color AlternatingRowForeColor {

			get {
				// As with RowForeColor, the colour lives only in the pen, so the pen must have
				// been created before reading.
				return alternatingRowForegroundPen.Color;
			}
			set {
				if (alternatingRowForegroundPen != null) {
					alternatingRowForegroundPen.Dispose();
				}
				if (alternatingRowTextBrush != null) {
					alternatingRowTextBrush.Dispose();
				}

				// The pen and brush for alternating rows are replaced together so both stay on the
				// same colour.
				alternatingRowForegroundPen = new Pen(value);
				alternatingRowTextBrush = new SolidBrush(value);

				Invalidate();
			}
		}

		/// <summary>
		/// Gibt die Hintergrundfarbe jeder zweiten Zeile an
		/// </summary>
		[Description("Gibt die Hintergrundfarbe jeder zweiten Zeile an")]
		[Category("Appearance")]
		[DefaultValue(typeof(Color), "231, 235, 236")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Color AlternatingRowBackColor {

			get {
				return alternatingRowBackColor;
			}
			set {

				if (alternatingRowBackgroundBrush != null)
					alternatingRowBackgroundBrush.Dispose();

				alternatingRowBackgroundBrush = new SolidBrush(value);
				alternatingRowBackColor = value;

				Invalidate();
			}
		}

		/// <summary>
		/// Gibt die Rahmenfarbe einer alternierenden Zeile an
		/// </summary>
		[Description("Gibt die Rahmenfarbe einer alternierenden Zeile an")]
		[Category("Appearance")]
		[DefaultValue(typeof(Color), "Transparent")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Color AlternatingRowBorderColor {

			get {
				return alternatingRowBorderPen.Color;
			}
			set {

				if (alternatingRowBorderPen != null)
					alternatingRowBorderPen.Dispose();

				alternatingRowBorderPen = new Pen(value);
				Invalidate();
			}
		}

		/// <summary>
		/// Bestimmt die Hintergrundfarbe der selektierten Zeile, wenn das Steuerelement den Fokus besitzt
		/// </summary>
		[Description("Bestimmt die Hintergrundfarbe der selektierten Zeile, wenn das Steuerelement den Fokus besitzt")]
		[DefaultValue(typeof(Color), "114, 183, 206")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Color SelectedRowBackColor {

			get {
				return selectedRowBackColor;
			}
			set {
				selectedRowBackColor = value;

				if (selectedRowBackgroundBrush != null)
					selectedRowBackgroundBrush.Dispose();

				selectedRowBackgroundBrush = new SolidBrush(value);

				// Only the data rectangle is repainted, because selection colours do not affect
				// the heading-free areas outside it. Other row colours above repaint the whole
				// control.
				Invalidate(dataRectangle);
			}
		}

		/// <summary>
		/// Bestimmt die Randfarbe der selektierten Zeile, wenn das Steuerelement den Fokus besitzt
		/// </summary>
		[Description("Bestimmt die Randfarbe der selektierten Zeile, wenn das Steuerelement den Fokus besitzt")]
		[DefaultValue(typeof(Color), "Transparent")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Color SelectedRowBorderColor {

			get {
				// The border colour is read from the pen, so the pen must exist before this getter
				// is used.
				return selectedRowBorderPen.Color;
			}
			set {

				if (selectedRowBorderPen != null)
					selectedRowBorderPen.Dispose();

				selectedRowBorderPen = new Pen(value);
				Invalidate(dataRectangle);
			}
		}

		/// <summary>
		/// Bestimmt die Hintergrundfarbe der deaktivierten Zeilen
		/// </summary>
		[Description("Bestimmt die Hintergrundfarbe der deaktivierten Zeilen")]
		[DefaultValue(typeof(Color), "205, 215, 225")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Color DisabledRowBackColor {

			get {
				return disabledRowBackColor;
			}
			set {
				disabledRowBackColor = value;

				if (disabledRowBackgroundBrush != null) {
					disabledRowBackgroundBrush.Dispose();
				}
				// The disabled background keeps its own Color field for the getter and a brush for
				// painting; both change together.
				disabledRowBackgroundBrush = new SolidBrush(value);
				Invalidate(dataRectangle);
			}
		}

		/// <summary>
		/// Bestimmt die Randfarbe der deaktivierten Zeilen
		/// </summary>
		[Description("Bestimmt die Randfarbe der deaktivierten Zeilen")]
		[DefaultValue(typeof(Color), "Transparent")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Color DisabledRowBorderColor {

			get {
				return disabledRowBorderPen.Color;
			}
			set {

				if (disabledRowBorderPen != null)
					disabledRowBorderPen.Dispose();

				disabledRowBorderPen = new Pen(value);
				Invalidate(dataRectangle);
			}
		}

		/// <summary>
		/// Bestimmt die Hintergrundfarbe der deaktivierten, alternierenden Zeilen
		/// </summary>
		[Description("Bestimmt die Hintergrundfarbe der deaktivierten, alternierenden Zeilen")]
		[DefaultValue(typeof(Color), "215, 225, 235")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Color DisabledAlternatingRowBackColor {

			get {
				return disabledAlternatingRowBackColor;
			}
			set {
				disabledAlternatingRowBackColor = value;

				if (disabledAlternatingRowBackgroundBrush != null) {
					disabledAlternatingRowBackgroundBrush.Dispose();
				}
				// Disabled alternating rows have their own brush, separate from the enabled
				// alternating one, so the two can differ.
				disabledAlternatingRowBackgroundBrush = new SolidBrush(value);
				Invalidate(dataRectangle);
			}
		}

		/// <summary>
		/// Bestimmt die Randfarbe der deaktivierten, alternierenden Zeilen
		/// </summary>
		[Description("Bestimmt die Randfarbe der deaktivierten, alternierenden Zeilen")]
		[DefaultValue(typeof(Color), "Transparent")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Color DisabledAlternatingRowBorderColor {
			get {
				return disabledAlternatingRowBorderPen.Color;
			}
			set {

				if (disabledAlternatingRowBorderPen != null)
					disabledAlternatingRowBorderPen.Dispose();

				disabledAlternatingRowBorderPen = new Pen(value);
				Invalidate(dataRectangle);
			}
		}

		/// <summary>
		/// Bestimmt die Hintergrundfarbe der selektierten Zeile wenn das Steuerelement den Fokus nicht besitzt
		/// </summary>
		[Description("Bestimmt die Hintergrundfarbe der selektierten Zeile wenn das Steuerelement den Fokus nicht besitzt")]
		[DefaultValue(typeof(Color), "128, 114, 183, 206")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Color SelectedRowBackColorNoFocus {

			get {
				return selectedRowBackColorNoFocus;
			}
			set {
				selectedRowBackColorNoFocus = value;

				if (selectedRowBackgroundBrushNoFocus != null)
					selectedRowBackgroundBrushNoFocus.Dispose();

				// The default for this colour has alpha 128, so a selected row without focus is
				// blended with the row background beneath it instead of covering it.
				selectedRowBackgroundBrushNoFocus = new SolidBrush(value);
				Invalidate(dataRectangle);
			}
		}

		/// <summary>
		/// Bestimmt die Rahmenfarbe der selektierten Zeile wenn das Steuerelement den Fokus nicht besitzt
		/// </summary>
		[Description("Bestimmt die Rahmenfarbe der selektierten Zeile wenn das Steuerelement den Fokus nicht besitzt")]
		[DefaultValue(typeof(Color), "Transparent")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Color SelectedRowBorderColorNoFocus {

			get {
				return selectedRowBorderPenNoFocus.Color;
			}
			set {
				if (selectedRowBorderPenNoFocus != null) {
					selectedRowBorderPenNoFocus.Dispose();
				}
				// The no-focus border pen is independent of SelectedRowBorderColor; both have to
				// be set to change the border in every focus state.
				selectedRowBorderPenNoFocus = new Pen(value);
				Invalidate(dataRectangle);
			}
		}

		/// <summary>
		/// Gibt die Farbe der Textausgaben bei einem selektierten Eintrag an
		/// </summary>
		[Description("Gibt die Farbe der Textausgaben bei einem selektierten Eintrag an")]
		[DefaultValue(typeof(Color), "Black")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Color SelectedRowForeColor {

			get {
				return selectedRowForeColor;
			}
			set {
				selectedRowForeColor = value;

				if (selectedRowTextBrush != null)
					selectedRowTextBrush.Dispose();

				selectedRowTextBrush = new SolidBrush(value);
				Invalidate(dataRectangle);
			}
		}

		/// <summary>
		/// Gibt die Farbe der Textausgaben für deaktivierte Zeilen an
		/// </summary>
		[Description("Gibt die Farbe der Textausgaben für deaktivierte Zeilen an")]
		[DefaultValue(typeof(Color), "DarkGray")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Color DisabledRowForeColor {

			get {
				return disabledRowForeColor;
			}
			set {
				disabledRowForeColor = value;

				if (disabledRowTextBrush != null)
					disabledRowTextBrush.Dispose();

				disabledRowTextBrush = new SolidBrush(value);
				Invalidate(dataRectangle);
			}
		}

		/// <summary>
		/// Gibt die Farbe der Textausgaben für deaktivierte, alternierende Zeilen an
		/// </summary>
		[Description("Gibt die Farbe der Textausgaben für deaktivierte, alternierende Zeilen an")]
		[DefaultValue(typeof(Color), "DarkGray")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Color DisabledAlternatingRowForeColor {

			get {
				return disabledAlternatingRowForeColor;
			}
			set {
				disabledAlternatingRowForeColor = value;

				if (disabledAlternatingRowTextBrush != null)
					disabledAlternatingRowTextBrush.Dispose();

				disabledAlternatingRowTextBrush = new SolidBrush(value);
				Invalidate(dataRectangle);
			}
		}

		/// <summary>
		/// Gibt die Farbe der Überschrift an
		/// </summary>
		[Description("Gibt die Farbe der Überschrift an")]
		[DefaultValue(typeof(Color), "Black")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Color HeadingForeColor {
			get {
				return headingForeColor;
			}
			set {
				headingForeColor = value;

				if (headingTextBrush != null)
					headingTextBrush.Dispose();

				headingTextBrush = new SolidBrush(value);

				if (sortIconBrush != null)
					sortIconBrush.Dispose();

				// The sort icon uses the heading text colour at alpha 128 (about half opacity),
				// and any alpha in the value is dropped. For example, Black (0, 0, 0) gives
				// ARGB(128, 0, 0, 0).
				sortIconBrush = new SolidBrush(Color.FromArgb(128, value.R, value.G, value.B));

				Invalidate(dataRectangle);
			}
		}

		/// <summary>
		/// Gibt die Hintergrundfarbe der Überschrift an
		/// </summary>
		[Description("Gibt die Hintergrundfarbe der Überschrift an")]
		[DefaultValue(typeof(Color), "195, 205, 215")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Color HeadingBackColor {

			get {
				return headingBackColor;
			}
			set {
				// The heading colours are kept only as Color values with no cached brush, so
				// nothing needs disposing on change.
				headingBackColor = value;
				Invalidate(dataRectangle);
			}
		}

		/// <summary>
		/// Gibt die Rahmenfarbe der Überschrift an
		/// </summary>
		[Description("Gibt die Rahmenfarbe der Überschrift an")]
		[DefaultValue(typeof(Color), "195, 205, 215")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Color HeadingBorderColor {

			get {
				return headingBorderColor;
			}
			set {
				headingBorderColor = value;
				Invalidate(dataRectangle);
			}
		}

		/// <summary>
		/// Gibt die Farbe der Textausgaben bei einem selektierten Eintrag an
		/// </summary>
		[Description("Gibt die Farbe der Textausgaben bei einem selektierten Eintrag an")]
		[DefaultValue(typeof(Color), "Black")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Color SelectedRowForeColorNoFocus {

			get {
				return selectedRowForeColorNoFocus;
			}
			set {
				selectedRowForeColorNoFocus = value;

				if (selectedRowTextBrushNoFocus != null)
					selectedRowTextBrushNoFocus.Dispose();

				selectedRowTextBrushNoFocus = new SolidBrush(value);
				Invalidate(dataRectangle);
			}
		}

		/// <summary>
		/// Definiert die Farbe der Linie, die zwischen den Spalten gezeichnet wird
		/// </summary>
		[Description("Definiert die Farbe der Linie, die zwischen den Spalten gezeichnet wird")]
		[DefaultValue(typeof(Color), "White")]
		[Category("Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Color ColumnSeparatorLineColor {

			get {
				return columnSeparatorLineColor;
			}
			set {
				columnSeparatorLineColor = value;

				if (columnSeparatorLineBrush != null)
					columnSeparatorLineBrush.Dispose();

				// No Invalidate is called here, so the new separator colour becomes visible only
				// at the next repaint triggered elsewhere.
				columnSeparatorLineBrush = new SolidBrush(value);
			}
		}

		/// <summary>
		/// Definiert die Farbe der Linie, die zwischen den Spalten gezeichnet wird wenn eine Spalte verschoben wird
		/// </summary>
		[Description("Definiert die Farbe der Linie, die zwischen den Spalten gezeichnet wird wenn eine Spalte verschoben wird")]
		[DefaultValue(typeof(Color), "White")]
		[Category("Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Color ColumnSeparatorLineMoveColor {

			get {
				return columnSeparatorLineMoveColor;
			}
			set {
				columnSeparatorLineMoveColor = value;

				if (columnSeparatorLineMoveBrush != null)
					columnSeparatorLineMoveBrush.Dispose();

				// Like ColumnSeparatorLineColor, this does not repaint. The move colour only
				// appears while a column is being dragged.
				columnSeparatorLineMoveBrush = new SolidBrush(value);
			}
		}

		/// <summary>
		/// Definiert die Schriftart der Textausgaben (außer denen der Legende)
		/// </summary>
		[Description("Definiert die Schriftart der Textausgaben (außer denen der Legende)")]
		[Category("Appearance")]
		[DefaultValue(typeof(Font), "Tahoma, 8pt")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public new Font Font {

			get {
				return base.Font;
			}
			set {
				// base.Font must be set first because both derived fonts below read name, size and
				// style from it.
				base.Font = value;
				// The heading font takes only name and size from the new font; its style always
				// comes from headingFontStyle, so a bold or italic base font does not carry over
				// into the heading.
				headingFont = new Font(base.Font.Name, base.Font.Size, headingFontStyle);
				// Bold is added to the existing style rather than replacing it. For example,
				// Italic becomes Italic | Bold, and a font that is already bold stays unchanged.
				boldDataFont = new Font(Font.Name, Font.Size, Font.Style | FontStyle.Bold);

				// Row and heading heights depend on the font metrics, so dimensions are
				// recalculated before the repaint is requested.
				CalcDimensions();
				Invalidate(dataRectangle);
			}
		}

		/// <summary>
		/// Definiert den Schriftart-Stil der Überschrift
		/// </summary>
		[Description("Definiert den Schriftart-Stil der Überschrift")]
		[DefaultValue(typeof(FontStyle), "1")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public FontStyle HeadingFontStyle {
			get {
				return headingFontStyle;
			}
			set {
				headingFontStyle = value;
				// This is built from base.Font, not the current heading font, so changing the
				// style never changes the heading's name or size.
				headingFont = new Font(base.Font.Name, base.Font.Size, headingFontStyle);

				Invalidate(dataRectangle);
			}
		}

		/// <summary>
		/// This is a pass-through that only hides the property from the designer; it adds no
		/// behaviour.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public override Image BackgroundImage {
			get {
				return base.BackgroundImage;
			}
			set {
				base.BackgroundImage = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public override ImageLayout BackgroundImageLayout {
			get {
				return base.BackgroundImageLayout;
			}
			set {
				base.BackgroundImageLayout = value;
			}
		}

		/// <summary>
		/// Padding is hidden from the designer and from IntelliSense. Layout uses the margin and
		/// padding properties of this control instead.
		/// </summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new Padding Padding {
			get {
				return base.Padding;
			}
			set {
				base.Padding = value;
			}
		}

		/// <summary>
		/// Text is hidden because the control shows rows, not a caption. The value is still stored
		/// on the base control.
		/// </summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override string Text {
			get {
				return base.Text;
			}
			set {
				base.Text = value;
			}
		}

		/// <summary>
		/// Definiert die Breite der Linie, die zwischen den Spalten gezeichnet wird. Bei einer Breite <= 0 wird keine Linie gezeichnet
		/// </summary>
		[Description("Definiert die Breite der Linie, die zwischen den Spalten gezeichnet wird. Bei einer Breite <= 0 wird keine Linie gezeichnet")]
		[DefaultValue(1)]
		[Category("Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public int ColumnSeparatorLineWidth {
			get {
				return columnSeparatorLineWidth;
			}
			set {
				// A width of 0 or less means no separator line is drawn, as stated in the
				// description. Negative values are stored unchanged.
				columnSeparatorLineWidth = value;
				Invalidate(dataRectangle);
			}
		}

		/// <summary>
		/// Definiert den oberen Rand, der für die Befehls-Icons verwendet wird. Diese Eigenschaft wird zurzeit nich verwendet, da keine Befehls-Icons verwendet werden.
		/// </summary>
		[Description("Definiert den oberen Rand, der für die Befehls-Icons verwendet wird. Diese Eigenschaft wird zurzeit nich verwendet, da keine Befehls-Icons verwendet werden.")]
		[DefaultValue(0)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public int CommandIconMargin {
			get {
				return commandIconMargin;
			}
			set {
				// Returning on an unchanged value avoids a full InitializeControl(false) and
				// repaint when the designer or code reassigns the same margin.
				if (commandIconMargin == value)
					return;

				commandIconMargin = value;

				// InitializeControl(false) rebuilds the layout from the margins, so each margin
				// change costs a full layout pass.
				InitializeControl(false);
				Invalidate();
			}
		}

		/// <summary>
		/// Bestimmt den linken Rand
		/// </summary>
		[Description("Bestimmt den linken Rand")]
		[DefaultValue(0)]
		[Category("Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public int LeftMargin {
			get {
				return leftMargin;
			}
			set {
				// Same early return as CommandIconMargin: the layout is rebuilt only when the left
				// margin actually changes.
				if (leftMargin == value)
					return;

				leftMargin = value;

				InitializeControl(false);
				Invalidate();
			}
		}

		/// <summary>
		/// Gibt den Rand zwischen zwei Zeilen an
		/// </summary>
		[Description("Gibt den Rand zwischen zwei Zeilen an")]
		[DefaultValue(0)]
		[Category("Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public int RowMargin {
			get {
				return rowMargin;
			}
			set {
				// Unlike LeftMargin there is no equality check, so every assignment rebuilds the
				// layout through InitializeControl(false), even with the same value.
				rowMargin = value;

				InitializeControl(false);
				Invalidate();
			}
		}

		/// <summary>
		/// Gibt den inneren Rand zum Text innerhalb einer Spalte an
		/// </summary>
		[Description("Gibt den inneren Rand zum Text innerhalb einer Spalte an")]
		[DefaultValue(4)]
		[Category("Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public int TextPadding {
			get {
				return textPadding;
			}
			set {
				// Text padding acts only inside a column horizontally and leaves row heights
				// alone, so no dimension recalculation is needed.
				textPadding = value;
				// The whole control is repainted, because text in the heading row also uses this
				// padding.
				Invalidate();
			}
		}

		/// <summary>
		/// Gibt den Rand zwischen dem oberen bzw. unteren Rand der Zeile und dem Text an
		/// </summary>
		[Description("Gibt den Rand zwischen dem oberen bzw. unteren Rand der Zeile und dem Text an")]
		[DefaultValue(3)]
		[Category("Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public int RowPadding {
			get {
				return rowPadding;
			}
			set {
				rowPadding = value;
				// RowPadding is added above and below the text and so changes every row height.
				// That is why dimensions are recalculated here, while TextPadding only needs a
				// repaint.
				CalcDimensions();
				Invalidate();
			}
		}

		#endregion
	}
}
