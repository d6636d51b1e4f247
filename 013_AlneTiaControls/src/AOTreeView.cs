/*
 * Draws a scrollable tree whose rows are items made of cells, and handles its own layout,
 * painting, mouse and keyboard input. InitializeControl flattens the visible, expanded items into
 * expandedItems, measures them to decide which scroll bars show, and sets dataRectangle and
 * itemWidth. OnPaint, GetItem and GetCell then walk that flat list from the vertical scroll value
 * using the same margin arithmetic, so what is drawn and what is hit-tested line up. Mouse
 * handlers track the cell and plus/minus box under the pointer and forward events to the cell,
 * while selection changes pass through BeforeSelect, which can cancel, and then AfterSelect.
 * Setters rebuild brushes and pens or re-run layout, and SuspendLayout defers layout until
 * ResumeLayout.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Resources;
using System.Reflection;
using System.ComponentModel;
using AlneTia.Common;

namespace AlneTia.Controls
{
	/// <summary>
	/// Tree control that keeps its own scroll bars and paints every row, root line and plus/minus
	/// box itself instead of wrapping a native tree.
	/// </summary>
	public class AOTreeView : Control, IAOControl
	{
		/// <summary>
		/// Loads the four plus/minus images once from the assembly's embedded resource set, so
		/// every tree view instance shares the same Bitmap objects.
		/// </summary>
		static AOTreeView()
		{
			ResourceManager m_ResourceManager = new ResourceManager("AlneTia.Controls.Resources.Images_AOTreeView", typeof(AOTreeView).Assembly);
			OpenedBitmap = (Bitmap)m_ResourceManager.GetObject("tvMinus.png");
			ClosedBitmap = (Bitmap)m_ResourceManager.GetObject("tvPlus.png");
			OpenedFocusedBitmap = (Bitmap)m_ResourceManager.GetObject("tvMinus-Focused.png");
			ClosedFocusedBitmap = (Bitmap)m_ResourceManager.GetObject("tvPlus-Focused.png");
		}

		/// <summary>
		/// When true, InitializeControl returns at once without recomputing layout.
		/// </summary>
		private bool dontinitializeControl = false;

		/// <summary>
		/// Set by the first OnPaint so layout is computed at least once before anything is drawn.
		/// </summary>
		private bool initialLayoutDone = false;
		/// <summary>
		/// Set by SuspendLayout and cleared by ResumeLayout; while set, InitializeControl and
		/// Refresh skip their layout work.
		/// </summary>
		private bool layoutIsSuspended = false;

		/// <summary>
		/// Cell that last received a mouse-down or mouse-over; OnMouseMove sends it
		/// HandleMouseLeave when the pointer leaves it, and OnMouseUp sends it HandleMouseUp.
		/// </summary>
		private AOTreeViewCell currentCellUnderMouse = null;

		private AOHScrollBar hsb;
		private AOVScrollBar vsb;
		/// <summary>
		/// Area in which rows are drawn and clipped, set by InitializeControl: starts at the left
		/// and top margins and excludes the bottom and right margins and any visible scroll bar.
		/// </summary>
		private Rectangle dataRectangle;

		/// <summary>
		/// Extra left indent for the root level, equal to levelMargin when root lines or plus/minus
		/// boxes are shown and 0 otherwise, so the boxes and lines have room left of root rows.
		/// </summary>
		private int rootLineMargin = 0;

		/// <summary>
		/// Display-order list of the rows that can currently be shown, rebuilt by
		/// InitializeControl; the vertical scroll value is an index into it.
		/// </summary>
		private AOTreeViewItemCollection expandedItems;
		/// <summary>
		/// Item whose plus/minus box is under the pointer; OnPaint draws its box with the focused
		/// image.
		/// </summary>
		private AOTreeViewItem currentItemWithPlusMinusUnderMouse = null;

		[Description("Gibt das aktuell selektierte Item zurück")]
		[DefaultValue(null)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public AOTreeViewItem SelectedItem
		{
			get { return selectedItem; }
			// Only accepts an item found somewhere in the tree, searching every root and its
			// descendants through ItemExists; this path raises neither BeforeSelect nor
			// AfterSelect.
			set
			{
				if (selectedItem != value)
				{
					bool itemIsOk = false;

					foreach (AOTreeViewItem item in items)
					{
						if (ItemExists(item, value))
						{
							itemIsOk = true;
							break;
						}
					}

					if (itemIsOk)
					{
						selectedItem = value;
						Invalidate();
					}
					else
					{
						// Assigning null while an item is selected also ends here, since no tree
						// item equals null.
						throw new ArgumentException("The given AOTreeViewItem does not exist within the AOTreeViewItem collection of the TreeView");
					}
				}
			}
		}
		/// <summary>
		/// Backing field written directly by mouse and key handlers, which bypass the property's
		/// tree search.
		/// </summary>
		private AOTreeViewItem selectedItem = null;

		[Description("Gibt an, ob Linien zwischen Strukturknoten gezeichnet werden")]
		[DefaultValue(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public bool ShowLines
		{
			get { return showLines; }
			// Layout-affecting setters share one pattern: ignore an equal value, store it, re-run
			// InitializeControl so scroll bars and dataRectangle match, then repaint.
			set
			{
				if (showLines != value)
				{
					showLines = value;
					InitializeControl();
					Invalidate();
				}
			}
		}
		private bool showLines = false;

		[Description("Gibt an, ob neben den Strukturknoten mit untergeordneten Strukturknoten Schaltflächen mit Pluszeichen (+) und Minuszeichen (-) angezeigt werden")]
		[DefaultValue(true)]
		public bool ShowPlusMinus
		{
			get { return showPlusMinus; }
			set
			{
				if (showPlusMinus != value)
				{
					showPlusMinus = value;
					InitializeControl();
					Invalidate();
				}
			}
		}
		private bool showPlusMinus = true;


		[Description("Gibt an, ob Linien zwischen Stammknoten der Strukturansicht gezeichnet werden")]
		[DefaultValue(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public bool ShowRootLines
		{
			get { return showRootLines; }
			set
			{
				if (showRootLines != value)
				{
					showRootLines = value;
					InitializeControl();
					Invalidate();
				}
			}
		}

		[Description("Gibt an, ob der Benutzer einen Eintrag mit einem Doppelklick auf- bzw. zuklappen kann")]
		[DefaultValue(true)]
		[Category("Behavior")]
        public bool ExpandAndCollapseOnDoubleClick
        {
            get { return expandAndCollapseOnDoubleClick; }
            set { expandAndCollapseOnDoubleClick = value; }
        }
		private bool showRootLines = false;
		private bool expandAndCollapseOnDoubleClick = true;

		[Description("Gibt an, ob das Steuerelement aktiviert ist")]
		public new bool Enabled
		{
			get { return base.Enabled; }
			set { base.Enabled = value; }
		}

		[Description("Verwaltet die Schriftart des Textes")]
		[Category("Appearance")]
		[DefaultValue(typeof(Font), "Tahoma, 8pt")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public override Font Font
		{
			get { return base.Font; }
			// fontHeight is taken from the height of "X" measured in the new font with a Graphics
			// created for this control.
			set
			{
				if (base.Font != value)
				{
					using (Graphics g = CreateGraphics())
					{
						fontHeight = g.MeasureString("X", value).Height;
					}
					InitializeControl();
					Invalidate();
					base.Font = value;
				}
			}
		}
		/// <summary>
		/// Height of one line of text in the current font, measured with "X"; kept internal so
		/// other types in the assembly can read it.
		/// </summary>
		internal float fontHeight;

		[Description("Verwaltet untergeordnete Einträge")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public AOTreeViewItemCollection Items
		{
			get { return items; }
		}
		private AOTreeViewItemCollection items;

		[Description("Gibt den oberen Rand an")]
		[DefaultValue(10)]
		[Category("Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public int TopMargin
		{
			get { return topMargin; }
			set
			{
				if (topMargin != value)
				{
					topMargin = value;
					InitializeControl();
					Invalidate();
				}
			}
		}
		private int topMargin = 10;

		[Description("Gibt den unteren Rand an")]
		[DefaultValue(10)]
		[Category("Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public int BottomMargin
		{
			get { return bottomMargin; }
			set
			{
				if (bottomMargin != value)
				{
					bottomMargin = value;
					InitializeControl();
					Invalidate();
				}
			}
		}
		private int bottomMargin = 10;

		[Description("Gibt den linken Rand an")]
		[DefaultValue(10)]
		[Category("Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public int LeftMargin
		{
			get { return leftMargin; }
			set
			{
				if (leftMargin != value)
				{
					leftMargin = value;
					InitializeControl();
					Invalidate();
				}
			}
		}
		private int leftMargin = 10;

		[Description("Gibt den rechten Rand an")]
		[DefaultValue(10)]
		[Category("Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public int RightMargin
		{
			get { return rightMargin; }
			set
			{
				if (rightMargin != value)
				{
					rightMargin = value;
					InitializeControl();
					Invalidate();
				}
			}
		}
		private int rightMargin = 10;

		[Description("Gibt den Rand zwischen den einzelnen Einträgen an")]
		[DefaultValue(4)]
		[Category("Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public int ItemMargin
		{
			get { return itemMargin; }
			set
			{
				if (itemMargin != value)
				{
					itemMargin = value;
					InitializeControl();
					Invalidate();
				}
			}
		}
		private int itemMargin = 4;

		[Description("Gibt den X-Abstand der einzelnen Ebenen an")]
		[DefaultValue(20)]
		[Category("Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public int LevelMargin
		{
			get { return levelMargin; }
			set
			{
				if (levelMargin != value)
				{
					levelMargin = value;
					InitializeControl();
					Invalidate();
				}
			}
		}
		private int levelMargin = 20;

		[Description("Gibt den X-Abstand der einzelnen Zellen an")]
		[DefaultValue(2)]
		[Category("Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public int CellMargin
		{
			get { return cellMargin; }
			set
			{
				if (cellMargin != value)
				{
					cellMargin = value;
					InitializeControl();
					Invalidate();
				}
			}
		}
		private int cellMargin = 2;

		/// <summary>
		/// Width handed to each item's Draw call: the wider of the widest expanded item and the
		/// space available, so rows always span at least the data area.
		/// </summary>
		private int itemWidth;

		[Description("Gibt die Vordergrundfarbe an")]
		[Category("Appearance")]
		[DefaultValue(typeof(Color), "Black")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public override Color ForeColor
		{
			get { return base.ForeColor; }
			// Rebuilds the text brush and both line pens in the new color, disposing the old ones
			// first; the dotted pen draws the root lines in OnPaint.
			set
			{
				base.ForeColor = value;
				if (defaultTextBrush != null)
				{
					defaultTextBrush.Dispose();
				}
				defaultTextBrush = new SolidBrush(value);

				if (dottedLinePen != null)
				{
					dottedLinePen.Dispose();
				}
				dottedLinePen = new Pen(value);
				dottedLinePen.DashStyle = DashStyle.Dot;

				if (solidLinePen != null)
				{
					solidLinePen.Dispose();
				}
				solidLinePen = new Pen(value);
			}
		}
		private Pen dottedLinePen;
		private Pen solidLinePen;
		private Brush defaultTextBrush;

		[Description("Gibt die Hintergrundfarbe an")]
		[Category("Appearance")]
		[DefaultValue(typeof(Color), "238, 241, 249")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public override Color BackColor
		{
			get { return base.BackColor; }
			// The value is also kept in originalBackColor because focus handling overwrites
			// base.BackColor and must be able to put this value back.
			set
			{
				base.BackColor = value;
				originalBackColor = value;
			}
		}
		/// <summary>
		/// Unfocused background color, restored by OnLostFocus.
		/// </summary>
		private Color originalBackColor;

		[Description("Definiert die Hintergrundfarbe wenn das Steuerelement den Fokus besitzt")]
		[Category("Appearance")]
		[DefaultValue(typeof(Color), "238, 241, 249")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Color FocussedBackColor
		{
			get { return focussedBackColor; }
			set
			{
				focussedBackColor = value;
				Invalidate();
			}
		}
		private Color focussedBackColor;

		[Description("Gibt die Vordergrundfarbe einer Zeile an")]
		[Category("Appearance")]
		[DefaultValue(typeof(Color), "Black")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Color RowForeColor
		{
			// Pen-backed color getters read the pen's color, so they depend on the constructor
			// having assigned a pen first.
			get { return rowForegroundPen.Color; }
			set
			{
				if (rowForegroundPen != null) rowForegroundPen.Dispose();
				rowForegroundPen = new Pen(value);
				Invalidate();
			}
		}
		private Pen rowForegroundPen;


		[Description("Gibt die Hintergrundfarbe einer Zeile an")]
		[Category("Appearance")]
		[DefaultValue(typeof(Color), "212, 219, 220")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Color RowBackColor
		{
			// Row colors are chosen by level parity in OnPaint: RowBackColor for odd levels,
			// AlternatingRowBackColor for even levels including the roots.
			get { return rowBackColor; }
			set
			{
				if (rowBackgroundBrush != null) rowBackgroundBrush.Dispose();
				rowBackgroundBrush = new SolidBrush(value);
				rowBackColor = value;
				Invalidate();
			}
		}
		private Color rowBackColor;
		private Brush rowBackgroundBrush;

		[Description("Gibt die Rahmenfarbe einer Zeile an")]
		[Category("Appearance")]
		[DefaultValue(typeof(Color), "Transparent")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Color RowBorderColor
		{
			get { return rowBorderPen.Color; }
			set
			{
				if (rowBorderPen != null) rowBorderPen.Dispose();
				rowBorderPen = new Pen(value);
				Invalidate();
			}
		}
		private Pen rowBorderPen;


		[Description("Gibt die Vordergrundfarbe jeder zweiten Zeile an")]
		[Category("Appearance")]
		[DefaultValue(typeof(Color), "Black")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Color AlternatingRowForeColor
		{
			get { return alternatingRowForegroundPen.Color; }
			set
			{
				if (alternatingRowForegroundPen != null) alternatingRowForegroundPen.Dispose();
				alternatingRowForegroundPen = new Pen(value);
				Invalidate();
			}
		}
		private Pen alternatingRowForegroundPen;


		[Description("Gibt die Hintergrundfarbe jeder zweiten Zeile an")]
		[Category("Appearance")]
		[DefaultValue(typeof(Color), "212, 219, 220")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Color AlternatingRowBackColor
		{
			get { return alternatingRowBackColor; }
			set
			{
				if (alternatingRowBackgroundBrush != null) alternatingRowBackgroundBrush.Dispose();
				alternatingRowBackgroundBrush = new SolidBrush(value);
				alternatingRowBackColor = value;
				Invalidate();
			}
		}
		private Color alternatingRowBackColor;
		private Brush alternatingRowBackgroundBrush;


		[Description("Gibt die Rahmenfarbe einer alternierenden Zeile an")]
		[Category("Appearance")]
		[DefaultValue(typeof(Color), "Transparent")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Color AlternatingRowBorderColor
		{
			get { return alternatingRowBorderPen.Color; }
			set
			{
				if (alternatingRowBorderPen != null) alternatingRowBorderPen.Dispose();
				alternatingRowBorderPen = new Pen(value);
				Invalidate();
			}
		}
		/// <summary>
		/// The only row pen with an initializer; the others are first created when the constructor
		/// assigns their colors.
		/// </summary>
		private Pen alternatingRowBorderPen = new Pen(Color.Transparent);


		[Description("Bestimmt die Hintergrundfarbe der selektierten Zeile wenn das Steuerelement den Fokus besitzt")]
		[DefaultValue(typeof(Color), "114, 183, 206")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Color SelectedRowBackColor
		{
			get { return selectedRowBackColor; }
			set
			{
				// Selection colors only repaint dataRectangle, since they only affect row drawing.
				selectedRowBackColor = value;
				if (selectedRowBackgroundBrush != null) selectedRowBackgroundBrush.Dispose();
				selectedRowBackgroundBrush = new SolidBrush(value);
				Invalidate(dataRectangle);
			}
		}
		private Brush selectedRowBackgroundBrush;
		private Color selectedRowBackColor;


		[Description("Bestimmt die Randfarbe der selektierten Zeile wenn das Steuerelement den Fokus besitzt")]
		[DefaultValue(typeof(Color), "Transparent")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Color SelectedRowBorderColor
		{
			get { return selectedRowBorderPen.Color; }
			set
			{
				if (selectedRowBorderPen != null) selectedRowBorderPen.Dispose();
				selectedRowBorderPen = new Pen(value);
				Invalidate(dataRectangle);
			}
		}
		private Pen selectedRowBorderPen;

		[Description("Bestimmt die Hintergrundfarbe der selektierten Zeile wenn das Steuerelement den Fokus nicht besitzt")]
		[DefaultValue(typeof(Color), "128, 114, 183, 206")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Color SelectedRowBackColorNoFocus
		{
			get { return selectedRowBackColorNoFocus; }
			set
			{
				selectedRowBackColorNoFocus = value;
				if (selectedRowBackgroundBrushNoFocus != null) selectedRowBackgroundBrushNoFocus.Dispose();
				selectedRowBackgroundBrushNoFocus = new SolidBrush(value);
				Invalidate(dataRectangle);
			}
		}
		private Brush selectedRowBackgroundBrushNoFocus;
		private Color selectedRowBackColorNoFocus;


		[Description("Bestimmt die Rahmenfarbe der selektierten Zeile wenn das Steuerelement den Fokus nicht besitzt")]
		[DefaultValue(typeof(Color), "Transparent")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Color SelectedRowBorderColorNoFocus
		{
			get { return selectedRowBorderPenNoFocus.Color; }
			set
			{
				if (selectedRowBorderPenNoFocus != null) selectedRowBorderPenNoFocus.Dispose();
				selectedRowBorderPenNoFocus = new Pen(value);
				Invalidate(dataRectangle);
			}
		}
		private Pen selectedRowBorderPenNoFocus;

		[Description("Gibt die Farbe der Textausgaben bei einem selektierten Eintrag an")]
		[DefaultValue(typeof(Color), "Black")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Color SelectedRowForeColor
		{
			get { return selectedRowForeColor; }
			set
			{
				selectedRowForeColor = value;
				if (selectedRowTextBrush != null) selectedRowTextBrush.Dispose();
				selectedRowTextBrush = new SolidBrush(value);
				Invalidate(dataRectangle);
			}
		}
		private Brush selectedRowTextBrush;
		private Color selectedRowForeColor;

		[Description("Gibt die Farbe der Textausgaben bei einem selektierten Eintrag an")]
		[DefaultValue(typeof(Color), "Black")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Color SelectedRowForeColorNoFocus
		{
			get { return selectedRowForeColorNoFocus; }
			set
			{
				selectedRowForeColorNoFocus = value;
				if (selectedRowTextBrushNoFocus != null) selectedRowTextBrushNoFocus.Dispose();
				selectedRowTextBrushNoFocus = new SolidBrush(value);
				Invalidate(dataRectangle);
			}
		}
		private Brush selectedRowTextBrushNoFocus;
		private Color selectedRowForeColorNoFocus;

		[Description("Gibt die Hintergrundfarbe der Plus-/Minus-Zeichen an")]
		[Category("Appearance")]
		[DefaultValue(typeof(Color), "230, 230, 230")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Color PlusMinusBackColor
		{
			get { return plusMinusBackColor; }
			set
			{
				if (plusMinusBackColor != value)
				{
					plusMinusBackColor = value;
					if (plusMinusBackgroundBrush != null)
					{
						plusMinusBackgroundBrush.Dispose();
					}
					plusMinusBackgroundBrush = new SolidBrush(value);
					Invalidate();
				}
			}
		}
		/// <summary>
		/// Brush rebuilt whenever PlusMinusBackColor changes; the old brush is disposed first.
		/// </summary>
		private Brush plusMinusBackgroundBrush;
		private Color plusMinusBackColor;

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public override Image BackgroundImage
		{
			get { return base.BackgroundImage; }
			set { base.BackgroundImage = value; }
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public override ImageLayout BackgroundImageLayout
		{
			get { return base.BackgroundImageLayout; }
			set { base.BackgroundImageLayout = value; }
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public new Padding Padding
		{
			get { return base.Padding; }
			set { base.Padding = value; }
		}


		public event AOTreeViewItemCancelEventHandler BeforeSelect;
		public event AOTreeViewItemEventHandler AfterSelect;

		/// <summary>
		/// Lets handlers veto a selection change: cancel stays as the caller set it when nobody
		/// subscribes, otherwise it takes the Cancel value the handlers leave in the event args.
		/// </summary>
		protected virtual void OnBeforeSelect(AOTreeViewItem item, ref bool cancel)
		{
			if (BeforeSelect != null)
			{
				AOTreeViewItemCancelEventArgs e = new AOTreeViewItemCancelEventArgs(item);
				BeforeSelect(this, e);
				cancel = e.Cancel;
			}
		}

		/// <summary>
		/// Raised only after selectedItem has been updated, so handlers already see the new
		/// selection.
		/// </summary>
		protected virtual void OnAfterSelect(AOTreeViewItem item)
		{
			if (AfterSelect != null)
			{
				AOTreeViewItemEventArgs e = new AOTreeViewItemEventArgs(item);
				AfterSelect(this, e);
			}
		}

		/// <summary>
		/// Reports the four arrow keys, with or without Shift, as input keys so they reach
		/// OnKeyDown rather than being used for focus navigation.
		/// </summary>
		protected override bool IsInputKey(Keys key)
		{

			switch (key)
			{
				case Keys.Left:
				case Keys.Up:
				case Keys.Right:
				case Keys.Down:
				case Keys.Left | Keys.Shift:
				case Keys.Up | Keys.Shift:
				case Keys.Right | Keys.Shift:
				case Keys.Down | Keys.Shift:
					return true;
			}
			return base.IsInputKey(key);
		}

        /// <summary>
        /// Paints in three passes over expandedItems from the first scrolled-in row: the rows
        /// themselves inside a clip, then the root lines, then the plus/minus boxes.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // Guarantees scroll bars, dataRectangle and itemWidth exist before the first draw,
            // even if no layout event ran yet.
            if (!initialLayoutDone)
            {
                InitializeControl();
                initialLayoutDone = true;
            }

            Graphics graphics = e.Graphics;

            // Rows are clipped to dataRectangle so they cannot spill into the margins or under the
            // scroll bars; the previous clip is restored afterwards.
            Region oldClip = graphics.Clip;
            graphics.Clip = new Region(dataRectangle);


            // Left edge of the root level after horizontal scrolling; e.g. hsb.Value 30,
            // leftMargin 10, rootLineMargin 20 gives 0, so the first 30 pixels of rows are
            // scrolled off.
            int horzScrollValue = (hsb.Visible ? hsb.Value * -1 : 0) + leftMargin + rootLineMargin;
            int vertScrollValue = topMargin;
            // The vertical scroll value is a row index, not pixels: scrolling by one always moves
            // exactly one row regardless of its height.
            int startItemIndex = vsb.Visible ? vsb.Value : 0;
            int visibleItems = 0;

            for (int i = startItemIndex; i < expandedItems.Count; i++)
            {
                visibleItems++;

                AOTreeViewItem item = expandedItems[i];

                int level = item.Level;

                // The selected row uses the focused or unfocused selection brushes; every other
                // row uses the common text brush.
                Brush textBrush = item == selectedItem ? (Focused ? selectedRowTextBrush : selectedRowTextBrushNoFocus) : defaultTextBrush;
                // Level parity picks the background: level 0 and 2 use the alternating brush,
                // level 1 and 3 the row brush, so nesting depth rather than row position gives the
                // banding.
                Brush backBrush = item == selectedItem ? (Focused ? selectedRowBackgroundBrush : selectedRowBackgroundBrushNoFocus) : (level % 2 == 0 ? alternatingRowBackgroundBrush : rowBackgroundBrush);
                Pen borderPen = item == selectedItem ? (Focused ? selectedRowBorderPen : selectedRowBorderPenNoFocus) : (level % 2 == 0 ? alternatingRowBorderPen : rowBorderPen);
                int itemHeight = item.Height;
                item.Draw(graphics, new Point(horzScrollValue, vertScrollValue), itemWidth, textBrush, borderPen, backBrush, itemHeight);

                // Rows are stacked with itemMargin between them; the loop runs to the end of the
                // list and relies on the clip to hide rows below the data area.
                vertScrollValue += item.Height + itemMargin;
            }

            // Puts the original clip back so root lines and plus/minus boxes are not limited to
            // dataRectangle.
            graphics.Clip.Dispose();
            graphics.Clip = oldClip;


            //Stammlinien wenn gewünscht
            if (showRootLines && startItemIndex < expandedItems.Count)
            {

                // The vertical root line sits in the middle of the root indent; e.g. leftMargin 10
                // and rootLineMargin 20 give x1 = 20.
                int x1 = (int)(leftMargin + rootLineMargin / 2f);
                int y = topMargin;
                // If the first shown row is itself a root, the line starts at its vertical centre
                // instead of at the top margin.
                if (expandedItems[startItemIndex].Level == 0)
                {
                    y = topMargin + (int)(expandedItems[startItemIndex].Height / 2f);
                }

                AOTreeViewItem firstItem = null;
                AOTreeViewItem lastItem = null;

                for (int i = startItemIndex; i < expandedItems.Count; i++)
                {
                    if (expandedItems[i].Level == 0)
                    {
                        if (firstItem != null)
                        {
                            firstItem = expandedItems[i];
                        }
                        lastItem = expandedItems[i];
                    }
                }

                if (lastItem != firstItem)
                {
                    // The vertical line runs down to the centre of the last root-level item among
                    // the rows from startItemIndex on.
                    graphics.DrawLine(dottedLinePen, x1, y, x1, lastItem.Position.Y + (int)(lastItem.Height / 2f));
                }

                for (int i = startItemIndex; i < expandedItems.Count; i++)
                {
                    if (expandedItems[i].Level == 0)
                    {
                        // Each root gets a horizontal connector at its vertical centre, from just
                        // right of the vertical line to the item's left edge.
                        vertScrollValue = expandedItems[i].Position.Y + (int)(expandedItems[i].Height / 2f);
                        horzScrollValue = x1 + (int)dottedLinePen.Width;

                        graphics.DrawLine(dottedLinePen, horzScrollValue, vertScrollValue, expandedItems[i].Position.X, vertScrollValue);
                    }
                }
            }

            //ExpandColapse Zeichen wenn gewünscht
            if (showPlusMinus)
            {
                // Places and draws a box only for items that have children, choosing the minus or
                // plus image from IsExpanded and the focused variant when the pointer is over that
                // box.
                for (int i = startItemIndex; i < expandedItems.Count; i++)
                {
                    AOTreeViewItem item = expandedItems[i];

                    if (item.Items.Count > 0)
                    {
                        // The box sits levelMargin left of the item and is centred vertically on
                        // it; all four images are sized from OpenedBitmap.
                        item.PlusMinusRectangle.X = item.Position.X - levelMargin;
                        item.PlusMinusRectangle.Y = item.Position.Y + (item.Height - OpenedBitmap.Height) / 2;
                        item.PlusMinusRectangle.Width = OpenedBitmap.Width;
                        item.PlusMinusRectangle.Height = OpenedBitmap.Height;

                        if (item.IsExpanded)
                        {
                            if (item == currentItemWithPlusMinusUnderMouse)
                            {
                                graphics.DrawImage(OpenedFocusedBitmap, item.PlusMinusRectangle.X, item.PlusMinusRectangle.Y, item.PlusMinusRectangle.Width, item.PlusMinusRectangle.Height);
                            }
                            else
                            {
                                graphics.DrawImage(OpenedBitmap, item.PlusMinusRectangle.X, item.PlusMinusRectangle.Y, item.PlusMinusRectangle.Width, item.PlusMinusRectangle.Height);
                            }
                        }
                        else
                        {
                            if (item == currentItemWithPlusMinusUnderMouse)
                            {
                                graphics.DrawImage(ClosedFocusedBitmap, item.PlusMinusRectangle.X, item.PlusMinusRectangle.Y, item.PlusMinusRectangle.Width, item.PlusMinusRectangle.Height);
                            }
                            else
                            {
                                graphics.DrawImage(ClosedBitmap, item.PlusMinusRectangle.X, item.PlusMinusRectangle.Y, item.PlusMinusRectangle.Width, item.PlusMinusRectangle.Height);
                            }
                        }
                    }
                    else
                    {

                        //Dieser Eintrag wird nie sichtbar sein
                        item.PlusMinusRectangle.X = 0;
                        // A zero rectangle is what the mouse handlers test for: they skip the box
                        // hit test when PlusMinusRectangle.X is not positive.
                        item.PlusMinusRectangle.Y = 0;
                        item.PlusMinusRectangle.Width = 0;
                        item.PlusMinusRectangle.Height = 0;

                    }
                }
            }



        }

        /// <summary>
        /// Every layout pass rebuilds the flat row list and the scroll bars.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            InitializeControl();
        }

        /// <summary>
        /// Skips both layout and the repaint entirely while layout is suspended.
        /// </summary>
        public override void Refresh()
        {
            if (!layoutIsSuspended)
            {
                InitializeControl();
                base.Refresh();
            }
        }

		/// <summary>
		/// Only repaints here, since the rows must be redrawn whenever the client size changes.
		/// </summary>
		protected override void OnResize(EventArgs e)
		{
            base.OnResize(e);
            Invalidate();
		}

		/// <summary>
		/// Items added while the tree was hidden are laid out once it shows. Mono paints the tree
		/// in its constructor already, so the first paint comes too early for that.
		/// </summary>
		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			InitializeControl();
		}

		/// <summary>
		/// Order of checks on a left click: a hit on the plus/minus box toggles expansion;
		/// otherwise a hit on a cell selects the item and forwards the press to the cell; otherwise
		/// a hit on the row selects it.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);

            // Takes focus first so the focused selection colors apply to the click.
            Focus();

			if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
			{
				AOTreeViewItem item = GetItem(new Point(e.X, e.Y));
                bool itemSelected=false;
                bool cellSelected = false;
				if (item != null)
				{
                    // Events are raised only when the click moves the selection to a different
                    // item; clicking the already selected item raises neither event.
                    bool itemSelectedNeeded = selectedItem != item;

					//Prüfung für Click auf den Plus-Minus-Knopf
					if (item.PlusMinusRectangle.X > 0)
					{
						// Edges are inclusive, matching the hit test used for hovering in
						// OnMouseMove.
						if (e.X >= item.PlusMinusRectangle.X && e.X <= item.PlusMinusRectangle.X + item.PlusMinusRectangle.Width &&
							e.Y >= item.PlusMinusRectangle.Y && e.Y <= item.PlusMinusRectangle.Y + item.PlusMinusRectangle.Height)
						{
							itemSelected = true;
							item.IsExpanded = !item.IsExpanded;
						}
					}

					//Prüfung für Click auf eine Zelle
					if (!itemSelected)
					{
						AOTreeViewCell cell = GetCell(item, e.X);
						if (cell != null)
						{
                            bool cancel = false;
                            // With the same item clicked again, cancel stays false, so the cell
                            // still gets its mouse-down without any selection events.
                            if (itemSelectedNeeded)
                            {
                                OnBeforeSelect(item,ref cancel);
                            }
                            if (!cancel)
                            {
                                selectedItem = item;
                                currentCellUnderMouse = cell;
        						itemSelected = cell.HandleMouseDown();
                                Invalidate();
                                if (itemSelectedNeeded)
                                {
                                    OnAfterSelect(item);
                                }
                            }
                            // Set even when the selection was cancelled, so the row fallback below
                            // cannot ask BeforeSelect a second time for the same click.
                            cellSelected = true;
                        }
					}

                    //Prüfung für Click auf ein Item selbst (außerhalb der Zelle)
                    if (!cellSelected & itemSelectedNeeded)
                    {
                        // Reached for clicks on the row outside every cell and also after a
                        // plus/minus toggle, so toggling an unselected item selects it too.
                        bool cancel = false;
                        OnBeforeSelect(item, ref cancel);
                        if (!cancel)
                        {
                            selectedItem = item;
                            Invalidate();
                            OnAfterSelect(item);
                        }
                    }
				}

			}

		}

		/// <summary>
		/// Completes a cell press: the cell receives HandleMouseUp with true only when the button
		/// is released over the same cell that currentCellUnderMouse holds.
		/// </summary>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);

			if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
			{
				bool mouseUpIsAllowed = false;
				AOTreeViewItem item = GetItem(new Point(e.X, e.Y));
				if (item != null)
				{
					AOTreeViewCell cell = GetCell(item, e.X);
					if (cell != null && cell == currentCellUnderMouse)
					{
						mouseUpIsAllowed = true;
					}
				}

				// The tracked cell is told about the release even when the pointer has left it, so
				// it can end its pressed state with false.
				if (currentCellUnderMouse != null)
				{
					currentCellUnderMouse.HandleMouseUp(mouseUpIsAllowed);
				}
			}
		}

		/// <summary>
		/// Tracks hover state: the plus/minus box under the pointer for the focused image, and the
		/// cell under the pointer for HandleMouseOver and HandleMouseLeave.
		/// </summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);

			AOTreeViewItem item = GetItem(new Point(e.X, e.Y));
			if (item != null)
			{
				// Items with a zero box go straight to the cell check below; while the pointer is
				// inside a box the cell state is left unchanged.
				if (item.PlusMinusRectangle.X > 0)
				{
					if (e.X >= item.PlusMinusRectangle.X && e.X <= item.PlusMinusRectangle.X + item.PlusMinusRectangle.Width &&
						 e.Y >= item.PlusMinusRectangle.Y && e.Y <= item.PlusMinusRectangle.Y + item.PlusMinusRectangle.Height)
					{
						currentItemWithPlusMinusUnderMouse = item;
						// Repaints on every move inside the box, not only when entering it.
						Invalidate();
					}
					else
					{
						if (currentItemWithPlusMinusUnderMouse != null)
						{
							currentItemWithPlusMinusUnderMouse = null;
							Invalidate();
						}
                        AOTreeViewCell cell = GetCell(item, e.X);
                        if (cell != null)
                        {
                            // Moving directly from one cell to another tells the old cell it was
                            // left before the new cell gets HandleMouseOver.
                            if (currentCellUnderMouse != null && currentCellUnderMouse != cell)
                            {
                                currentCellUnderMouse.HandleMouseLeave();
                                currentCellUnderMouse = null;
                            }
                            currentCellUnderMouse = cell;
                            cell.HandleMouseOver(e);
                        }
                        else
                        {
                            if (currentCellUnderMouse != null)
                            {
                                currentCellUnderMouse.HandleMouseLeave();
                                currentCellUnderMouse = null;
                            }
                        }

					}
				}
				else
				{
                    if (currentItemWithPlusMinusUnderMouse != null)
                    {
                        currentItemWithPlusMinusUnderMouse = null;
                        Invalidate();
                    }

					AOTreeViewCell cell = GetCell(item, e.X);
					if (cell != null)
					{
						if (currentCellUnderMouse != null && currentCellUnderMouse != cell)
						{
							currentCellUnderMouse.HandleMouseLeave();
							currentCellUnderMouse = null;
						}
						currentCellUnderMouse = cell;
						cell.HandleMouseOver(e);
					}
                    else
                    {
                        if (currentCellUnderMouse != null)
                        {
                            currentCellUnderMouse.HandleMouseLeave();
                            currentCellUnderMouse = null;
                        }
                    }
				}
			}
			else
			{
				// Pointer over no row (margin, gap between rows or empty space): clear both kinds
				// of hover state.
				if (currentItemWithPlusMinusUnderMouse != null)
				{
					currentItemWithPlusMinusUnderMouse = null;
					Invalidate();
				}

				if (currentCellUnderMouse != null)
				{
					currentCellUnderMouse.HandleMouseLeave();
					currentCellUnderMouse = null;
				}
			}
		}

		/// <summary>
		/// Handles keys only if no KeyDown handler already marked them handled.
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);

			if(!e.Handled)
			{
				//Navigations-Tastensteuerung
				switch (e.KeyCode)
				{
					case Keys.Up:
                        if (selectedItem != null)
                        {
                            // Up and Down move through expandedItems using the index recorded by
                            // the last InitializeControl, so they follow display order and skip
                            // collapsed children.
                            int index = selectedItem.IndexInExpandedItems;
                            if (index > 0)
                            {
                                bool cancel = false;
                                OnBeforeSelect(expandedItems[index - 1], ref cancel);
                                if (!cancel)
                                {
                                    selectedItem = expandedItems[index - 1];
                                    Invalidate();
                                    OnAfterSelect(selectedItem);
                                }
                            }
                        }
						break;
					case Keys.Down:
                        if (selectedItem != null)
                        {
                            int index = selectedItem.IndexInExpandedItems;

                            // At the last row Down does nothing, as Up does at the first.
                            if (index < expandedItems.Count - 1)
                            {
                                bool cancel = false;
                                OnBeforeSelect(expandedItems[index + 1], ref cancel);
                                if (!cancel)
                                {
                                    selectedItem = expandedItems[index + 1];
                                    Invalidate();
                                    OnAfterSelect(selectedItem);
                                }
                            }
                        }
						break;
					case Keys.Home:
						break;
					case Keys.End:
						break;
					case Keys.PageDown:
						break;
					case Keys.PageUp:
						break;
					// Add and Subtract are the numeric keypad plus and minus keys; they only
					// expand or collapse the selected item.
					case Keys.Add:
                        if (selectedItem != null)
                        {
                            if (!selectedItem.IsExpanded)
                            {
                                selectedItem.IsExpanded = true;
                            }
                        }
                        break;
					case Keys.Subtract:
                        if (selectedItem != null)
                        {
                            if (selectedItem.IsExpanded)
                            {
                                selectedItem.IsExpanded = false;
                            }
                        }
						break;
					case Keys.Left:
						break;
					case Keys.Right:
						break;
				}
			}

		}

		/// <summary>
		/// Writes base.BackColor directly so the overridden BackColor setter does not overwrite
		/// originalBackColor, which OnLostFocus needs to restore.
		/// </summary>
		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);

			base.BackColor = focussedBackColor;

			Invalidate();
		}

		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);

			base.BackColor = originalBackColor;

			Invalidate();
		}

		/// <summary>
		/// When expand-on-double-click is on and the pointer is over an item with children, the
		/// toggle consumes the double click and the DoubleClick event is not raised.
		/// </summary>
		protected override void OnDoubleClick(EventArgs e)
		{
            if (expandAndCollapseOnDoubleClick)
            {
                // The event carries no position, so the current screen mouse position is converted
                // to client coordinates.
                Point p = PointToClient(Control.MousePosition);
                AOTreeViewItem item = GetItem(p);

                if (item != null && item.Items.Count > 0)
                {
                    item.IsExpanded = !item.IsExpanded;
                }
                else
                {
                    base.OnDoubleClick(e);
                }
            }
            else
            {
                base.OnDoubleClick(e);
            }
		}

		/// <summary>
		/// Both scroll bars start hidden and anchored to the left and top edges; InitializeControl
		/// later shows, sizes and places them.
		/// </summary>
		private void CreateSubControls()
		{
			hsb = new AOHScrollBar();
			vsb = new AOVScrollBar();

			hsb.Scroll += new ScrollEventHandler(hsb_Scroll);
			vsb.Scroll += new ScrollEventHandler(vsb_Scroll);

			hsb.Visible = false;
			vsb.Visible = false;

			hsb.Left = 0;
			vsb.Top = 0;

			Controls.Add(hsb);
			Controls.Add(vsb);
		}

		/// <summary>
		/// Returns the widest entry in the flat list, each measured together with its expanded
		/// descendants.
		/// </summary>
		private int GetMaxItemWidth(AOTreeViewItemCollection items)
		{
			int width = 0;

			foreach (AOTreeViewItem item in items)
			{
				width = Math.Max(width, GetMaxItemWidth(item, 0));
			}

			return width;
		}

		/// <summary>
		/// Each nesting step adds levelMargin, and only expanded items contribute their children;
		/// e.g. a parent 100 wide with an expanded child 90 wide gives max(100, 90 + 20) = 110.
		/// </summary>
		private int GetMaxItemWidth(AOTreeViewItem item, int layer)
		{
			int width = item.GetWidth();

			if (item.IsExpanded)
			{
				foreach (AOTreeViewItem childItem in item.Items)
				{
					int childWidth = GetMaxItemWidth(childItem, layer + 1) + levelMargin;
					width = Math.Max(width, childWidth);
				}
			}

			return width;
		}

		/// <summary>
		/// Recomputes everything painting and hit testing depend on: rootLineMargin, expandedItems,
		/// scroll bar visibility, size and maximum, dataRectangle and itemWidth. Returns false
		/// without changes while suspended, disabled or hidden.
		/// </summary>
		private bool InitializeControl()
		{
			if (layoutIsSuspended || dontinitializeControl || !this.Visible)
			{
				return false;
			}

			//RootLinesMargin abhängig machen von anderen Einstellungen
			if (showRootLines || showPlusMinus)
			{
				// The root indent is needed whenever something is drawn left of root rows.
				rootLineMargin = levelMargin;
			}
			else
			{
				rootLineMargin = 0;
			}

			//Liste der sichtbaren Items holen
			expandedItems.Clear();
			// Rebuilt from scratch on every pass, which also refreshes each item's
			// IndexInExpandedItems.
			GetExpandedItems(items, expandedItems);

			//Scrollbalken-Informationen holen
			int maximumHeight = ClientRectangle.Height - topMargin - bottomMargin;
			// Space left for rows after the margins; e.g. a 150 by 150 client with default margins
			// gives 130 high and 110 wide.
			int maximumWidth = ClientRectangle.Width - leftMargin - rootLineMargin - rightMargin;

			//Gibt die nötige Höhe an, damit alle Einträge sichtbar sein würden
			int allHeight = 0;
			foreach (AOTreeViewItem item in expandedItems)
			{
				// Total pixel height if every row were shown; e.g. five rows 20 high with
				// itemMargin 4 need 120.
				allHeight += item.Height + itemMargin;
			}

			//get the max width of the items
			int allWidth = GetMaxItemWidth(expandedItems);

			//prüfen ob die jeweiligen Scrollbalken sichtbar sind und die korrespondierende Maximum-Eigenschaft setzen
			bool hsbVisible = false;
			bool vsbVisible = false;

			// Each bar takes space from the other axis, so one bar can force the other. With 120
			// of rows in 130 of height no vertical bar is needed, but a horizontal bar taller than
			// 10 cuts the height below 120 and then forces it.
			if (allWidth > maximumWidth)
			{
				hsbVisible = true;
				maximumHeight -= hsb.Height;
			}

			if (allHeight > maximumHeight)
			{
				vsbVisible = true;
				maximumWidth -= vsb.Width;
			}

			// Second check: a vertical bar added above may make the rows too wide for the narrowed
			// space.
			if (vsbVisible && !hsbVisible && allWidth > maximumWidth)
			{
				hsbVisible = true;
				maximumHeight -= hsb.Height;
			}

			// Same second check the other way, for a horizontal bar that shrinks the height.
			if (hsbVisible && !vsbVisible && allHeight > maximumHeight)
			{
				vsbVisible = true;
				maximumWidth -= vsb.Width;
			}

			//Sichtbarkeit und Position des Scrollbalken einstellen + dataRectangle anpassen
			if (hsbVisible & vsbVisible)
			{
				// With both bars visible each is shortened by the other's thickness so they do not
				// overlap in the corner.
				hsb.Top = Height - hsb.Height;
				hsb.Width = Width - vsb.Width;
				vsb.Left = ClientRectangle.Width - vsb.Width;
				vsb.Height = ClientRectangle.Height - hsb.Height;
			}
			else if (hsbVisible)
			{
				hsb.Top = Height - hsb.Height;
				hsb.Width = Width;
			}
			else if (vsbVisible)
			{
				vsb.Left = ClientRectangle.Width - vsb.Width;
				vsb.Height = ClientRectangle.Height;
			}

			// dataRectangle is set before the vertical bar's maximum is computed, because
			// GetVisibleItemsCount measures against its height.
			dataRectangle = new Rectangle(leftMargin, topMargin, maximumWidth + rootLineMargin, maximumHeight);

			//Horizontale ScrollBar setzen

			hsb.Visible = hsbVisible;
			if (hsbVisible)
			{
				// The horizontal maximum is in pixels: the amount the widest row exceeds the
				// available width.
				hsb.Maximum = Math.Max(0, allWidth - maximumWidth);
			}

			//Vertikale ScrollBar setzen
			vsb.Visible = vsbVisible;
			if (vsbVisible)
			{
				// The vertical maximum is in rows: the row count minus the rows that fit at the
				// bottom, so the last position ends with the last row; e.g. 10 rows, 6 scroll
				// positions if 4 fit.
				int visibleCount = GetVisibleItemsCount(false);
				vsb.Maximum = Math.Max(0, expandedItems.Count - visibleCount);
			}

			// Rows get at least the available width so their backgrounds fill the data area.
			itemWidth = Math.Max(allWidth, maximumWidth);

			return true;
		}

		/// <summary>
		/// Pre-order walk that appends each visible item and, only when it is expanded, its visible
		/// descendants, giving the top-to-bottom display order.
		/// </summary>
		private void GetExpandedItems(AOTreeViewItemCollection items, AOTreeViewItemCollection expandedItems)
		{
			foreach (AOTreeViewItem item in items)
			{
				// Reset first so an item left out because it is invisible carries index -1;
				// AddInternal's return value becomes the index used by the Up and Down keys.
				item.IndexInExpandedItems = -1;
				if (item.Visible)
				{
					item.IndexInExpandedItems = expandedItems.AddInternal(item);

					if (item.IsExpanded)
					{
						GetExpandedItems(item.Items, expandedItems);
					}
				}
			}
		}

		//Gibt die Anzahl der maximal sichtbaren Einträge, sichtbar von oben/unten, von der Listengröße, zurück
		private int GetVisibleItemsCount(bool fromTop)
		{
			// Counts rows that fit in dataRectangle either from the top or from the bottom of the
			// list; if all fit, returns the full count.
			if (fromTop)
			{
				int totalHeight = 0;
				for (int i = 0; i < expandedItems.Count; i++)
				{
					totalHeight += expandedItems[i].Height + itemMargin;
					if (totalHeight > dataRectangle.Height)
					{
						return i;
					}
				}
			}
			else
			{
				// From the bottom, e.g. rows 24 high including margin in a 100 high area: totals
				// 24, 48, 72, 96, then 120 exceeds 100, so 4 rows fit.
				int totalHeight = 0;
				int visibleItems = 0;
				for (int i = expandedItems.Count - 1; i >= 0; i--)
				{
					totalHeight += expandedItems[i].Height + itemMargin;
					if (totalHeight > dataRectangle.Height)
					{
						return visibleItems;
					}
					visibleItems++;
				}
			}

			return expandedItems.Count;
		}


		//Gibt das AOTreeViewItem an einer Position p zurück
		private AOTreeViewItem GetItem(Point p)
		{
			// Hit test mirrors OnPaint: start at the first scrolled-in row and stack heights plus
			// itemMargin from topMargin.
			int startItemIndex = vsb.Visible ? vsb.Value : 0;

			int vertScrollValue = topMargin;
			for (int i = startItemIndex; i < expandedItems.Count; i++)
			{
				int itemHeight = expandedItems[i].Height;

				// Both row edges count as hits; a point in the margin gap between rows returns
				// null. E.g. topMargin 10, rows 20 high, margin 4: rows span 10..30 and 34..54, so
				// Y = 32 hits nothing.
				if (p.Y >= vertScrollValue && p.Y <= (vertScrollValue + itemHeight))
				{
					return expandedItems[i];
				}
				vertScrollValue += itemHeight + itemMargin;
			}

			return null;
		}

		//Gibt die Zelle unter einer horizontalen Koordinate einen Eintrag zurück
		private AOTreeViewCell GetCell(AOTreeViewItem item, int x)
		{
			// Cells start at the item's indented left edge after horizontal scrolling; e.g. level
			// 2 with margins 10, rootLineMargin 20 and LevelMargin 20 starts at 70.
			int horzScrollValue = (hsb.Visible ? hsb.Value * -1 : 0) + leftMargin + rootLineMargin + item.Level * LevelMargin;

			foreach (AOTreeViewCell cell in item.Cells)
			{
				if (cell.Visible)
				{
					int cellWidth = cell.GetWidth();
					if (x >= horzScrollValue && x <= horzScrollValue + cellWidth)
					{
						return cell;
					}
					// Hidden cells take no space; the next cell starts cellMargin right of the
					// previous one, e.g. a 50 wide cell at 70 spans 70..120 and the next starts at
					// 122.
					horzScrollValue += cellWidth + cellMargin;
				}
			}

			return null;
		}

		//Gibt alle Zellen zurück deren Tag denselben Text hat
		private void GetCellsByTag(AOTreeViewItem item, object tag, List<AOTreeViewCell> cellList)
		{
			// Cells match when their tag's hash code equals this tag's hash code, searched through
			// every descendant regardless of expansion; tag must not be null.
			int hashCode = tag.GetHashCode();

			foreach (AOTreeViewCell cell in item.Cells)
			{
				if (cell.Tag != null && cell.Tag.GetHashCode() == hashCode)
				{
					cellList.Add(cell);
				}
			}

			foreach (AOTreeViewItem childItem in item.Items)
			{
				GetCellsByTag(childItem, tag, cellList);
			}
		}


		//Gibt True zurück, wenn das item in der Parent-AOTreeViewItemCollection enhalten ist
		private bool ItemExists(AOTreeViewItem parent, AOTreeViewItem item)
		{
			// Depth-first search of parent and all its descendants, matching by reference
			// equality.
			if (item == parent)
			{
				return true;
			}
			else
			{
				bool found = false;
				foreach (AOTreeViewItem childItem in parent.Items)
				{
					found = ItemExists(childItem, item);
					if (found)
					{
						return true;
					}
				}

                return false;
			}			
		}

		/// <summary>
		/// Sets the flag in addition to the base suspension so this control's own layout and
		/// Refresh work are held back.
		/// </summary>
		public new void SuspendLayout()
		{
			base.SuspendLayout();

			layoutIsSuspended = true;
		}

		public new void ResumeLayout()
		{
            // The flag is cleared first because InitializeControl does nothing while it is set.
            layoutIsSuspended = false;
			InitializeControl();
			Invalidate();
			base.ResumeLayout();
        }

		/// <summary>
		/// Factory overloads pass this view and a null parent to the AOTreeViewItem constructor;
		/// virtual so derived views can return their own item types.
		/// </summary>
		public virtual AOTreeViewItem CreateItem(string name)
		{
			AOTreeViewItem item = new AOTreeViewItem(name, this, null);
			return item;
		}

		public virtual AOTreeViewItem CreateItem(string name, object tag)
		{
			AOTreeViewItem item = new AOTreeViewItem(name, this, null, tag);
			return item;
		}

		public virtual AOTreeViewItem CreateItem(string name, object tag, bool isExpanded)
		{
			AOTreeViewItem item = new AOTreeViewItem(name, this, null, tag, isExpanded);
			return item;
		}

		public virtual AOTreeViewItem CreateItem(string name, params AOTreeViewCell[] cellList)
		{
			AOTreeViewItem item = new AOTreeViewItem(name, this, null, cellList);
			return item;
		}

		public virtual AOTreeViewItem CreateItem(string name, object tag, params AOTreeViewCell[] cellList)
		{
			// Unlike the other tag-and-cells overload, this one always passes true for isExpanded.
			AOTreeViewItem item = new AOTreeViewItem(name, this, null, tag, true, cellList);
			return item;
		}

		public virtual AOTreeViewItem CreateItem(string name, object tag, bool isExpanded, params AOTreeViewCell[] cellList)
		{
			AOTreeViewItem item = new AOTreeViewItem(name, this, null, tag, isExpanded, cellList);
			return item;
		}

		#region bitmaps
		/// <summary>
		/// Shared by all instances; filled once by the static constructor.
		/// </summary>
		private static Bitmap ClosedBitmap;
		private static Bitmap OpenedBitmap;
		private static Bitmap ClosedFocusedBitmap;
		private static Bitmap OpenedFocusedBitmap;
		#endregion

		/// <summary>
		/// The collections and scroll bars must exist before any property is assigned, because
		/// setters such as Font call InitializeControl, which clears expandedItems and sizes the
		/// scroll bars.
		/// </summary>
		public AOTreeView()
		{
			// Root collection bound to this view with no parent item; expandedItems is bound the
			// same way but only holds references into the tree.
			this.items = new AOTreeViewItemCollection();
			this.items.TreeView = this;

			expandedItems = new AOTreeViewItemCollection();
			expandedItems.TreeView = this;

			items.Parent = null;

			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.Selectable | ControlStyles.SupportsTransparentBackColor, true);

			// Runs before the color and font setters below so the layout they trigger has scroll
			// bars to work with.
			CreateSubControls();

			using (Graphics g = CreateGraphics())
			{
				fontHeight = g.MeasureString("X", base.Font).Height;
			}

			// Assigning each appearance property here creates the brushes and pens that OnPaint
			// and the pen-backed getters use.
			this.Font = Globals.DefaultFont;
			this.ForeColor = Globals.DefaultForeColor;
			this.BackColor = Color.FromArgb(238, 241, 249);

			this.RowForeColor = Color.Black;
			this.RowBackColor = Color.FromArgb(212, 219, 220);
			this.RowBorderColor = Color.Transparent;
			this.AlternatingRowForeColor = Color.Black;
			this.AlternatingRowBackColor = Color.FromArgb(212, 219, 220);
			this.AlternatingRowBorderColor = Color.Transparent;
			this.FocussedBackColor = Color.FromArgb(238, 241, 249);

			this.SelectedRowForeColor = Color.Black;
			this.SelectedRowForeColorNoFocus = Color.Black;
			this.SelectedRowBackColor = Color.FromArgb(114, 183, 206);
			this.SelectedRowBorderColor = Color.Transparent;
			this.SelectedRowBackColorNoFocus = Color.FromArgb(128, 114, 183, 206);
			this.SelectedRowBorderColorNoFocus = Color.Transparent;

			this.PlusMinusBackColor = Color.FromArgb(230, 230, 230);

			// Default size assigned last, once all drawing objects exist.
			Size = new Size(150, 150);
		}

		/// <summary>
		/// Scroll handlers only repaint; OnPaint, GetItem and GetCell read the bars' Value
		/// directly.
		/// </summary>
		private void hsb_Scroll(object sender, ScrollEventArgs e)
		{
			Invalidate();
		}

		private void vsb_Scroll(object sender, ScrollEventArgs e)
		{
			Invalidate();
		}

		#region IAOControl Members

		[Description("Verwaltet den Wert des Steuerelements")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Category("AlneTia-Datenbindung")]
		public virtual object Value
		{
			// Maps the empty Text to null, so a null value round-trips: setting null stores empty
			// text in the control, and reading gives null again.
			get
			{
			    if (Text=="") return null; else return Text;
			}
			set
			{
                if (value != null) Text = value.ToString(); else Text = null;
            }
		}

		#endregion


	}
}
