using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using AlneTia.Utils;
using AlneTia.Common;
using AlneTia.Common.NullableTypes;
using AlneTia.Data;

namespace AlneTia.Controls
{
	/// <summary>
	/// Steuerelement zur Darstellung von Inhalten aus der Datenbank in Tabellenform. Das Steuerelement enthält das Modul "Legende"
	/// Die Verknüpfung mit dem Datenmodell erfolgt über eine DataView (Bindung von vorhandenen Tabellen)
	/// </summary>
	[Serializable]
	[DefaultEvent("SelectionChanged")]
	[SkipChildControls]
	public partial class AODataListBase : Control, IAOControl, IExtendedInputControl, ITabTrapable, IReadOnlySupport, ICultureChange
	{
		#region variable descriptions

		// modules
		/// <summary>
		/// legend component
		/// </summary>
		internal DataListLegend legend;

		// measurement
		/// <summary>minimal width of the virtual mouse border of a column</summary>
		private const int MINIMAL_VIRTUAL_MOUSE_COLUMN_BORDER_WITDH = 4;

		// default colors
		/// <summary>verwaltet die ausgewählte Farbe für den Hintergrund der Zeilen</summary>
		private Brush rowBackgroundBrush;
		/// <summary>verwaltet die Rahmenfarbe der Zeilen</summary>
		private Pen rowBorderPen;
		/// <summary>verwaltet die Vordergrundfarbe der Zeilen</summary>
		private Pen rowForegroundPen;
		/// <summary>verwaltet die ausgewählte Farbe für den Hintergrund alternierender Zeilen</summary>
		private Brush alternatingRowBackgroundBrush;
		/// <summary>verwaltet die Rahmenfarbe alternierender Zeilen</summary>
		private Pen alternatingRowBorderPen;
		/// <summary>verwaltet die Vordergrundfarbe alternierender Zeilen</summary>
		private Pen alternatingRowForegroundPen;
		/// <summary>verwaltet die ausgewählte Farbe für den Hintergrund selektierter Dateneinträge bei fokussierten Controls</summary>
		private Brush selectedRowBackgroundBrush;
		/// <summary>verwaltet die ausgewählte Farbe für den Hintergrund selektierter Dateneinträge bei Controls ohne Focus</summary>
		private Brush selectedRowBackgroundBrushNoFocus;
		/// <summary>verwaltet die ausgewählte Farbe für den Hintergrund deaktivierter Dateneinträge</summary>
		private Brush disabledRowBackgroundBrush;
		/// <summary>verwaltet den ausgewählten Hintergrund für alternierende, deaktivierte Dateneinträge</summary>
		private Brush disabledAlternatingRowBackgroundBrush;
		/// <summary>verwaltet die ausgewählte Farbe für den Rand selektierter Dateneinträge bei fokussierten Controls</summary>
		private Pen selectedRowBorderPen;
		/// <summary>verwaltet die ausgewählte Farbe für den Rand selektierter Dateneinträge bei Controls ohne Focus</summary>
		private Pen selectedRowBorderPenNoFocus;
		/// <summary>manages the column separator line</summary>
		private Brush columnSeparatorLineBrush;
		/// <summary>manages the column separator line when a column is moved</summary>
		private Brush columnSeparatorLineMoveBrush;
		/// <summary>manages column header sort icons</summary>
		private Brush sortIconBrush;
		/// <summary>verwaltet die ausgewählte Farbe für den Rand deaktivierter Dateneinträge</summary>
		private Pen disabledRowBorderPen;
		/// <summary>verwaltet die ausgewählte Farbe für den Rand deaktivierter, alternierender Dateneinträge</summary>
		private Pen disabledAlternatingRowBorderPen;
		/// <summary>manages default text brush</summary>
		private Brush defaultTextBrush;
		/// <summary>manages text brush for rows</summary>
		private Brush rowTextBrush;
		/// <summary>verwaltet die ausgewählte Farbe für die Textausgaben in alternierenden Zeilen</summary>
		private Brush alternatingRowTextBrush;
		/// <summary>manages color of text within selected items</summary>
		private Brush selectedRowTextBrush;
		/// <summary>manages color of text within selected items if control has no focus</summary>
		private Brush selectedRowTextBrushNoFocus;
		/// <summary>verwaltet die ausgewählte Farbe für die Textausgaben in deaktivierten Zeilen</summary>
		private Brush disabledRowTextBrush;
		/// <summary>manages color of text within disabled and alternating rows</summary>
		private Brush disabledAlternatingRowTextBrush;
		/// <summary>verwaltet die ausgewählte Farbe für die gepunktete Linie bei fokussierten Zeilen</summary>
		private Pen dottedLinePen;
		/// <summary>manages the heading text brush</summary>
		private Brush headingTextBrush;

		#endregion

		/// <summary>
		/// legt die Ausrichtung der Daten in der DataList fest
		/// </summary>
		private DataListAlignment alignment;
		/// <summary>
		/// verwaltet die aktuellen Kopfspalten
		/// </summary>
		private DataListColumnCollection columns;
		/// <summary>
		/// verwaltet die aktuell angezeigten Daten
		/// </summary>
		private AODataTable dataTable;
		/// <summary>
		/// verwaltet die Sicht auf die angezeigten Daten
		/// </summary>
		protected DataView dataView;
		/// <summary>
		/// gibt an, ob Datenänderungs-Ereignisse ignoriert werden sollen
		/// </summary>
		protected bool dontHandleDataChangedEvents;
		/// <summary>
		/// verwaltet die selektierten Zeilen
		/// </summary>
		protected List<DataRow> selectedRows;
		/// <summary>
		/// verwaltet die Beschriftung des Filter-Textfeldes
		/// </summary>
		internal AOLabel lblFilter;
		/// <summary>
		/// verwaltet das Filter-Textfeld
		/// </summary>
		internal AOTextBox txtFilter;
		/// <summary>
		/// gibt den vertikalen Rand der Schrift an
		/// </summary>
		internal float FontYMargin;
		/// <summary>
		/// verwaltet die horizontale ScrollBar im DataPanel
		/// </summary>
		private AOHScrollBar hsbData;
		/// <summary>
		/// verwaltet die horizontale ScrollBar im Legende-Panel
		/// </summary>
		private AOHScrollBar hsbLegend;
		/// <summary>
		/// wird Zeitgesteuert aufgerufen, wenn eine Spalte verschoben wurde
		/// </summary>
		private Timer columnMoveTimer;
		/// <summary>
		/// verwaltet die MenuItem Zeile, wenn zum Filtern die Option "Spalte einschließen" verwendet werden soll
		/// </summary>
		private MenuItem mnuFilterTextBoxColumnFilterInclusion;
		/// <summary>
		///  verwaltet die MenuItem Zeile, wenn zum Filtern die Option "Spalte einschließen" verwendet werden soll
		/// </summary>
		private MenuItem mnuHeaderContextMenuColumnFilterInclusion;
		/// <summary>
		/// verwaltet das untergeordnete MenuItem "Spalte verstecken" im Kontext-Menü
		/// </summary>
		private MenuItem mnuHeaderContextMenuHideColumn;
		/// <summary>
		/// verwaltet die Menü-Zeile, ob die Spalte angezeigt oder versteckt werden soll
		/// </summary>
		private MenuItem mnuHeaderContextMenuShowHideColumn;
		/// <summary>
		/// verwaltet die vertikale ScrollBar im DataPanel
		/// </summary>
		private AOVScrollBar vsbData;
		/// <summary>
		/// verwaltet die vertikale ScrollBar im LegendPanel
		/// </summary>
		internal AOVScrollBar vsbLegend;
		/// <summary>
		/// gibt die Hintergrundfarbe einer Zeile an
		/// </summary>
		private Color rowBackColor;
		/// <summary>
		/// Gibt die Hintergrundfarbe einer alternierenden Zeile an
		/// </summary>
		private Color alternatingRowBackColor;
		/// <summary>
		/// gibt die Vordergrundfarbe der Überschrift an
		/// </summary>
		private Color headingForeColor;
		/// <summary>
		/// gibt die Hintergrundfarbe der Überschrift an
		/// </summary>
		private Color headingBackColor;
		/// <summary>
		/// gibt die Rahmenfarbe der Überschrift an
		/// </summary>
		private Color headingBorderColor;
		/// <summary>
		/// gibt die Vordergrundfarbe einer selektierten Zeile an
		/// </summary>
		private Color selectedRowForeColor;
		/// <summary>
		/// gibt die Vordergrundfarbe der selektierten Zeile bei nicht fokussierten Steuerelementen an
		/// </summary>
		private Color selectedRowForeColorNoFocus;
		/// <summary>
		/// gibt die Hintergrundfarbe einer selektierten Zeile an
		/// </summary>
		private Color selectedRowBackColor;
		/// <summary>
		/// gibt die Hintergrundfarbe einer selektierten Zeile bei nicht fokussierten Steuerelementen an
		/// </summary>
		private Color selectedRowBackColorNoFocus;
		/// <summary>
		/// gibt die Vordergrundfarbe einer deaktivierten Zeile an
		/// </summary>
		private Color disabledRowForeColor;
		/// <summary>
		/// gibt die Vordergrundfarbe einer deaktivierten, alternierenden Zeile an
		/// </summary>
		private Color disabledAlternatingRowForeColor;
		/// <summary>
		/// gibt den Index des ersten sichtbaren Eintrags an
		/// </summary>
		private int topIndex;
		/// <summary>
		/// zugewiesenes Verhalten des Controls auf Return-Taste
		/// </summary>
		private bool handleReturnAsTab;
		/// <summary>
		/// verwaltet die Informationen zu allen Zeilen in der DataList
		/// </summary>
		private DataListRowInfoCollection rowInfoObjects;
		/// <summary>
		///  verwaltet das Kontext-Menü des Filter-Textfeldes
		/// </summary>
		private ContextMenu filterTextBoxContextMenu;
		/// <summary>
		/// wird genutzt zum zeichnen des Steuerelements
		/// </summary>
		private Graphics graphics;
		/// <summary>
		/// indicates whether the "DataTableChanged" events are handled
		/// </summary>
		private bool handleDataTableChangedEvents;
		/// <summary>
		/// manages the header context menu of the DataList
		/// </summary>
		private ContextMenu headerContextMenu;
		/// <summary>
		/// manages the height of the column heading row
		/// </summary>
		private int headingRowHeight;
		/// <summary>
		/// manages the y-offset of the Legend content
		/// </summary>
		private int legendYOffset;
		/// <summary>
		/// verwaltet die ursprüngliche Hintergrundfarbe des Steuerelements
		/// </summary>
		private Color originalBackColor;
		/// <summary>
		/// manages the heights for all rows in the DataList
		/// </summary>
		private List<int> rowHeights;
		/// <summary>
		/// verwaltet die aktuell offene Tooltip-Meldung
		/// </summary>
		private string toolTip;
		/// <summary>
		/// verwaltet die Scroll-Positionen aller Zeilen in der Liste
		/// </summary>
		private List<int> rowYPositions;
		/// <summary>
		/// manages the which is the current column of the mouse
		/// </summary>
		private int currentColumn;
		/// <summary>
		/// manages the column, where is hovered on its sort icon by the mouse
		/// </summary>
		private DataListColumn currentSortColumn;
		/// <summary>manages the information of the current column is action</summary>
		private ColumnInfo currentActionColumnInfo;
		// measurement
		/// <summary>manages the actual size of the column sort arrows</summary>
		private int sortIconHeight;

		#region public properties

		/// <summary>
		/// gibt die Vordergrundfarbe an
		/// </summary>
		[Description("Gibt die Vordergrundfarbe an")]
		[Category("Appearance")]
		[DefaultValue(typeof(Color), "Black")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Color ForeColor
		{
			get
			{
				return base.ForeColor;
			}
			// The text brush and the dotted focus pen are both derived from the fore colour. Each
			// is disposed before it is replaced so that the GDI handle of the old object is
			// released.
			set
			{
				// store value
				base.ForeColor = value;
				// dispose of brush
				if (defaultTextBrush != null)
				{
					defaultTextBrush.Dispose();
				}
				// create new brush
				defaultTextBrush = new SolidBrush(value);
				// dispose of pen
				if (dottedLinePen != null)
				{
					dottedLinePen.Dispose();
				}
				// create new pen
				dottedLinePen = new Pen(value);
				// The dotted style is set again on every new pen, because a new Pen is solid by
				// default.
				dottedLinePen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
			}
		}

		/// <summary>
		/// gibt die Hintergrundfarbe an
		/// </summary>
		[Description("Gibt die Hintergrundfarbe an")]
		[Category("Appearance")]
		[DefaultValue(typeof(Color), "212, 219, 220")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Color BackColor
		{
			get
			{
				return base.BackColor;
			}
			// A copy of the last value set through this property is kept separately from
			// base.BackColor, so it is still available after the base colour has been changed.
			set
			{
				base.BackColor = value;
				originalBackColor = value;
			}
		}

		/// <summary>
		/// This is hidden from the designer and is not serialised. The value still passes through
		/// to the base control.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Image BackgroundImage
		{
			get
			{
				return base.BackgroundImage;
			}
			set
			{
				base.BackgroundImage = value;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override ImageLayout BackgroundImageLayout
		{
			get
			{
				return base.BackgroundImageLayout;
			}
			set
			{
				base.BackgroundImageLayout = value;
			}
		}

		/// <summary>
		/// Text is hidden from the editor and the designer, because the list draws its content from
		/// the data view rather than from Text.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override string Text
		{
			get
			{
				return base.Text;
			}
			set
			{
				base.Text = value;
			}
		}

		/// <summary>
		/// definiert die Hintergrundfarbe, wenn das Steuerelement den Fokus besitzt
		/// </summary>
		[Description("Definiert die Hintergrundfarbe, wenn das Steuerelement den Fokus besitzt")]
		[Category("Appearance")]
		[DefaultValue(typeof(Color), "212, 219, 220")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Color FocussedBackColor
		{
			get
			{
				return focussedBackColor;
			}
			set
			{
				focussedBackColor = value;
				Invalidate();
			}
		}

		/// <summary>
		/// gibt die Vordergrundfarbe einer Zeile an
		/// </summary>
		[Description("Gibt die Vordergrundfarbe einer Zeile an")]
		[Category("Appearance")]
		[DefaultValue(typeof(Color), "Black")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Color RowForeColor
		{
			get
			{
				return rowForegroundPen.Color;
			}
			// The pen and the text brush are both rebuilt from the same colour, so line and text
			// drawing in normal rows stay in step. The getter reads the colour back from the pen.
			set
			{
				// dispose of pen
				if (rowForegroundPen != null)
				{
					rowForegroundPen.Dispose();
				}
				// dispose of brush
				if (rowTextBrush != null)
				{
					rowTextBrush.Dispose();
				}
				// create new instance
				rowForegroundPen = new Pen(value);
				// create new text brush
				rowTextBrush = new SolidBrush(value);
				Invalidate();
			}
		}

		/// <summary>
		/// gibt die Hintergrundfarbe einer Zeile an
		/// </summary>
		[Description("Gibt die Hintergrundfarbe einer Zeile an")]
		[Category("Appearance")]
		[DefaultValue(typeof(Color), "212, 219, 220")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Color RowBackColor
		{
			get
			{
				return rowBackColor;
			}
			// The colour is stored in a field as well as in the brush, so the getter does not
			// depend on the brush object.
			set
			{
				// dispose of brush
				if (rowBackgroundBrush != null)
				{
					rowBackgroundBrush.Dispose();
				}
				// create new instance
				rowBackgroundBrush = new SolidBrush(value);
				// store value
				rowBackColor = value;
				Invalidate();
			}
		}

		/// <summary>
		/// gibt die Rahmenfarbe einer Zeile an
		/// </summary>
		[Description("Gibt die Rahmenfarbe einer Zeile an")]
		[Category("Appearance")]
		[DefaultValue(typeof(Color), "Transparent")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Color RowBorderColor
		{
			get
			{
				return rowBorderPen.Color;
			}
			set
			{
				// dispose of pen
				if (rowBorderPen != null)
				{
					rowBorderPen.Dispose();
				}
				// create new instance
				rowBorderPen = new Pen(value);
				Invalidate();
			}
		}

		/// <summary>
		/// gibt die Vordergrundfarbe jeder zweiten Zeile an
		/// </summary>
		[Description("Gibt die Vordergrundfarbe jeder zweiten Zeile an")]
		[Category("Appearance")]
		[DefaultValue(typeof(Color), "Black")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Color AlternatingRowForeColor
		{
			get
			{
				return alternatingRowForegroundPen.Color;
			}
			// This mirrors RowForeColor for alternating rows. The pen and the text brush are
			// replaced together.
			set
			{
				// dispose of pen
				if (alternatingRowForegroundPen != null)
				{
					alternatingRowForegroundPen.Dispose();
				}
				// dispose of brush
				if (alternatingRowTextBrush != null)
				{
					alternatingRowTextBrush.Dispose();
				}
				// create new instance
				alternatingRowForegroundPen = new Pen(value);
				// create new text brush
				alternatingRowTextBrush = new SolidBrush(value);
				Invalidate();
			}
		}

		/// <summary>
		/// gibt die Hintergrundfarbe jeder zweiten Zeile an
		/// </summary>
		[Description("Gibt die Hintergrundfarbe jeder zweiten Zeile an")]
		[Category("Appearance")]
		[DefaultValue(typeof(Color), "231, 235, 236")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Color AlternatingRowBackColor
		{
			get
			{
				return alternatingRowBackColor;
			}
			set
			{
				// dispose of brush
				if (alternatingRowBackgroundBrush != null)
				{
					alternatingRowBackgroundBrush.Dispose();
				}
				// create new instance
				alternatingRowBackgroundBrush = new SolidBrush(value);
				// store value
				alternatingRowBackColor = value;
				Invalidate();
			}
		}

		/// <summary>
		/// gibt die Rahmenfarbe einer alternierenden Zeile an
		/// </summary>
		[Description("Gibt die Rahmenfarbe einer alternierenden Zeile an")]
		[Category("Appearance")]
		[DefaultValue(typeof(Color), "Transparent")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Color AlternatingRowBorderColor
		{
			get
			{
				return alternatingRowBorderPen.Color;
			}
			set
			{
				// dispose of pen
				if (alternatingRowBorderPen != null)
				{
					alternatingRowBorderPen.Dispose();
				}
				// create new instance
				alternatingRowBorderPen = new Pen(value);
				Invalidate();
			}
		}

		/// <summary>
		/// bestimmt die Hintergrundfarbe der selektierten Zeile, wenn das Steuerelement den Fokus besitzt
		/// </summary>
		[Description("Bestimmt die Hintergrundfarbe der selektierten Zeile, wenn das Steuerelement den Fokus besitzt")]
		[DefaultValue(typeof(Color), "114, 183, 206")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Color SelectedRowBackColor
		{
			get
			{
				return selectedRowBackColor;
			}
			// Only the data panel rectangle is invalidated, because selection colours affect only
			// rows in that area.
			set
			{
				// store value
				selectedRowBackColor = value;
				// dispose of brush
				if (selectedRowBackgroundBrush != null)
				{
					selectedRowBackgroundBrush.Dispose();
				}
				// create new instance
				selectedRowBackgroundBrush = new SolidBrush(value);
				// refresh window
				Invalidate(dataPanelInfo.Rectangle);
			}
		}

		/// <summary>
		/// bestimmt die Randfarbe der selektierten Zeile, wenn das Steuerelement den Fokus besitzt
		/// </summary>
		[Description("Bestimmt die Randfarbe der selektierten Zeile, wenn das Steuerelement den Fokus besitzt")]
		[DefaultValue(typeof(Color), "Gray")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Color SelectedRowBorderColor
		{
			get
			{
				return selectedRowBorderPen.Color;
			}
			set
			{
				// dispose of pen
				if (selectedRowBorderPen != null)
				{
					selectedRowBorderPen.Dispose();
				}
				// create new instance
				selectedRowBorderPen = new Pen(value);
				// refresh window
				Invalidate(dataPanelInfo.Rectangle);
			}
		}

		/// <summary>
		/// bestimmt die Hintergrundfarbe der deaktivierten Zeilen
		/// </summary>
		[Description("Bestimmt die Hintergrundfarbe der deaktivierten Zeilen")]
		[DefaultValue(typeof(Color), "205, 215, 225")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Color DisabledRowBackColor
		{
			get
			{
				return disabledRowBackColor;
			}
			set
			{
				// store value
				disabledRowBackColor = value;
				// dispose of brush
				if (disabledRowBackgroundBrush != null)
				{
					disabledRowBackgroundBrush.Dispose();
				}
				// create new instance
				disabledRowBackgroundBrush = new SolidBrush(value);
				// refresh window
				Invalidate(dataPanelInfo.Rectangle);
			}
		}

		/// <summary>
		/// bestimmt die Randfarbe der deaktivierten Zeilen
		/// </summary>
		[Description("Bestimmt die Randfarbe der deaktivierten Zeilen")]
		[DefaultValue(typeof(Color), "Transparent")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Color DisabledRowBorderColor
		{
			get
			{
				return disabledRowBorderPen.Color;
			}
			set
			{
				// dispose of pen
				if (disabledRowBorderPen != null)
				{
					disabledRowBorderPen.Dispose();
				}
				// create new instance
				disabledRowBorderPen = new Pen(value);
				// refresh window
				Invalidate(dataPanelInfo.Rectangle);
			}
		}

		/// <summary>
		/// bestimmt die Hintergrundfarbe der deaktivierten, alternierenden Zeilen
		/// </summary>
		[Description("Bestimmt die Hintergrundfarbe der deaktivierten, alternierenden Zeilen")]
		[DefaultValue(typeof(Color), "215, 225, 235")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Color DisabledAlternatingRowBackColor
		{
			get
			{
				return disabledAlternatingRowBackColor;
			}
			set
			{
				// store value
				disabledAlternatingRowBackColor = value;
				// dispose of brush
				if (disabledAlternatingRowBackgroundBrush != null)
				{
					disabledAlternatingRowBackgroundBrush.Dispose();
				}
				// create new instance
				disabledAlternatingRowBackgroundBrush = new SolidBrush(value);
				// refresh window
				Invalidate(dataPanelInfo.Rectangle);
			}
		}

		/// <summary>
		/// bestimmt die Randfarbe der deaktivierten, alternierenden Zeilen
		/// </summary>
		[Description("Bestimmt die Randfarbe der deaktivierten, alternierenden Zeilen")]
		[DefaultValue(typeof(Color), "Transparent")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Color DisabledAlternatingRowBorderColor
		{
			get
			{
				return disabledAlternatingRowBorderPen.Color;
			}
			set
			{
				// dispose of pen
				if (disabledAlternatingRowBorderPen != null)
				{
					disabledAlternatingRowBorderPen.Dispose();
				}
				// create new instance
				disabledAlternatingRowBorderPen = new Pen(value);
				// refresh window
				Invalidate(dataPanelInfo.Rectangle);
			}
		}

		/// <summary>
		/// bestimmt die Hintergrundfarbe der selektierten Zeile wenn das Steuerelement den Fokus nicht besitzt
		/// </summary>
		[Description("Bestimmt die Hintergrundfarbe der selektierten Zeile wenn das Steuerelement den Fokus nicht besitzt")]
		[DefaultValue(typeof(Color), "128, 114, 183, 206")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Color SelectedRowBackColorNoFocus
		{
			get
			{
				return selectedRowBackColorNoFocus;
			}
			// The default has an alpha of 128, which draws the unfocused selection as a
			// half-transparent version of the focused colour.
			set
			{
				// store value
				selectedRowBackColorNoFocus = value;
				// dispose of brush
				if (selectedRowBackgroundBrushNoFocus != null)
				{
					selectedRowBackgroundBrushNoFocus.Dispose();
				}
				// create new instance
				selectedRowBackgroundBrushNoFocus = new SolidBrush(value);
				// refresh window
				Invalidate(dataPanelInfo.Rectangle);
			}
		}

		/// <summary>
		/// bestimmt die Rahmenfarbe der selektierten Zeile wenn das Steuerelement den Fokus nicht besitzt
		/// </summary>
		[Description("Bestimmt die Rahmenfarbe der selektierten Zeile wenn das Steuerelement den Fokus nicht besitzt")]
		[DefaultValue(typeof(Color), "Gray")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Color SelectedRowBorderColorNoFocus
		{
			get
			{
				return selectedRowBorderPenNoFocus.Color;
			}
			set
			{
				// dispose of pen
				if (selectedRowBorderPenNoFocus != null)
				{
					selectedRowBorderPenNoFocus.Dispose();
				}
				// create new instance
				selectedRowBorderPenNoFocus = new Pen(value);
				// refresh window
				Invalidate(dataPanelInfo.Rectangle);
			}
		}

		/// <summary>
		/// gibt die Farbe der Textausgaben bei einem selektierten Eintrag an
		/// </summary>
		[Description("Gibt die Farbe der Textausgaben bei einem selektierten Eintrag an")]
		[DefaultValue(typeof(Color), "Black")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Color SelectedRowForeColor
		{
			get
			{
				return selectedRowForeColor;
			}
			set
			{
				// store value
				selectedRowForeColor = value;
				// dispose of brush
				if (selectedRowTextBrush != null)
				{
					selectedRowTextBrush.Dispose();
				}
				// create new brush
				selectedRowTextBrush = new SolidBrush(value);
				// refresh window
				Invalidate(dataPanelInfo.Rectangle);
			}
		}

		/// <summary>
		/// gibt die Farbe der Textausgaben für deaktivierte Zeilen an
		/// </summary>
		[Description("Gibt die Farbe der Textausgaben für deaktivierte Zeilen an")]
		[DefaultValue(typeof(Color), "DarkGray")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Color DisabledRowForeColor
		{
			get
			{
				return disabledRowForeColor;
			}
			set
			{
				// store value
				disabledRowForeColor = value;
				// dispose of brush
				if (disabledRowTextBrush != null)
				{
					disabledRowTextBrush.Dispose();
				}
				// create new brush
				disabledRowTextBrush = new SolidBrush(value);
				// refresh window
				Invalidate(dataPanelInfo.Rectangle);
			}
		}

		/// <summary>
		/// gibt die Farbe der Textausgaben für deaktivierte, alternierende Zeilen an
		/// </summary>
		[Description("Gibt die Farbe der Textausgaben für deaktivierte, alternierende Zeilen an")]
		[DefaultValue(typeof(Color), "DarkGray")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Color DisabledAlternatingRowForeColor
		{
			get
			{
				return disabledAlternatingRowForeColor;
			}
			set
			{
				// store value
				disabledAlternatingRowForeColor = value;
				// dispose of brush
				if (disabledAlternatingRowTextBrush != null)
				{
					disabledAlternatingRowTextBrush.Dispose();
				}
				// create new brush
				disabledAlternatingRowTextBrush = new SolidBrush(value);
				// refresh window
				Invalidate(dataPanelInfo.Rectangle);
			}
		}

		/// <summary>
		/// gibt die Farbe der Überschrift an
		/// </summary>
		[Description("Gibt die Farbe der Überschrift an")]
		[DefaultValue(typeof(Color), "Black")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Color HeadingForeColor
		{
			get
			{
				return headingForeColor;
			}
			// The sort icon brush is derived from this colour at alpha 128 out of 255, so the
			// icons show in the heading colour at about half opacity. For example, Black becomes a
			// half-transparent black. Setting this property is the only place shown where
			// sortIconBrush is rebuilt.
			set
			{
				// store value
				headingForeColor = value;
				// dispose of brush
				if (headingTextBrush != null)
				{
					headingTextBrush.Dispose();
				}
				// create new instance
				headingTextBrush = new SolidBrush(value);
				// dispose of brush
				if (sortIconBrush != null)
				{
					sortIconBrush.Dispose();
				}
				// create new brush
				sortIconBrush = new SolidBrush(Color.FromArgb(128, value.R, value.G, value.B));
				// refresh window
				Invalidate(dataPanelInfo.Rectangle);
			}
		}

		/// <summary>
		/// gibt die Hintergrundfarbe der Überschrift an
		/// </summary>
		[Description("Gibt die Hintergrundfarbe der Überschrift an")]
		[DefaultValue(typeof(Color), "195, 205, 215")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Color HeadingBackColor
		{
			get
			{
				return headingBackColor;
			}
			set
			{
				// store value
				headingBackColor = value;
				// refresh window
				Invalidate(dataPanelInfo.Rectangle);
			}
		}

		/// <summary>
		/// gibt die Rahmenfarbe der Überschrift an
		/// </summary>
		[Description("Gibt die Rahmenfarbe der Überschrift an")]
		[DefaultValue(typeof(Color), "195, 205, 215")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Color HeadingBorderColor
		{
			get
			{
				return headingBorderColor;
			}
			set
			{
				// store value
				headingBorderColor = value;
				// refresh window
				Invalidate(dataPanelInfo.Rectangle);
			}
		}

		/// <summary>
		/// gibt die Farbe der Textausgaben bei einem selektierten Eintrag an
		/// </summary>
		[Description("Gibt die Farbe der Textausgaben bei einem selektierten Eintrag an")]
		[DefaultValue(typeof(Color), "Black")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Color SelectedRowForeColorNoFocus
		{
			get
			{
				return selectedRowForeColorNoFocus;
			}
			set
			{
				// store value
				selectedRowForeColorNoFocus = value;
				// dispose of brush
				if (selectedRowTextBrushNoFocus != null)
				{
					selectedRowTextBrushNoFocus.Dispose();
				}
				// create new brush
				selectedRowTextBrushNoFocus = new SolidBrush(value);
				// refresh window
				Invalidate(dataPanelInfo.Rectangle);
			}
		}

		/// <summary>
		/// defines the color of the line which is draw between the columns
		/// </summary>
		[Description("Definiert die Farbe der Linie, die zwischen den Spalten gezeichnet wird")]
		[DefaultValue(typeof(Color), "White")]
		[Category("Appearance")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Color ColumnSeparatorLineColor
		{
			get
			{
				return columnSeparatorLineColor;
			}
			// The brush is replaced but no repaint is requested, so the new colour appears with
			// the next paint.
			set
			{
				// store value
				columnSeparatorLineColor = value;
				// dispose of brush
				if (columnSeparatorLineBrush != null)
				{
					columnSeparatorLineBrush.Dispose();
				}
				// create new brush
				columnSeparatorLineBrush = new SolidBrush(value);
			}
		}

		/// <summary>
		/// defines the color of the line which is draw between the columns, if a column is moved by the user
		/// </summary>
		[Description("Definiert die Farbe der Linie, die zwischen den Spalten gezeichnet wird wenn eine Spalte verschoben wird")]
		[DefaultValue(typeof(Color), "White")]
		[Category("Appearance")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Color ColumnSeparatorLineMoveColor
		{
			get
			{
				return columnSeparatorLineMoveColor;
			}
			set
			{
				// store value
				columnSeparatorLineMoveColor = value;
				// dispose of brush
				if (columnSeparatorLineMoveBrush != null)
				{
					columnSeparatorLineMoveBrush.Dispose();
				}
				// create new brush
				columnSeparatorLineMoveBrush = new SolidBrush(value);
			}
		}

		/// <summary>
		/// Definiert die Schriftart der Textausgaben (außer denen der Legende)
		/// </summary>
		[Description("Definiert die Schriftart der Textausgaben (außer denen der Legende)")]
		[DefaultValue(typeof(Font), "Tahoma, 8pt")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new Font Font
		{
			get
			{
				return base.Font;
			}
			// The heading font and the bold data font are rebuilt from the new base font, so they
			// always follow its name and size. CalcDimensions runs before Invalidate because row
			// and heading heights depend on the font size, and the repaint needs the new
			// measurements.
			set
			{
				// set base font
				base.Font = value;
				// create new heading font object
				headingFont = new Font(base.Font.Name, base.Font.Size, headingFontStyle);
				// create new bold heading font object
				boldDataFont = new Font(Font.Name, Font.Size, Font.Style | FontStyle.Bold);
				// refresh window measurements
				CalcDimensions();
				// refresh window
				Invalidate(dataPanelInfo.Rectangle);
			}
		}

		/// <summary>
		/// Definiert den Schriftart-Stil der Überschrift
		/// </summary>
		[Description("Definiert den Schriftart-Stil der Überschrift")]
		[DefaultValue(typeof(FontStyle), "1")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public FontStyle HeadingFontStyle
		{
			get
			{
				return headingFontStyle;
			}
			// Only the heading font is rebuilt here. It keeps the name and size of the current
			// base font and takes the new style. The default of 1 is FontStyle.Bold.
			set
			{
				// store value
				headingFontStyle = value;
				// create new heading font object
				headingFont = new Font(base.Font.Name, base.Font.Size, headingFontStyle);
				// refresh window
				Invalidate(dataPanelInfo.Rectangle);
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
		public int LeftMargin
		{
			get
			{
				return leftMargin;
			}
			// The control is only re-initialised when the value actually changes, because
			// InitializeControl(false) rebuilds the layout and setting the same value again would
			// cost a full relayout.
			set
			{
				if (leftMargin != value)
				{
					// store value
					leftMargin = value;
					// initalization
					InitializeControl(false);
					// refresh window
					Invalidate();
				}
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
		public int RowMargin
		{
			get
			{
				return rowMargin;
			}
			// Every assignment re-runs InitializeControl(false), even when the value is unchanged,
			// because the gap between rows shifts every row position.
			set
			{
				rowMargin = value;
				// initalization
				InitializeControl(false);
				// refresh window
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
		public int TextPadding
		{
			get
			{
				return textPadding;
			}
			// Padding only moves text inside a column and changes no row height, so a repaint is
			// enough and no dimensions are recalculated.
			set
			{
				textPadding = value;
				// refresh window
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
		public int RowPadding
		{
			get
			{
				return rowPadding;
			}
			// Row padding is added above and below the text, so the row height changes.
			// CalcDimensions must run before the repaint.
			set
			{
				rowPadding = value;
				// calc control dimensions
				CalcDimensions();
				// refresh window
				Invalidate();
			}
		}

		/// <summary>
		/// This hides Control.Padding. Spacing inside the list is controlled by RowPadding and
		/// TextPadding instead.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new Padding Padding
		{
			get
			{
				return base.Padding;
			}
			set
			{
				base.Padding = value;
			}
		}

		/// <summary>
		/// Definiert den Faktor der Größe des Sortier-Icons in der Überschrifts-Zeile im Verhältnis zu der Höhe dieser Zeile
		/// </summary>
		[Description("Definiert den Faktor der Größe des Sortier-Icons in der Überschrifts-Zeile im Verhältnis zu der Höhe dieser Zeile")]
		[DefaultValue(0.6f)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public float SortIconHeightFactor
		{
			get
			{
				return sortIconHeightFactor;
			}
			// The factor scales the sort icon against the height of the heading row. The default
			// of 0.6 on a 20 px heading gives a 12 px icon. No repaint is triggered here, so a new
			// value shows at the next repaint.
			set
			{
				sortIconHeightFactor = value;
			}
		}

		/// <summary>
		/// defines the width of the line which is draw between the columns. If this value is &lt;= 0 no line is drawn
		/// </summary>
		[Description("Definiert die Breite der Linie, die zwischen den Spalten gezeichnet wird. Bei einer Breite <= 0 wird keine Linie gezeichnet")]
		[DefaultValue(1)]
		[Category("Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public int ColumnSeparatorLineWidth
		{
			get
			{
				return columnSeparatorLineWidth;
			}
			// A width of zero or less suppresses the separator line, as the description states.
			// Only the data panel area is repainted.
			set
			{
				columnSeparatorLineWidth = value;
				// refresh window
				Invalidate(dataPanelInfo.Rectangle);
			}
		}

		/// <summary>
		/// manages the legend functionality of the DataList
		/// </summary>
		[Description("Verwaltet die Legende der Liste")]
		[Browsable(true)]
		public DataListLegend Legend
		{
			// The legend is exposed without a setter, so callers configure the existing legend but
			// cannot replace it.
			get
			{
				return legend;
			}
		}

		#endregion
	}
}
