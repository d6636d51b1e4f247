/*
 * A check list control that draws named items in a grid of columns or rows, with optional scroll
 * bars, and exposes the checked names as one separator-joined string through Value. With
 * AdditionalItemsInTextBox off, every item is drawn as a check box. With it on, only default items
 * are drawn, and the checked non-default items are edited as lines in an embedded multiline text
 * box; SynchronizeItems folds that text back into the item collection before each read.
 * InitializeControl computes the layout (text box size, splitter strip, item area, row and column
 * counts, scroll bars), and OnPaint draws from that layout and stores each item's rectangle for
 * mouse hit testing. The flags dontHandleItemChanges and dontHandleTextBoxTextChanges stop the
 * control from reacting to items or text that it rewrites itself.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;

using AlneTia.Data;
using AlneTia.Forms;
using AlneTia.Utils;
using AlneTia.Common.NullableTypes;

namespace AlneTia.Controls {
	 /// <summary>
	 /// Eine CheckList ist ein Steuerelement in dem aus einer Liste Werte ausgewählt werden können 
	 /// </summary>
	[SkipChildControls]
	public class AOCheckList : Control, IDataControl, AlneTia.Common.IAOControl, IExtendedInputControl, IDataControlDirtyCheckable, IReadOnlySupport, ITabTrapable {


		#region "privates"

		/// <summary>
		/// Child multiline text box holding one checked non-default name per line while
		/// AdditionalItemsInTextBox is on; it is hidden otherwise.
		/// </summary>
		private AOTextBox txtAdditionalItems;
		private ContextMenu mnuContext;
		private MenuItem mnuContextDeleteItem;
		private MenuItem mnuContextNewAdditionalItem;
		private MenuItem mnuContextSep1;
		private MenuItem mnuContextSep2;
		private MenuItem mnuContextEditStandardItems;
		private MenuItem mnuContextSort;
		private MenuItem mnuContextAlignmentVertical;
		private MenuItem mnuContextSep3;
		private MenuItem mnuContextRefresh;
		/// <summary>
		/// Scroll bars are hidden by default; InitializeControl shows at most one of them when the
		/// items overflow the available area, and OnPaint reads its Value as the first visible
		/// column or row.
		/// </summary>
		private AOHScrollBar hsb;
		private AOVScrollBar vsb;

		/// <summary>
		/// Master collection of all items, default and additional; its Inserted, Removed and
		/// Cleared events drive relayout unless dontHandleItemChanges is set.
		/// </summary>
		private CheckListItemCollection items;
		/// <summary>
		/// These bitmaps are static, so they are shared by every instance; they are loaded once in
		/// the static constructor, and replacing one through its static property affects all check
		/// lists.
		/// </summary>
		private static Bitmap normalBitmap;
		private static Bitmap checkedBitmap;
		private static Bitmap normalFocussedBitmap;
		private static Bitmap checkedFocussedBitmap;
		private static Bitmap normalDisabledBitmap;
		private static Bitmap checkedDisabledBitmap;

		/// <summary>
		/// Vertical fills the grid column by column and Horizontal fills it row by row; OnPaint,
		/// InitializeControl and the arrow-key handlers all branch on this value.
		/// </summary>
		private CheckListAlignment alignment = CheckListAlignment.Vertical;
		/// <summary>
		/// Character used to join and split the checked names in Value and in IsDirty.
		/// </summary>
		private char itemSeparator = '|';
		private bool additionalItemsInTextBox = false;
		private int textBoxSize = 150;
		private int minTextBoxSize = 80;
		private int minItemsPanelSize = 80;
		/// <summary>
		/// Item drawn with the focused bitmap and toggled by Space; OnGotFocus and OnLostFocus
		/// reset it, and the arrow keys move it through itemsToPaint.
		/// </summary>
		private CheckListItem focusedItem = null;
		/// <summary>
		/// Item under the mouse, drawn like the focused item while ShowHoverEffect is on; it is
		/// updated only in that case.
		/// </summary>
		private CheckListItem mouseOverItem = null;
		private SortDirection sortDirection = SortDirection.None;
		/// <summary>
		/// Items actually laid out and drawn: the same instance as items when there is no text box,
		/// otherwise a fresh collection of only the default items. All index arithmetic in OnPaint
		/// and keyboard navigation uses this collection, not items.
		/// </summary>
		private CheckListItemCollection itemsToPaint;
		/// <summary>
		/// Area in which the check boxes are drawn, excluding the text box, the splitter and a
		/// visible scroll bar; OnPaint also uses it as the clip region.
		/// </summary>
		private Rectangle checkBoxesRectangle;
		/// <summary>
		/// A value of 0 means no upper limit; otherwise RecalculateColumnWidth and items_Inserted
		/// cap itemWidth at this value.
		/// </summary>
		private int maximalItemWidth = 200;
		private int minimalItemWidth = 50;
		private bool showRefreshCommandInContextMenu = false;
		private bool showHoverEffect = true;
		private bool showSplitterForTextBoxSizing = true;
		private bool showTooltipForIncompleteItems = true;
		/// <summary>
		/// Strip between the text box and the items that the user drags to resize the text box; it
		/// is an empty rectangle when there is no text box or no splitter.
		/// </summary>
		private Rectangle SplitterRectangle;
		private Color borderColor = Globals.DefaultBorderColor;
		private Color focusedForeColor = Globals.DefaultFocusedForeColor;
		private Color focusedBackColor = Globals.DefaultFocusedBackColor;
		private Color checkBoxFocusedForeColor = Color.White;
		/// <summary>
		/// The two margins and the bitmap width add up to the space in front of each item's text;
		/// changing either margin triggers a relayout.
		/// </summary>
		private int checkBoxInnerMargin = 3;
		private int checkBoxBitmapMargin = 2;
		private int itemYMargin = 5;
		private int itemXMargin = 10;
		/// <summary>
		/// Recomputed by InitializeControl; in Vertical alignment it is the number of items per
		/// column, in Horizontal the number of rows needed.
		/// </summary>
		private int rowCount = 0;
		/// <summary>
		/// Height of each item cell, taken from the checked bitmap, or 20 when there is none.
		/// </summary>
		private int itemHeight = 0;
		/// <summary>
		/// True while the items match the text box text. User edits clear it, and SynchronizeItems
		/// sets it again after parsing, so repeated reads do not parse the text again.
		/// </summary>
		private bool isSynchronized = false;
		/// <summary>
		/// While true, InitializeControl and SynchronizeItems return at once, so batch changes cost
		/// no layout work.
		/// </summary>
		private bool isSuspended = false;
		/// <summary>
		/// While set, items_Inserted, items_Removed and items_Cleared ignore collection events, so
		/// rebuilding the list in a loop does not relayout once per item.
		/// </summary>
		private bool dontHandleItemChanges = false;
		/// <summary>
		/// While set, TextChanged of the text box neither marks the items unsynchronized nor flags
		/// a user edit; it is set around every write the control makes itself.
		/// </summary>
		private bool dontHandleTextBoxTextChanges = false;
		private bool defaultItemsEditEnabled = true;

		/// <summary>
		/// Colors to restore when focus highlighting or the invalid state ends; the BackColor and
		/// ForeColor setters keep them current.
		/// </summary>
		private Color originalBackColor;
		private Color originalForeColor;
		/// <summary>
		/// Foreground to restore when ReadOnly graying ends; Color.Empty means no color has been
		/// captured yet, and the ReadOnly setter then takes the current base color.
		/// </summary>
		private Color actualForeColor = Color.Empty;
        /// <summary>
        /// True while the invalid background is shown; focus changes then skip the highlight colors
        /// so the invalid color stays visible.
        /// </summary>
        private bool invalidValidation = false;
        /// <summary>
        /// Set by a user edit in the text box and cleared by the Value setter; while set, IsDirty
        /// returns true without comparing.
        /// </summary>
        private bool userChangedTextBoxTextSinceLastWriteToValue = false;

		private AOSplitter aoSplitter1;
		private CheckListItem currentClickedItem = null;
		/// <summary>
		/// Non-null only while a splitter drag is in progress; OnMouseMove resizes the text box
		/// only while it is set.
		/// </summary>
		private Point? mouseOnSplitterClickPoint = null;
		/// <summary>
		/// Text box size at the start of a drag; OnMouseUp raises TextBoxSizeChanged only if the
		/// size ended up different.
		/// </summary>
		private int oldTextBoxSize = 0;
		/// <summary>
		/// Distance between the click and the splitter's center line, subtracted during the drag so
		/// the splitter does not jump to the cursor.
		/// </summary>
		private int mouseOnSplitterOffset = 0;
		/// <summary>
		/// Private tooltip used only to show the full name of items drawn cut off; ToolTip below
		/// uses a separate shared instance.
		/// </summary>
		private ToolTip tooltip = new ToolTip();

        #region private classvariables

        /// <summary>
        /// Common width of every item cell; RecalculateColumnWidth rebuilds it and items_Inserted
        /// only ever increases it.
        /// </summary>
        internal int itemWidth = 0;
		internal int columnCount = 0;
		private string dataObjectClassName;
	    private string dataObjectPropertyName;
	    private bool isDynamic = false;
		private bool inputRequired = false;
		private bool inputConditionallyRequired = false;
		private bool autoValidate = false;
		private bool autoCheckValidity = false;
		private bool validateContentInValue = true;
		private Color invalidBackColor = Globals.DefaultInvalidBackColor;
		private DynamicDataDescription dynamicDataDescription;
		private Control captionLabel;
		private AlneTia.Data.ErrorProvider errorProvider = null;

        #endregion

        #endregion

        #region "events"

        /// <summary>
        /// Raised by SortInternal on every sort, including re-sorts with an unchanged direction.
        /// </summary>
        [Description(" Wird aufgerufen, nachdem die Liste sortiert wurde")]
		public event SortedEventHandler Sorted;

		[Description("Wird aufgerufen, nachdem die Ausrichtung geändert wurde")]
		public event EventHandler AlignmentChanged;

		[Description("Wird aufgerufen, nachdem die Standard-Einträge bearbeitet wurden")]
		public event EventHandler DefaultItemsChanged;

		[Description("Wird aufgerufen, wenn die Auswahl geändert wird")]
		public event EventHandler SelectionChanged;

		/// <summary>
		/// Raised by the TextBoxSize setter on any change, and after a splitter drag that changed
		/// the size.
		/// </summary>
		[Description("Wird aufgerufen, nachdem die Größe der Textbox geändert wurde")]
		public event EventHandler TextBoxSizeChanged;

		#endregion

		#region "properties"

		[Description("Verwaltet die Ausrichtung der Einträge der Liste")]
		[Category("Appearance")]
		[DefaultValue(typeof(CheckListAlignment), "Vertical")]
		public CheckListAlignment Alignment {
			get {
				return this.alignment;
			}
			// Switching alignment swaps the scroll axis, so both scroll positions are reset to 0;
			// the items are synchronized first because the layout counts them.
			set {
				if(this.alignment != value) {
					this.alignment = value;
					SynchronizeItems();
					InitializeControl();
					this.vsb.Value = 0;
					this.hsb.Value = 0;
					this.Invalidate();
					OnAlignmentChanged();
				}
			}
		}

		[Description("Verwaltet die Einträge der Liste")]
		[Category("Data")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CheckListItemCollection Items {
			// The getter synchronizes first, so callers see items that match the current text box
			// text, not a stale list.
			get {
				SynchronizeItems();
				return this.items;
			}
		}

		[Description("Gibt an, wie die einzelnen Einträge in dem String voneinander getrennt werden, der in Value verwaltet wird")]
		[DefaultValue('|')]
		public char ItemSeparator {
			get {
				return this.itemSeparator;
			}
			set {
				this.itemSeparator = value;
			}
		}

		[Description("Gibt an ob die zusätzlichen Einträge in einer TextBox dargestellt werden")]
		[Category("Appearance")]
		[DefaultValue(false)]
		public bool AdditionalItemsInTextBox {
			get {
				return this.additionalItemsInTextBox;
			}
			// Moving from text box mode to check boxes, SynchronizeItems first turns the typed
			// lines into checked items. Moving into text box mode, the checked non-default names
			// are written to the text box one per line: items A (default), B and C (non-default,
			// both checked) give the text B, a newline, then C. Text-change handling is suppressed
			// throughout, so this write counts as neither a user edit nor a desync.
			set {
				if(value != this.additionalItemsInTextBox) {
					try {
						this.dontHandleTextBoxTextChanges = true;
						if(this.additionalItemsInTextBox) {
							SynchronizeItems();
						} else {
							string text = null;
							for(int i = 0; i < this.items.Count; i++) {
								CheckListItem item = this.items[i];
								if(!item.IsDefault && item.Value) {
									if(text != null) {
										text += Environment.NewLine;
									}
									text += item.Name;
								}
							}
							this.txtAdditionalItems.Text = text;
						}
						this.additionalItemsInTextBox = value;
						SortInternal(this.sortDirection);
						InitializeControl();
						Invalidate();
					} finally {
						this.dontHandleTextBoxTextChanges = false;
					}
				}
			}
		}
		
		[Description("Gibt an, ob die Einträge beim Schreiben getrimmt werden sollen")]
		[Category("Behavior")]
		[DefaultValue(false)]
		public bool TrimItems {
            get;
			set;
		}

		[Description("Gibt das Docking der TextBox für die zusätzlichen Werte an")]
		[Category("Appearance")]
		[DefaultValue(typeof(DockStyle), "Right")]
		public DockStyle TextBoxDock {
			get {
				return this.txtAdditionalItems.Dock;
			}
			// Fill and None are rejected because the layout and splitter code handles only the
			// four edge docks.
			set {
				if(value == DockStyle.Fill || value == DockStyle.None) {
					throw new ArgumentException(Globals.ResourceHandler.GetString("exception_TextBoxDock"));
				}
				if(this.txtAdditionalItems.Dock != value) {
					this.txtAdditionalItems.Dock = value;
					SynchronizeItems();
					InitializeControl();
					Invalidate();
				}
			}
		}

		[Description("Gibt die Breite bzw. Höhe der TextBox für die zusätzlichen Werte an")]
		[Category("Appearance")]
		[DefaultValue(150)]
		public int TextBoxSize {
			get {
				return this.textBoxSize;
			}
			// Values below minTextBoxSize throw. A relayout happens only while the text box is
			// shown, but the event is raised either way.
			set {
				if(this.textBoxSize != value) {
					if(value < this.minTextBoxSize) {
						throw new ArgumentException("TextBoxSize must not be larger than MinTextBoxSize");
					}
					this.textBoxSize = value;
					if(this.additionalItemsInTextBox) {
						InitializeControl();
						Invalidate();
					}
					OnTextBoxSizeChanged();
				}
			}
		}

		[Description("Gibt die minimale Breite bzw. Höhe der TextBox für die zusätzlichen Werte für das Verkleinern und Vergrößern der Textbox über den Splitter an")]
		[Category("Appearance")]
		[DefaultValue(80)]
		public int MinTextBoxSize {
			get {
				return this.minTextBoxSize;
			}
			// The minimum is stored before the size is raised, so the TextBoxSize setter's range
			// check passes; raising the minimum above the current size therefore also raises
			// TextBoxSizeChanged.
			set {
				if(this.minTextBoxSize != value) {
					this.minTextBoxSize = value;
					if(this.textBoxSize < value) {
						this.TextBoxSize = value;
					}
				}
			}
		}

		[Description("Gibt die minimale Breite bzw. Höhe des 'Panel' der Items an. Gilt, wenn die TextBox über den Splitter vergrößert oder verkleinert wird")]
		[Category("Appearance")]
		[DefaultValue(80)]
		public int MinItemsPanelSize {
			get {
				return this.minItemsPanelSize;
			}
			set {
				if(this.minItemsPanelSize != value) {
					this.minItemsPanelSize = value;
				}
			}
		}

		[Description("Gibt die aktuelle Sortier-Richtung an")]
		[DefaultValue(typeof(SortDirection), "None")]
		public SortDirection SortDirection {
			get {
				return this.sortDirection;
			}
			// Sorting happens at once; SortInternal stores the direction again and raises Sorted,
			// and text-change handling is suppressed while it runs.
			set {
				if(this.sortDirection != value) {
					this.sortDirection = value;
					try {
						this.dontHandleTextBoxTextChanges = true;
						SortInternal(value);
					} finally {
						this.dontHandleTextBoxTextChanges = false;
					}
				}
			}
		}

		[Description("Gibt die maximale Breite der einzelnen Einträge an. 0 steht dafür, dass die maximale Breite nicht angegeben ist. ")]
		[DefaultValue(200)]
		public int MaximalItemWidth {
			get {
				return this.maximalItemWidth;
			}
			// Negative values throw, and when both limits are non-zero the maximum must not be
			// below the minimum; for example, with MinimalItemWidth 50, setting 40 throws but 0 is
			// accepted and removes the cap.
			set {
				if(value < 0) {
					throw new ArgumentException("MaximalItemWidth must not be smaller than 0");
				}
				if(this.maximalItemWidth != value) {
					if(value > 0 && this.minimalItemWidth > 0 && value < this.minimalItemWidth) {
						throw new ArgumentException("MaximalItemWidth must be equal to or greater than MinimalItemWidth if both properties are greater than 0");
					}
					this.maximalItemWidth = value;
					RecalculateColumnWidth();
					InitializeControl();
					Invalidate();
				}
			}
		}

		[Description("Gibt die minimale Breite der einzelnen Einträge an. 0 steht dafür, dass die minimale Breite nicht angegeben ist. ")]
		[DefaultValue(50)]
		public int MinimalItemWidth {
			get {
				return this.minimalItemWidth;
			}
			// Same checks as MaximalItemWidth in the other direction, then the widths and layout
			// are recomputed.
			set {
				if(value < 0) {
					throw new ArgumentException("MinimalItemWidth must not be smaller than 0");
				}
				if(this.minimalItemWidth != value) {
					if(value > 0 && this.maximalItemWidth > 0 && value > this.maximalItemWidth) {
						throw new ArgumentException("MinimalItemWidth must be equal to or smaller than MaximalItemWidth if both properties are greater than 0");
					}
					this.minimalItemWidth = value;
					RecalculateColumnWidth();
					InitializeControl();
					Invalidate();
				}
			}
		}

		[Description("Gibt an, ob im Kontextmenü ein Refresh-Befehl verfügbar ist")]
		[DefaultValue(false)]
		public bool ShowRefreshCommandInContextMenu {
			get {
				return this.showRefreshCommandInContextMenu;
			}
			set {
				this.showRefreshCommandInContextMenu = value;
			}
		}

		[DefaultValue(true)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool ShowHoverEffect {
			get {
				return this.showHoverEffect;
			}
			// The hover setting is forwarded to the text box as well, so both parts behave alike.
			set {
				this.showHoverEffect = value;
				this.txtAdditionalItems.ShowHoverEffect = value;
			}
		}

		[Description("Gibt an, ob ein Splitter angezeigt wird, über den die Größe der Textbox für die zusätzlichen Einträge eingestellt werden kann")]
		[DefaultValue(true)]
		public bool ShowSplitterForTextBoxSizing {
			get {
				return this.showSplitterForTextBoxSizing;
			}
			set {
				if(this.showSplitterForTextBoxSizing != value) {
					this.showSplitterForTextBoxSizing = value;
					if(this.additionalItemsInTextBox) {
						InitializeControl();
						Invalidate();
					}
				}
			}
		}

		[Description("Gibt an, ob für inkomplett dargestellte Einträge ein Tooltip angezeigt werden soll")]
		[DefaultValue(true)]
		public bool ShowTooltipForIncompleteItems {
			get {
				return this.showTooltipForIncompleteItems;
			}
			// Turning the feature off also clears any tooltip currently attached by OnMouseMove.
			set {
				this.showTooltipForIncompleteItems = value;
				if(!value) {
					this.tooltip.SetToolTip(this, null);
				}
			}
		}

		[Description("Verwaltet die Schriftart des Textes")]
		[Category("Appearance")]
		[DefaultValue(typeof(Font), "Tahoma, 8pt")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Font Font {
			get {
				return base.Font;
			}
			set {
				base.Font = value;
			}
		}

		[Description("Gibt die Farbe der Textausgaben an")]
		[Category("Appearance")]
		[DefaultValue(typeof(Color), "3D3D42")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Color ForeColor {
			get {
				return base.ForeColor;
			}
			// While read-only, the base color stays gray, but the new color is still saved in both
			// originalForeColor and actualForeColor, so it appears once ReadOnly is cleared or the
			// focus highlight ends.
			set {
				if (!this.readOnly)
					base.ForeColor = value;
				this.originalForeColor = value;
				this.actualForeColor = value;
			}
		}

		[Description("Gibt die Hintergrundfarbe an")]
		[Category("Appearance")]
		[DefaultValue(typeof(Color), "White")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Color BackColor {
			get {
				return base.BackColor;
			}
			// Recorded as originalBackColor so that SetHighlightedState and SetValidationState can
			// restore it.
			set {
				base.BackColor = value;
				this.originalBackColor = value;
			}
		}

		[Description("Definiert die Farbe des Rahmens")]
		[Category("Appearance")]
		[DefaultValue(typeof(Color), "176,178,183")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Color BorderColor {
			get {
				return this.borderColor;
			}
			// Transparent or Empty suppresses the border drawn at the end of OnPaint.
			set {
				this.borderColor = value;
				Invalidate();
			}
		}

		[Description("Gibt die Vordergrundfarbe für die TextBox an")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Color TextBoxForeColor {
			get {
				return this.txtAdditionalItems.ForeColor;
			}
			set {
				this.txtAdditionalItems.ForeColor = value;
			}
		}

		[Description("Gibt die Hintergrundfarbe für die TextBox an")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Color TextBoxBackColor {
			get {
				return this.txtAdditionalItems.BackColor;
			}
			set {
				this.txtAdditionalItems.BackColor = value;
			}
		}

		[Description("Gibt die Rahmenfarbe für die TextBox an")]
		[DefaultValue(typeof(Color), "176,178,183")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Color TextBoxBorderColor {
			get {
				return this.txtAdditionalItems.BorderColor;
			}
			set {
				this.txtAdditionalItems.BorderColor = value;
			}
		}

		[Description("Definiert die Textfarbe wenn das Steuerelement den Fokus besitzt")]
		[Category("Appearance")]
		[DefaultValue(typeof(Color), "Black")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Color FocusedForeColor {
			get {
				return this.focusedForeColor;
			}
			set {
				this.focusedForeColor = value;
				Invalidate();
			}
		}

		[Description("Definiert die Hintergrundfarbe wenn das Steuerelement den Fokus besitzt")]
		[Category("Appearance")]
		[DefaultValue(typeof(Color), "Linen")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Color FocusedBackColor {
			get {
				return this.focusedBackColor;
			}
			set {
				this.focusedBackColor = value;
				Invalidate();
			}
		}

		[Description("Definiert die Vordergrundfarbe der CheckBox wenn diese den Fokus besitzt")]
		[Category("Appearance")]
		[DefaultValue(typeof(Color), "White")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Color CheckBoxFocusedForeColor {
			get {
				return this.checkBoxFocusedForeColor;
			}
			set {
				if(this.checkBoxFocusedForeColor != value) {
					this.checkBoxFocusedForeColor = value;
					Invalidate();
				}
			}
		}

		[Description("Definiert die Vordergrundfarbe der TextBox wenn diese den Fokus besitzt")]
		[Category("Appearance")]
		[DefaultValue(typeof(Color), "Black")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Color TextBoxFocusedForeColor {
			get {
				return this.txtAdditionalItems.FocussedForeColor;
			}
			set {
				this.txtAdditionalItems.FocussedForeColor = value;
			}
		}

		[Description("Definiert die Hintergrundfarbe der TextBox wenn diese den Fokus besitzt")]
		[Category("Appearance")]
		[DefaultValue(typeof(Color), "Linen")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Color TextBoxFocusedBackColor {
			get {
				return this.txtAdditionalItems.FocussedBackColor;
			}
			set {
				this.txtAdditionalItems.FocussedBackColor = value;
			}
		}

		[Description("Gibt die Schriftart der TextBox für die zusätzlichen Einträge an")]
		[DefaultValue(typeof(Font), "Tahoma, 8pt")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Font TextBoxFont {
			get {
				return this.txtAdditionalItems.Font;
			}
			set {
				this.txtAdditionalItems.Font = value;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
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

		[EditorBrowsable(EditorBrowsableState.Never)]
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

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public new Padding Padding {
			get {
				return base.Padding;
			}
			set {
				base.Padding = value;
			}
		}

		[Description("Bestimmt den Abstand zwischen dem Bitmap und dem Text")]
		[DefaultValue(3)]
		[Category("Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public int CheckBoxInnerMargin {
			get {
				return this.checkBoxInnerMargin;				
			}
			set {
				if(this.checkBoxInnerMargin != value) {
					this.checkBoxInnerMargin = value;
					InitializeControl();
					Invalidate();
				}
			}
		}

		[Description("Bestimmt den Abstand zwischen dem Bitmap und dem linken Rand des Eintrags")]
		[DefaultValue(2)]
		[Category("Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public int CheckBoxBitmapMargin {
			get {
				return this.checkBoxBitmapMargin;				
			}
			set {
				if(this.checkBoxBitmapMargin != value) {
					this.checkBoxBitmapMargin = value;
					InitializeControl();
					Invalidate();
				}
			}
		}

		[Description("Gibt den vertikalen Abstand der einzelnen Einträge an")]
		[Category("Appearance")]
		[DefaultValue(5)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int ItemYMargin {
			get {
				return this.itemYMargin;				
			}
			set {
				if(this.itemYMargin != value) {
					this.itemYMargin = value;
					Invalidate();
				}
			}
		}

		[Description("Gibt den horizontalen Abstand der einzelnen Einträge an")]
		[Category("Appearance")]
		[DefaultValue(10)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int ItemXMargin {
			get {
				return this.itemXMargin;				
			}
			set {
				if(this.itemXMargin != value) {
					this.itemXMargin = value;
					Invalidate();
				}
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public override string Text {
			get {
				return base.Text;
			}
			set {
				base.Text = value;
			}
		}

		[Description("Verwaltet das Bitmap, das im normalen (unchecked, unfokussierten) Zustand gezeichnet wird ")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public static Bitmap NormalBitmap {
			get {
				return AOCheckList.normalBitmap;
			}
			set {
				AOCheckList.normalBitmap = value;
			}
		}

		[Description("Verwaltet das Bitmap, das im gecheckten, unfokussierten Zustand gezeichnet wird")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public static Bitmap CheckedBitmap {
			get {
				return AOCheckList.checkedBitmap;
			}
			set {
				AOCheckList.checkedBitmap = value;
			}
		}

		[Description("Verwaltet das Bitmap, das im normalen (unchecked), fokussierten Zustand gezeichnet wird ")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public static Bitmap NormalFocussedBitmap {
			get {
				return AOCheckList.normalFocussedBitmap;
			}
			set {
				AOCheckList.normalFocussedBitmap = value;
			}
		}

		[Description("Verwaltet das Bitmap, das im gecheckten fokussierten Zustand gezeichnet wird")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public static Bitmap CheckedFocussedBitmap {
			get {
				return AOCheckList.checkedFocussedBitmap;
			}
			set {
				AOCheckList.checkedFocussedBitmap = value;
			}
		}

		[Description("Verwaltet das Bitmap, das im deaktivierten, normalen (unchecked) Zustand gezeichnet wird")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public static Bitmap NormalDisabledBitmap {
			get {
				return AOCheckList.normalDisabledBitmap;
			}
			set {
				AOCheckList.normalDisabledBitmap = value;
			}
		}

		[Description("Verwaltet das Bitmap, das im deaktivierten, gechecketen Zustand gezeichnet wird")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public static Bitmap CheckedDisabledBitmap {
			get {
				return AOCheckList.checkedDisabledBitmap;
			}
			set {
				AOCheckList.checkedDisabledBitmap = value;
			}
		}

		[Description("Gibt an, ob das Editieren der Default-Einträge grundsäztlich aktiviert ist. Bei true ist das Bearbeiten der Defaulteinträge dann möglich, wenn das Ereignis DefaultItemsChanged zugewiesen ist.")]
		[DefaultValue(true)]
		public bool DefaultItemsEditEnabled {
			get {
				return this.defaultItemsEditEnabled;
			}
			set {
				this.defaultItemsEditEnabled = value;
			}
		}

		#endregion

		#region "construktor"

		/// <summary>
		/// Double buffering with user paint avoids flicker, since OnPaint redraws every item. The
		/// collection events are wired before InitializeComponent. With no items yet,
		/// RecalculateColumnWidth yields just MinimalItemWidth (50 by default). Font and colors are
		/// assigned through the overridden setters so the original colors are captured.
		/// </summary>
		public AOCheckList() {
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			this.itemsToPaint = new CheckListItemCollection(this);
			this.items = new CheckListItemCollection(this);
			this.items.Inserted += new AlneTia.Utils.Collections.CollectionChange(items_Inserted);
			this.items.Removed += new AlneTia.Utils.Collections.CollectionChange(items_Removed);
			this.items.Cleared += new AlneTia.Utils.Collections.CollectionClear(items_Cleared);
			InitializeComponent();
			RecalculateColumnWidth();
			Font = Globals.DefaultFont;
			BackColor = Globals.DefaultBackColor;
			ForeColor = Globals.DefaultLabelForeColor;
		}

		/// <summary>
		/// 0x100 is the Windows WM_KEYDOWN message. With TrapTab on, Tab (with the current modifier
		/// keys) is sent to OnKeyDown and reported as handled, so focus does not leave the control.
		/// </summary>
		public override bool PreProcessMessage( ref System.Windows.Forms.Message msg ) {
			if (trapTab) {
				if (msg.Msg == 0x100) {
					System.Windows.Forms.Keys keyPressed = (System.Windows.Forms.Keys) (int) msg.WParam;
					if (keyPressed == System.Windows.Forms.Keys.Tab) {
						this.OnKeyDown(new KeyEventArgs(System.Windows.Forms.Keys.Tab | ModifierKeys));
						return true;
					}
				}
			}
			
			return base.PreProcessMessage(ref msg);
		}
		#endregion

		#region "behavior"

		/// <summary>
		/// The items are synchronized before layout because the layout counts items and text box
		/// mode adds or removes non-default items.
		/// </summary>
		protected override void OnResize(EventArgs e) {
			SynchronizeItems();
			InitializeControl();
			Invalidate();
			base.OnResize(e);
		}
		
		/// <summary>
		/// The highlight colors are skipped while the control shows the invalid state. The keyboard
		/// focus goes to the first item, or in text box mode to the first default item; when text
		/// box mode has no default item, focus passes to the text box instead.
		/// </summary>
		protected override void OnGotFocus(EventArgs e) {
			base.OnGotFocus(e);
			if (!invalidValidation) {
				SetHighlightedState(true);
			}

			this.focusedItem = null;

			if (!additionalItemsInTextBox) {
				if (this.items.Count > 0) {
					this.focusedItem = this.items[0];
				}
			} else {
				for (int i = 0; i < this.items.Count; i++) {
					if (this.items[i].IsDefault) {
						this.focusedItem = this.items[i];
						break;
					}
				}
			}

			if (focusedItem == null && additionalItemsInTextBox) {
				this.txtAdditionalItems.Focus();
			}

			Invalidate();
		}

		/// <summary>
		/// Leaving the control folds any pending text box edits into the items, restores the normal
		/// colors unless invalid, and clears the keyboard focus item.
		/// </summary>
		protected override void OnLostFocus(EventArgs e) {
			base.OnLostFocus(e);
			SynchronizeItems();
			if (!invalidValidation) {
				SetHighlightedState(false);
			}
			this.focusedItem = null;
			Invalidate();
		}

		/// <summary>
		/// Every item's rectangle is reset to empty first, so items that are scrolled away or
		/// hidden in text box mode cannot be hit by GetItemAtPoint after this paint.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);
			Graphics graphics = e.Graphics;
			GraphicUtils.SetGraphicsQuality(graphics, true);
			Rectangle emptyRectangle = new Rectangle(0, 0, 0, 0);
			for (int i = 0; i < this.items.Count; i++) {
				this.items[i].Rectangle = emptyRectangle;
			}

			SizeF letterSize = graphics.MeasureString("X", this.Font);

			float normalBitmapYAdjust;
			float checkedBitmapYAdjust;
			float focussedBitmapYAdjust;
			float checkedAndFocussedBitmapYAdjust;

			// Centers text and bitmaps vertically in a cell; with itemHeight 20 and a letter
			// height of 13, text starts 3.5 pixels down. The bitmap values use integer division
			// before conversion, so a 13-pixel bitmap gets (20 - 13) / 2 = 3.
			float textYAdjust = (this.itemHeight - letterSize.Height) / 2;
			normalBitmapYAdjust = NormalBitmap != null ? (this.itemHeight - NormalBitmap.Height) / 2 : 0;
			checkedBitmapYAdjust = CheckedBitmap != null ? (this.itemHeight - CheckedBitmap.Height) / 2 : 0; ;
			focussedBitmapYAdjust = NormalFocussedBitmap != null ? (this.itemHeight - NormalFocussedBitmap.Height) / 2 : 0; ;
			checkedAndFocussedBitmapYAdjust = CheckedFocussedBitmap != null ? (this.itemHeight - CheckedFocussedBitmap.Height) / 2 : 0; ;

			// The splitter is drawn by stretching a one-pixel slice of the splitter bitmap across
			// the strip and then centering the handle; in the Left and Right case the variable x
			// holds the handle's vertical position.
			if(this.additionalItemsInTextBox && this.showSplitterForTextBoxSizing) {
				int x;
				int y;
				switch(TextBoxDock) {
					case DockStyle.Left:
					case DockStyle.Right:
						graphics.DrawImage(AOSplitter.VerticalBitmap, this.SplitterRectangle, new Rectangle(0, 0, AOSplitter.VerticalBitmap.Width, 1), GraphicsUnit.Pixel);
						x = (ClientRectangle.Height - AOSplitter.HandleBitmapVertical.Height) / 2;
						graphics.DrawImage(AOSplitter.HandleBitmapVertical, new Rectangle(this.SplitterRectangle.X, x, AOSplitter.HandleBitmapVertical.Width, AOSplitter.HandleBitmapVertical.Height));
						break;
					case DockStyle.Top:
					case DockStyle.Bottom:
						graphics.DrawImage(AOSplitter.HorizontalBitmap, this.SplitterRectangle, new Rectangle(0, 0, 1, AOSplitter.HorizontalBitmap.Height), GraphicsUnit.Pixel);
						y = (ClientRectangle.Width - AOSplitter.HandleBitmapHorizontal.Width) / 2;
						graphics.DrawImage(AOSplitter.HandleBitmapHorizontal, new Rectangle(y, this.SplitterRectangle.Y, AOSplitter.HandleBitmapHorizontal.Width, AOSplitter.HandleBitmapHorizontal.Height));
						break;
				}
			}

			// Clipping to the item area keeps partly visible items from drawing over the text box,
			// the splitter or the scroll bar.
			Region originalClip = graphics.Clip;
			Region clip = new Region(this.checkBoxesRectangle);
			graphics.Clip = clip;

			// Disabled and read-only controls draw text in the fixed disabled color regardless of
			// ForeColor.
			Color foreColor = Enabled && !ReadOnly ? base.ForeColor : Constants.DISABLED_CONTROL_TEXTCOLOR;
			
			// Vertical layout fills columns top to bottom; drawing starts at the column given by
			// the scroll bar, and itemIndex starts one before that column's first item because it
			// is incremented before use. With rowCount 4 and hsb.Value 2, itemIndex starts at 7
			// and the first drawn item is index 8.
			if(this.alignment == CheckListAlignment.Vertical) {
				int columnIndex = this.hsb.Visible ? this.hsb.Value : 0;
				int itemIndex = columnIndex * this.rowCount - 1;
				int paintedColumn = -1;
				using(Brush brush = new SolidBrush(foreColor)) {
					for (int column = columnIndex; column < this.columnCount; column++) {
						paintedColumn++;
						for (int row = 0; row < this.rowCount; row++) {
							itemIndex++;
							if(itemIndex >= this.itemsToPaint.Count) {
								break;
							}

							// With itemXMargin 10, itemWidth 100 and paintedColumn 1, x is the
							// area's X + 10 + 110 = X + 120.
							int x = this.checkBoxesRectangle.X + this.itemXMargin + paintedColumn * (this.itemXMargin + this.itemWidth);
							int y = this.checkBoxesRectangle.Y + this.itemYMargin + row * (this.itemYMargin + this.itemHeight);

							CheckListItem item = this.itemsToPaint[itemIndex];
							// The stored rectangle is what GetItemAtPoint later tests mouse
							// positions against.
							item.Rectangle = new Rectangle(x, y, this.itemWidth, this.itemHeight);

							float yAdjustementOffset = 0;
							Bitmap image = null;
							// Bitmap choice gives read-only or disabled state priority, then
							// keyboard focus or hover, then the plain checked or unchecked image.
							if (item.Value) {
								if (this.ReadOnly || !Enabled) {
									image = CheckedDisabledBitmap;
									yAdjustementOffset = checkedBitmapYAdjust;
								} else if (item == this.focusedItem || (this.showHoverEffect && item == this.mouseOverItem)) {
									image = CheckedFocussedBitmap;
									yAdjustementOffset = checkedAndFocussedBitmapYAdjust;
								} else {
									image = CheckedBitmap;
									yAdjustementOffset = checkedBitmapYAdjust;
								}
							}
							else {
								if (this.ReadOnly || !Enabled) {
									image = NormalDisabledBitmap;
									yAdjustementOffset = checkedBitmapYAdjust;
								} else if (item == this.focusedItem || (this.showHoverEffect && item == this.mouseOverItem)) {
									image = NormalFocussedBitmap;
									yAdjustementOffset = focussedBitmapYAdjust;
								} else {
									image = NormalBitmap;
									yAdjustementOffset = normalBitmapYAdjust;
								}
							}

							// When no bitmap is set, the text starts right after the bitmap
							// margin.
							x += this.checkBoxBitmapMargin;
							int stringXOffset = 0;
							if (image != null) {
								graphics.DrawImage(image, x, y + yAdjustementOffset);
								stringXOffset = image.Width + this.checkBoxInnerMargin;
								x += stringXOffset;
							}
							float adjustedY = y + textYAdjust;
							graphics.DrawString(
								item.GetAdjustedName(graphics, this.Font, stringXOffset),
								this.Font,
								brush,
								x,
								adjustedY
								);
							// Marks items whose cell runs past the drawing area; once set it is
							// not reset here, and OnMouseMove uses it to show the full name as a
							// tooltip.
							if (!item.IsIncompletePainted) {
								item.IsIncompletePainted = !this.checkBoxesRectangle.Contains(item.Rectangle);
							}
						}
					}
				}
			} else {
				// Horizontal layout fills rows left to right, starting at the row given by the
				// vertical scroll bar; with columnCount 3 and vsb.Value 1, itemIndex starts at 2
				// and the first drawn item is index 3.
				int rowIndex = this.vsb.Visible ? this.vsb.Value : 0;
				int itemIndex = rowIndex * this.columnCount - 1;
				int paintedRow = -1;
				using (Brush brush = new SolidBrush(foreColor)) {
					for (int row = rowIndex; row < this.rowCount; row++) {
						paintedRow++;
						for (int column = 0; column < this.columnCount; column++) {
							itemIndex++;
							if(itemIndex >= this.itemsToPaint.Count) {
								break;
							}
							int x = this.checkBoxesRectangle.X + this.itemXMargin + column * (this.itemXMargin + this.itemWidth);
							int y = this.checkBoxesRectangle.Y + this.itemYMargin + paintedRow * (this.itemYMargin + this.itemHeight);

							CheckListItem item = this.itemsToPaint[itemIndex];
							item.Rectangle = new Rectangle(x, y, this.itemWidth, this.itemHeight);

							// Same priority of states as in the vertical branch; here the bitmap
							// is drawn at the cell top and only the text is centered.
							Bitmap image;
							if (item.Value) {
								if (this.ReadOnly || !Enabled) {
									image = CheckedDisabledBitmap;
								} else if (item == this.focusedItem || (this.showHoverEffect && item == this.mouseOverItem)) {
									image = CheckedFocussedBitmap;
								} else {
									image = CheckedBitmap;
								}
							}
							else {
								if (this.ReadOnly || !Enabled) {
									image = NormalDisabledBitmap;
								} else if (item == this.focusedItem || (this.showHoverEffect && item == this.mouseOverItem)) {
									image = NormalFocussedBitmap;
								} else {
									image = NormalBitmap;
								}
							}
							x += this.checkBoxBitmapMargin;
							int stringXOffset = 0;
							if (image != null) {
								graphics.DrawImage(image, x, y);
								stringXOffset = image.Width + this.checkBoxInnerMargin;
								x += stringXOffset;
							}
							float adjustedY = y + (this.itemHeight - letterSize.Height) / 2;
							graphics.DrawString(
								item.GetAdjustedName(graphics, this.Font, stringXOffset),
								this.Font,
								brush,
								x,
								adjustedY
								);
						}
					}
				}
			}
			
			// Restoring the clip lets the border cover the whole control.
			graphics.Clip = originalClip;

			if (this.borderColor != Color.Transparent && this.borderColor != Color.Empty) {
				using (Pen pen = new Pen(this.borderColor, 2)) {
					graphics.DrawRectangle(pen, 0, 0, this.Width, this.Height);
				}
			}
		}

		/// <summary>
		/// Focus is taken first, which runs OnGotFocus and its default focus item before the click
		/// chooses the real one. A press on the splitter starts a drag. Otherwise, when not
		/// read-only, a left click toggles the item under the mouse, while other buttons focus that
		/// item and open the context menu; a read-only control ignores the click entirely.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e) {
			base.OnMouseDown(e);
			
			Focus();
			
			if(this.additionalItemsInTextBox && this.showSplitterForTextBoxSizing && this.SplitterRectangle.Contains(e.Location)) {
				this.mouseOnSplitterClickPoint = e.Location;
				this.oldTextBoxSize = this.textBoxSize;

				switch(TextBoxDock) {
					case DockStyle.Top:
					case DockStyle.Bottom:
						// The offset is measured from the splitter's center; a splitter at Y 150
						// with height 6 has its center at 153, so a click at 154 gives an offset
						// of 1.
						this.mouseOnSplitterOffset = e.Y - (SplitterRectangle.Y + SplitterRectangle.Height / 2);
						break;
					case DockStyle.Left:
					case DockStyle.Right:
						this.mouseOnSplitterOffset = e.X - (SplitterRectangle.X + SplitterRectangle.Width / 2);
						break;
				}
			} else if(!this.readOnly) {
				this.mouseOnSplitterClickPoint = null;
				this.oldTextBoxSize = 0;

				CheckListItem clickedItem = GetItemAtPoint(e.X, e.Y);
				// Kept for the Delete menu command, whose click arrives after this handler has
				// returned.
				this.currentClickedItem = clickedItem;
				if (e.Button == MouseButtons.Left) {
					if(clickedItem != null && !this.readOnly) {
						clickedItem.Value = !clickedItem.Value;
						this.focusedItem = clickedItem;
						Invalidate();
					}
				}
				else {
					if (clickedItem != null && !this.readOnly) {
						this.focusedItem = clickedItem;
						Invalidate();
					}
					ShowContextMenu(new Point(e.X, e.Y), clickedItem);
				}
			}
		}

		/// <summary>
		/// Ends a splitter drag; the size event fires only when the drag actually changed the size.
		/// </summary>
		protected override void OnMouseUp(MouseEventArgs e) {
			if (this.mouseOnSplitterClickPoint != null) {
				this.mouseOnSplitterClickPoint = null;
				if(this.textBoxSize != this.oldTextBoxSize) {
					OnTextBoxSizeChanged();
				}
			}
			base.OnMouseUp(e);
		}
		
		/// <summary>
		/// During a drag, the new size is computed from the mouse position minus half the splitter
		/// thickness and the click offset. For example, with Right dock, width 400, mouse X 250,
		/// splitter width 6 and offset 0, the new size is 400 - 250 - 3 = 147. It is accepted only
		/// between minTextBoxSize and the client size minus minItemsPanelSize (80 to 320 here).
		/// Refresh repaints at once so the drag follows the mouse.
		/// </summary>
		protected override void OnMouseMove(MouseEventArgs e) {
			base.OnMouseMove(e);

			if(this.additionalItemsInTextBox && this.showSplitterForTextBoxSizing) {
				if(this.mouseOnSplitterClickPoint != null) {
					int newSize = 0;
					int maxSize = 0;

					switch(TextBoxDock) {
						case DockStyle.Top:
							newSize = e.Location.Y - AOSplitter.HorizontalBitmap.Height / 2 - mouseOnSplitterOffset;
							maxSize = this.ClientRectangle.Height - this.minItemsPanelSize;
							break;
						case DockStyle.Bottom:
							newSize = this.ClientRectangle.Height - e.Location.Y - AOSplitter.HorizontalBitmap.Height / 2 + mouseOnSplitterOffset;
							maxSize = this.ClientRectangle.Height - this.minItemsPanelSize;
							break;
						case DockStyle.Left:
							newSize = e.Location.X - AOSplitter.VerticalBitmap.Width / 2 - mouseOnSplitterOffset;
							maxSize = this.ClientRectangle.Width - this.minItemsPanelSize;
							break;
						case DockStyle.Right:
							newSize = this.ClientRectangle.Width - e.Location.X - AOSplitter.VerticalBitmap.Width / 2 + mouseOnSplitterOffset;
							maxSize = this.ClientRectangle.Width - this.minItemsPanelSize;
							break;
					}

					if(newSize >= this.minTextBoxSize && newSize <= maxSize &&
					   this.textBoxSize != newSize) {
						this.textBoxSize = newSize;
						InitializeControl();
						Invalidate();
						Refresh();
					}
				} else if(this.SplitterRectangle.Contains(e.Location)) {
					switch(TextBoxDock) {
						case DockStyle.Top:
						case DockStyle.Bottom:
							this.Cursor = Cursors.HSplit;
							break;
						case DockStyle.Left:
						case DockStyle.Right:
							this.Cursor = Cursors.VSplit;
							break;
					}
				} else {
					this.Cursor = Cursors.Default;
				}
			}

			// The tooltip changes only when the hovered item differs from mouseOverItem, and it
			// shows the full name only for items that were drawn cut off.
			CheckListItem over = GetItemAtPoint(e.X, e.Y); ;
			if(this.showTooltipForIncompleteItems && this.mouseOverItem != over)
			{				
				this.tooltip.SetToolTip(this, null);
				if(over != null && over.IsIncompletePainted)
				{
					this.tooltip.SetToolTip(this, over.Name);
				}
			}
			if (this.showHoverEffect) {
				if(this.mouseOverItem != over) {
					this.mouseOverItem = over;
					Invalidate();
				}
			}
		}

		/// <summary>
		/// The arrow keys, with or without Shift, are claimed as input so they reach OnKeyDown
		/// instead of moving focus to another control.
		/// </summary>
		protected override bool IsInputKey(Keys key) {
			switch (key) {
				case Keys.Left:
				case Keys.Up:
				case Keys.Right:
				case Keys.Down:
				case Keys.Shift | Keys.Left:
				case Keys.Shift | Keys.Up:
				case Keys.Shift | Keys.Right:
				case Keys.Shift | Keys.Down:
					return true;
			}
			return base.IsInputKey(key);
		}

		/// <summary>
		/// Up and Down follow the fill order in Vertical alignment, while Left and Right jump to
		/// the same position in the neighboring column; Horizontal alignment swaps the two roles.
		/// Space toggles the focused item unless the control is read-only.
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e) {
			base.OnKeyDown(e);
			if (!e.Handled) {
				switch (e.KeyCode) {
					case Keys.Up:
						if (this.alignment == CheckListAlignment.Vertical) {
							FocusPreviousItem(this.focusedItem);
						}
						else {
							FocusItemInPreviousRowOrColumn(this.focusedItem);
						}
						break;
					case Keys.Down:
						if (this.alignment == CheckListAlignment.Vertical) {
							FocusNextItem(this.focusedItem);
						}
						else {
							FocusItemInNextRowOrColumn(this.focusedItem);
						}
						break;
					case Keys.Right:
						if (this.alignment == CheckListAlignment.Vertical) {
							FocusItemInNextRowOrColumn(this.focusedItem);
						}
						else {
							FocusNextItem(this.focusedItem);
						}
						break;
					case Keys.Left:
						if (this.alignment == CheckListAlignment.Vertical) {
							FocusItemInPreviousRowOrColumn(this.focusedItem);
						}
						else {
							FocusPreviousItem(this.focusedItem);
						}
						break;
					case Keys.Space:
						if (this.focusedItem != null && !this.readOnly) {
							this.focusedItem.Value = !this.focusedItem.Value;
							Invalidate();
						}
						break;
				}
			}
		}

		/// <summary>
		/// Runs only with AutoValidate or AutoCheckValidity on and the control writable. On
		/// failure, AutoCheckValidity shows the invalid color, and AutoValidate shows the first
		/// error and cancels, keeping the focus here; the early return also skips
		/// base.OnValidating, so Validating handlers are not raised.
		/// </summary>
		protected override void OnValidating(CancelEventArgs e) {
			if ((autoValidate || autoCheckValidity) && !readOnly) {
				ErrorInfos errorInfos = new ErrorInfos();
				if (ValidateInput(errorInfos) != ValidationResult.Valid) {
					if (autoCheckValidity) {
						SetValidationState(false);
					}
					if (autoValidate) {
						AOMessageDialog.ShowInputError(errorInfos[0].ErrorMessage);
						e.Cancel = true;
					}
					return;
				}
				if (autoCheckValidity) {
					SetValidationState(true);
				}
			}
			base.OnValidating(e);
		}

		/// <summary>
		/// Sorgt dafür, dass das Steuerelement keinen unnötigen Neu-Zeichenvorgang ausführt
		/// </summary>
		public void SuspendLayout() {
			base.SuspendLayout();
			this.isSuspended = true;
		}

		/// <summary>
		/// Erlaubt wieder einen Neu-Zeichenvorgang
		/// </summary>
		public void ResumeLayout() {
			// Sorting runs while isSuspended is still true, so the SynchronizeItems call inside
			// SortInternal returns at once. Only then is the flag cleared and the widths and
			// layout rebuilt.
			base.ResumeLayout();
			try {
				this.dontHandleTextBoxTextChanges = true;
				SortInternal(this.sortDirection);
			} finally {
				this.dontHandleTextBoxTextChanges = false;
			}
			this.isSuspended = false;
			RecalculateColumnWidth();
			InitializeControl();
			Invalidate();
		}

		/// <summary>
		/// Erlaubt wieder einen Neu-Zeichenvorgang
		/// </summary>
		/// <param name="performLayout"> Gibt an, ob das Layout angepasst werden soll </param>
		public void ResumeLayout(bool performLayout) {
			// With performLayout false, the flag is merely cleared, without sorting or layout;
			// InitializeComponent relies on this to undo its own SuspendLayout call. Unlike the
			// parameterless overload, neither branch recalculates the item width.
			base.ResumeLayout(performLayout);
			if (performLayout) {
				try {
					this.dontHandleTextBoxTextChanges = true;
					SortInternal(this.sortDirection);
				} finally {
					this.dontHandleTextBoxTextChanges = false;
				}
				this.isSuspended = false;
				InitializeControl();
				Invalidate();
			} else {
				this.isSuspended = false;
			}
		}
		#endregion

		#region "tool methods"

		/// <summary>
		/// Order matters: the text box size is set first, then the splitter strip from that size,
		/// then the item area from both, then the row and column counts and the scroll bars. Does
		/// nothing while suspended.
		/// </summary>
		private void InitializeControl() {
			if(this.isSuspended) {
				return;
			}

			// Textbox positionieren
			if (this.additionalItemsInTextBox) {
				int scrollBarSize;
				switch(TextBoxDock) {
					case DockStyle.Top:
					case DockStyle.Bottom:
						scrollBarSize = this.showSplitterForTextBoxSizing ? AOSplitter.HorizontalBitmap.Height : 0;
						// The text box shrinks when needed so the items keep at least
						// minItemsPanelSize; with height 200, textBoxSize 150 and splitter 6, 200
						// - 150 - 6 = 44 is below 80, so the text box gets 200 - 80 - 6 = 114.
						if(this.ClientRectangle.Height - this.textBoxSize - scrollBarSize < this.minItemsPanelSize) {
							this.txtAdditionalItems.Height = this.ClientRectangle.Height - this.minItemsPanelSize - scrollBarSize;
						} else if(this.txtAdditionalItems.Height != this.textBoxSize) {
							this.txtAdditionalItems.Height = this.textBoxSize;
						}
						break;
					case DockStyle.Left:
					case DockStyle.Right:
						scrollBarSize = this.showSplitterForTextBoxSizing ? AOSplitter.VerticalBitmap.Width : 0;
						if(this.ClientRectangle.Width - this.textBoxSize - scrollBarSize < this.minItemsPanelSize) {
							this.txtAdditionalItems.Width = this.ClientRectangle.Width - this.minItemsPanelSize - scrollBarSize;
						} else if(this.txtAdditionalItems.Width != this.textBoxSize) {
							this.txtAdditionalItems.Width = this.textBoxSize;
						}
						break;
				}
			}
			// Rebuilds the text box from the checked non-default items, separated by newlines. The
			// write suppresses text-change handling and then restores the caller's flag value,
			// since some callers have already set it.
			if(this.additionalItemsInTextBox) {
				StringBuilder sb = new StringBuilder();
				int count = 0;
				for(int i = 0; i < this.items.Count; i++) {
					CheckListItem item = this.items[i];
					if(!item.IsDefault) {
						if(item.Value) {
							count++;
							if(count > 1) {
								sb.Append(Environment.NewLine + item.Name);
							} else {
								sb.Append(item.Name);
							}
						}
					}

					bool tempDontHandleTextBoxTextChanges = this.dontHandleTextBoxTextChanges;
					try {
						this.dontHandleTextBoxTextChanges = true;
						this.txtAdditionalItems.Text = sb.ToString();
					} finally {
						this.dontHandleTextBoxTextChanges = tempDontHandleTextBoxTextChanges;
					}
				}
			}
			this.txtAdditionalItems.Visible = this.additionalItemsInTextBox;

			// Both scroll bars are hidden here and shown again below only when the items overflow.
			this.itemHeight = AOCheckList.checkedBitmap != null ? AOCheckList.checkedBitmap.Height : 20;
			this.hsb.Visible = false;
			this.vsb.Visible = false;
		
			// Sichtbare Einträge bestimmen
			if(!additionalItemsInTextBox) {
				// In text box mode only default items get check boxes; the non-default ones live
				// in the text box.
				this.itemsToPaint = this.items;
			} else {
				this.itemsToPaint = new CheckListItemCollection(this);
				for(int i = 0; i < this.items.Count; i++) {
					if(items[i].IsDefault) {
						itemsToPaint.AddInternal(items[i]);
					}
				}
			}

			// Splitter-Rechteck bestimmen
			if(this.additionalItemsInTextBox && this.showSplitterForTextBoxSizing) {
				switch(TextBoxDock) {
					case DockStyle.Left:
						this.SplitterRectangle = new Rectangle(this.txtAdditionalItems.Width, 0, AOSplitter.VerticalBitmap.Width, this.ClientRectangle.Height);
						break;
					case DockStyle.Right:
						this.SplitterRectangle = new Rectangle(this.ClientRectangle.Width - this.txtAdditionalItems.Width - AOSplitter.VerticalBitmap.Width, 0, AOSplitter.VerticalBitmap.Width, this.ClientRectangle.Height);
						break;
					case DockStyle.Bottom:
						this.SplitterRectangle = new Rectangle(0, this.ClientRectangle.Height - this.txtAdditionalItems.Height - AOSplitter.HorizontalBitmap.Height, this.ClientRectangle.Width, AOSplitter.HorizontalBitmap.Height);
						break;
					case DockStyle.Top:
						this.SplitterRectangle = new Rectangle(0, this.txtAdditionalItems.Height, this.ClientRectangle.Width, AOSplitter.HorizontalBitmap.Height);
						break;
				}
			} else {
				this.SplitterRectangle = new Rectangle(0, 0, 0, 0);
			}
			

			// Rectangle für anzuzeigenden Items bestimmen (abhängig davon ob die TextBox sichtbar ist
			int availableClientWidth;
			int availableClientHeight;
			int availableClientX;
			int availableClientY;
			// Vertical layout: rowCount is the number of cells that fit in the height (at least
			// 1), and columnCount is the item count divided by that, rounded up. A height of 100
			// with itemHeight 20 and margin 5 gives 4 rows; 10 items then need 2 + 1 = 3 columns.
			if(alignment == CheckListAlignment.Vertical) {
				if(this.additionalItemsInTextBox) {
					switch(this.txtAdditionalItems.Dock) {
						case DockStyle.Left:
							availableClientWidth = this.ClientRectangle.Width - this.txtAdditionalItems.Width - this.SplitterRectangle.Width;
							availableClientHeight = this.ClientRectangle.Height;
							availableClientX = this.txtAdditionalItems.Width + SplitterRectangle.Width;
							availableClientY = 0;
							break;
						case DockStyle.Right:
							availableClientWidth = this.ClientRectangle.Width - this.txtAdditionalItems.Width - this.SplitterRectangle.Width;
							availableClientHeight = this.ClientRectangle.Height;
							availableClientX = 0;
							availableClientY = 0;
							break;
						case DockStyle.Top:
							availableClientWidth = this.ClientRectangle.Width;
							availableClientHeight = this.ClientRectangle.Height - this.txtAdditionalItems.Height - this.SplitterRectangle.Height;
							availableClientX = 0;
							availableClientY = this.txtAdditionalItems.Height + this.SplitterRectangle.Height;
							break;
						case DockStyle.Bottom:
							availableClientWidth = this.ClientRectangle.Width;
							availableClientHeight = this.ClientRectangle.Height - this.txtAdditionalItems.Height - this.SplitterRectangle.Height;
							availableClientX = 0;
							availableClientY = 0;
							break;
						default :
							availableClientWidth = this.ClientRectangle.Width;
							availableClientHeight = this.ClientRectangle.Height;
							availableClientX = 0;
							availableClientY = 0;
							break;
					}
					this.checkBoxesRectangle = new Rectangle(availableClientX, availableClientY, availableClientWidth, availableClientHeight);
				} else {
					availableClientWidth = this.ClientRectangle.Width;
					availableClientHeight = this.ClientRectangle.Height;
					this.checkBoxesRectangle = new Rectangle(0, 0, availableClientWidth, availableClientHeight);
				}

				this.rowCount = Math.Max(1, availableClientHeight / (this.itemHeight + this.itemYMargin));
				this.columnCount = this.itemsToPaint.Count / this.rowCount;
				if ((this.itemsToPaint.Count % this.rowCount) > 0) {
					this.columnCount++;
				}
				// Overflow check: 3 columns of width 100 with margin 10 need 3 * 110 + 10 = 340
				// pixels. If only 280 are available, 280 / 110 = 2 columns fit, so hsb.Maximum is
				// 1; with LargeChange 1 the scroll value steps one column at a time from 0 to 1.
				int overallItemWidth = this.columnCount * (this.itemWidth + this.itemXMargin) + this.itemXMargin;
				if(overallItemWidth > availableClientWidth) {
					int columnsToPaint = availableClientWidth / (this.itemWidth + this.itemXMargin);
					this.hsb.Maximum = this.columnCount - columnsToPaint;
					this.hsb.LargeChange = 1;
					// The scroll bar is placed along the bottom of the item area, so it avoids the
					// text box and splitter on whichever side they are docked.
					int additionalItemsTextBoxWidth = additionalItemsInTextBox ? this.txtAdditionalItems.Width + SplitterRectangle.Width : 0;
					int additionalItemsTextBoxHeight = additionalItemsInTextBox ? this.txtAdditionalItems.Height + SplitterRectangle.Height : 0;
					if(this.additionalItemsInTextBox) {
						switch(this.txtAdditionalItems.Dock) {
							case DockStyle.Left:
								this.hsb.Left = additionalItemsTextBoxWidth + 1;
								this.hsb.Width = ClientRectangle.Width - additionalItemsTextBoxWidth - 2;
								this.hsb.Top = this.ClientRectangle.Height - this.hsb.Height - 1;
								break;
							case DockStyle.Right:
								this.hsb.Left = 1;
								this.hsb.Width = ClientRectangle.Width - additionalItemsTextBoxWidth - 1;
								this.hsb.Top = this.ClientRectangle.Height - this.hsb.Height - 1;
								break;
							case DockStyle.Top:
								this.hsb.Left = 1;
								this.hsb.Width = ClientRectangle.Width - 2;
								this.hsb.Top = this.ClientRectangle.Height - this.hsb.Height - 1;
								break;
							case DockStyle.Bottom:
								this.hsb.Left = 1;
								this.hsb.Width = ClientRectangle.Width - 2;
								this.hsb.Top = this.ClientRectangle.Height - this.hsb.Height - additionalItemsTextBoxHeight;
								break;
						}
					} else {
						this.hsb.Left = 1;
						this.hsb.Width = ClientRectangle.Width - 2;
						this.hsb.Top = this.ClientRectangle.Height - this.hsb.Height - 1;
					}
					// The visible bar takes height from the item area, so rows and columns are
					// recomputed with the reduced height.
					this.hsb.Visible = true;
					availableClientHeight -= this.hsb.Height;
					this.checkBoxesRectangle.Height -= this.hsb.Height;
					this.rowCount = Math.Max(1, availableClientHeight / (this.itemHeight + this.itemYMargin));
					this.columnCount = this.itemsToPaint.Count / this.rowCount;
					if ((this.itemsToPaint.Count % this.rowCount) > 0) {
						this.columnCount++;
					}
				}
			} else {	// alignment == CheckListAlignment.Horizontal
				// Horizontal layout mirrors the vertical one: columns come from the width and rows
				// from the item count, and an overflow shows the vertical bar.
				if(additionalItemsInTextBox) {
					switch(this.txtAdditionalItems.Dock) {
						case DockStyle.Left:
							availableClientWidth = this.ClientRectangle.Width - this.txtAdditionalItems.Width - this.SplitterRectangle.Width;
							availableClientHeight = this.ClientRectangle.Height;
							availableClientX = this.txtAdditionalItems.Width + this.SplitterRectangle.Width;
							availableClientY = 0;
							break;
						case DockStyle.Right:
							availableClientWidth = this.ClientRectangle.Width - this.txtAdditionalItems.Width - this.SplitterRectangle.Width;
							availableClientHeight = this.ClientRectangle.Height;
							availableClientX = 0;
							availableClientY = 0;
							break;
						case DockStyle.Top:
							availableClientWidth = this.ClientRectangle.Width;
							availableClientHeight = this.ClientRectangle.Height - this.txtAdditionalItems.Height - this.SplitterRectangle.Height;
							availableClientX = 0;
							availableClientY = this.txtAdditionalItems.Height + this.SplitterRectangle.Height;
							break;
						case DockStyle.Bottom:
							availableClientWidth = this.ClientRectangle.Width;
							availableClientHeight = this.ClientRectangle.Height - this.txtAdditionalItems.Height - this.SplitterRectangle.Height;
							availableClientX = 0;
							availableClientY = 0;
							break;
						default :
							availableClientWidth = this.ClientRectangle.Width;
							availableClientHeight = this.ClientRectangle.Height;
							availableClientX = 0;
							availableClientY = 0;
							break;
					}
					this.checkBoxesRectangle = new Rectangle(availableClientX, availableClientY, availableClientWidth, availableClientHeight);
				} else {
					availableClientWidth = this.ClientRectangle.Width;
					availableClientHeight = this.ClientRectangle.Height;
					this.checkBoxesRectangle = new Rectangle(0, 0, availableClientWidth, availableClientHeight);
				}

				// A width of 280 with itemWidth 100 and margin 10 gives 2 columns; 5 items then
				// need 2 + 1 = 3 rows.
				this.columnCount = Math.Max(1, availableClientWidth / (this.itemWidth + this.ItemXMargin));
				this.rowCount = this.itemsToPaint.Count / this.columnCount;
				if ((this.itemsToPaint.Count % this.columnCount) > 0) {
					this.rowCount++;
				}
				int overallItemHeight = this.rowCount * (this.itemHeight + this.itemYMargin) + this.itemYMargin;
				if (overallItemHeight > availableClientHeight) {
					int rowsToPaint = availableClientHeight / (this.itemHeight + this.itemYMargin);
					this.vsb.Maximum = this.rowCount - rowsToPaint;
					this.vsb.LargeChange = 1;
					int additionalItemsTextBoxWidth = additionalItemsInTextBox ? this.txtAdditionalItems.Width : 0;
					int additionalItemsTextBoxHeight = additionalItemsInTextBox ? this.txtAdditionalItems.Height : 0;
					if(this.additionalItemsInTextBox) {
						switch(this.txtAdditionalItems.Dock) {
							case DockStyle.Left:
								this.vsb.Left = ClientRectangle.Width - this.vsb.Width - 1;
								this.vsb.Top = 1;
								this.vsb.Height = ClientRectangle.Height - 2;
								break;
							case DockStyle.Right:
								this.vsb.Left = this.txtAdditionalItems.Left - this.vsb.Width - this.SplitterRectangle.Width;
								this.vsb.Top = 1;
								this.vsb.Height = ClientRectangle.Height - 2;
								break;
							case DockStyle.Top:
								this.vsb.Left = ClientRectangle.Width - this.vsb.Width - 1;
								this.vsb.Top = this.txtAdditionalItems.Height + this.SplitterRectangle.Height + 1;
								this.vsb.Height = ClientRectangle.Height - this.txtAdditionalItems.Height - this.SplitterRectangle.Height - 2;
								break;
							case DockStyle.Bottom:
								this.vsb.Left = ClientRectangle.Width - this.vsb.Width - 1;
								this.vsb.Top = 1;
								this.vsb.Height = ClientRectangle.Height - this.txtAdditionalItems.Height - this.SplitterRectangle.Height - 2;
								break;
						}
					} else {
						this.vsb.Left = ClientRectangle.Width - this.vsb.Width - 1;
						this.vsb.Top = 1;
						this.vsb.Height = ClientRectangle.Height - 2;
					}
					this.vsb.Visible = true;
					// The visible vertical bar narrows the item area, so columns and rows are
					// recomputed.
					availableClientWidth -= this.vsb.Width;
					this.checkBoxesRectangle.Width -= this.vsb.Width;
					this.columnCount = Math.Max(1, availableClientWidth / (this.itemWidth + this.ItemXMargin));
					this.rowCount = this.itemsToPaint.Count / this.columnCount;
					if ((this.itemsToPaint.Count % this.columnCount) > 0) {
						this.rowCount++;
					}
				}
			}
		}

		/// <summary>
		/// Cell width is the widest name plus the checked bitmap's width and both margins. It is
		/// capped at maximalItemWidth unless that is 0, then raised to minimalItemWidth. In text
		/// box mode non-default items are skipped because they are not drawn, and the loop stops
		/// early once the cap is reached. For example, bitmap 13, margins 2 and 3 and a 90-pixel
		/// name give 108.
		/// </summary>
		private void RecalculateColumnWidth() {
			this.itemWidth = 0;
			using (Graphics graphics = CreateGraphics()) {
				int additionalWidth = AOCheckList.checkedBitmap != null ? AOCheckList.checkedBitmap.Width : 0;
				for (int i = 0; i < this.items.Count; i++) {
					CheckListItem item = this.items[i];
					if (!item.IsDefault && this.additionalItemsInTextBox) continue;
					int currentItemWidth = additionalWidth + this.checkBoxBitmapMargin + this.checkBoxInnerMargin + (int)graphics.MeasureString(item.Name, this.Font).Width;
					if (this.maximalItemWidth == 0) {
						this.itemWidth = Math.Max(this.itemWidth, currentItemWidth);
					} else {
						this.itemWidth = Math.Min(this.maximalItemWidth, Math.Max(this.itemWidth, currentItemWidth));
					}
					if (itemWidth == this.maximalItemWidth) break;
				}
				if(this.minimalItemWidth > 0) {
					this.itemWidth = Math.Max(this.itemWidth, this.minimalItemWidth);
				}
			}
		}

		/// <summary>
		/// Items are shown per call: Delete only for a clicked non-default item, New only without
		/// the text box (which edits additional items itself), and editing defaults only when
		/// enabled and a DefaultItemsChanged handler exists. The menu texts are reloaded from
		/// resources each time.
		/// </summary>
		private void ShowContextMenu(Point p, CheckListItem clickedItem) {
			this.mnuContextDeleteItem.Visible = (clickedItem != null && !clickedItem.IsDefault && !readOnly);
			this.mnuContextNewAdditionalItem.Visible = !additionalItemsInTextBox && !readOnly;
			this.mnuContextSep1.Visible = (this.mnuContextNewAdditionalItem.Visible || this.mnuContextDeleteItem.Visible);

			if (!readOnly) {
				this.mnuContextNewAdditionalItem.Text = Globals.ResourceHandler.GetString("contextMenu_NewAdditionalCheckListItem");
				this.mnuContextDeleteItem.Text = Globals.ResourceHandler.GetString("contextMenu_DeleteAdditionalCheckListItem");
			}

			if(this.defaultItemsEditEnabled && this.DefaultItemsChanged != null && !readOnly) {
				this.mnuContextEditStandardItems.Visible = true;
				this.mnuContextSep2.Visible = true;
				this.mnuContextEditStandardItems.Text = Globals.ResourceHandler.GetString("contextMenu_EditDefaultItems");
			} else {
				this.mnuContextEditStandardItems.Visible = false;
				this.mnuContextSep2.Visible = false;
			}
			this.mnuContextSort.Text = Globals.ResourceHandler.GetString("contextMenu_SortListItems");
			this.mnuContextRefresh.Text = Globals.ResourceHandler.GetString("contextMenu_RefreshListItems");

			this.mnuContextAlignmentVertical.Text = Globals.ResourceHandler.GetString("contextMenu_VerticalAlignment");
			this.mnuContextAlignmentVertical.Checked = this.Alignment == CheckListAlignment.Vertical;
			
			this.mnuContextSep1.Visible = (this.mnuContextDeleteItem.Visible || this.mnuContextNewAdditionalItem.Visible);
			this.mnuContextSep3.Visible = this.showRefreshCommandInContextMenu;
			this.mnuContextRefresh.Visible = this.showRefreshCommandInContextMenu;

			this.mnuContext.Show(this, p);
		}

		/// <summary>
		/// Synchronisiert die Werte der Textbox für die zusätzlichen Einträge mit den Checkboxen (Items)
		/// </summary>
		private void SynchronizeItems() {
			try {
				this.dontHandleItemChanges = true;
				if (this.isSuspended || this.isSynchronized) {
					return;
				}
				if (this.additionalItemsInTextBox) {
					for (int i = 0; i < this.items.Count; i++) {
						if (!this.items[i].IsDefault) {
							this.items[i].Value = false;
						}
					}
				
					string[] items = Regex.Split(this.txtAdditionalItems.Text, "\r\n");
					if (items != null) {
						for (int i = 0; i < items.Length; i++) {
							if (items[i] == null) continue;
							string[] item = items[i].Split(';');
							for (int j = 0; j < item.Length; j++) {
								string currentItem = item[j].Trim();
								if(currentItem == string.Empty) {
									currentItem = null;
								}
								if(currentItem != null) {
									int existingItemIndex = this.items.IndexOf(currentItem, true);
									if(existingItemIndex > -1) {
										this.items[existingItemIndex].Value = true;
									} else {
										this.items.Add(new CheckListItem(currentItem, true, false, this));
									}
								}
							}
						}
					}
					if(this.additionalItemsInTextBox) {
						for(int i = this.items.Count - 1; i >= 0; i--) {
							if(!this.items[i].IsDefault && !this.items[i].Value) {
								this.items.RemoveAt(i);
							}
						}
					}
				}
				this.isSynchronized = true;
			} finally {
				this.dontHandleItemChanges = false;
			}
		}

		/// <summary>
		/// Label text for error messages, in this order: the caption control's text, the dynamic
		/// description's caption, the bound property name, then the control's Name.
		/// </summary>
		protected string GetNameForMessage() {
			if (this.captionLabel != null) {
				return this.captionLabel.Text;
			} else if (this.dynamicDataDescription != null && dynamicDataDescription.Caption != null) {
				return this.dynamicDataDescription.Caption;
			} else if (this.DataObjectPropertyName != null) {
				return this.DataObjectPropertyName;
			} else {
				return this.Name;
			}
		}

		/// <summary>
		/// Synchronizes, sorts the master collection, stores the direction, raises Sorted and
		/// updates the menu check mark. It does not relayout; callers run InitializeControl
		/// themselves.
		/// </summary>
		private void SortInternal(SortDirection sortDirection) {
			SynchronizeItems();
			this.items.Sort(sortDirection);
			this.sortDirection = sortDirection;
			OnSorted(new SortedEventArgs(sortDirection));
			this.mnuContextSort.Checked = sortDirection != SortDirection.None;
		}

		/// <summary>
		/// Linear hit test over the rectangles stored by the last OnPaint; items that were not
		/// painted have empty rectangles and never match.
		/// </summary>
		private CheckListItem GetItemAtPoint(int x, int y) {
			for (int i = 0; i < this.items.Count; i++) {
				CheckListItem item = this.items[i];
				if (item.Rectangle.Contains(x, y)) {
					return item;
				}
			}
			return null;
		}

		/// <summary>
		/// Swaps between focus colors and original colors. While read-only, the visible foreground
		/// stays gray, but actualForeColor still follows the swap so the right color returns when
		/// ReadOnly is cleared.
		/// </summary>
		internal void SetHighlightedState(bool highlighted) {
			if (highlighted) {
				if(!readOnly)
					base.ForeColor = this.focusedForeColor;
				this.actualForeColor = this.focusedForeColor;
				base.BackColor = this.focusedBackColor;
			} else {
				if (!readOnly)
					base.ForeColor = this.originalForeColor;
				this.actualForeColor = this.originalForeColor;
				base.BackColor = this.originalBackColor;
			}
			Invalidate();
		}

		/// <summary>
		/// Moves one step forward in itemsToPaint and stays put on the last item; with no current
		/// item it starts at the first. The hover item is cleared so only one item looks
		/// highlighted.
		/// </summary>
		private void FocusNextItem(CheckListItem item) {
			if (item != null) {
				for (int i = 0; i < this.itemsToPaint.Count; i++) {
					if (this.itemsToPaint[i] == item) {
						if(i < (this.itemsToPaint.Count - 1)) {
							this.focusedItem = this.itemsToPaint[i + 1];
							this.mouseOverItem = null;
							ScrollIntoView(this.focusedItem);
							Invalidate();
						}
						break;
					}
				}
			} else {
				if(this.itemsToPaint.Count > 0) {
					this.focusedItem = this.itemsToPaint[0];
					this.mouseOverItem = null;
					ScrollIntoView(this.focusedItem);
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Mirror of FocusNextItem: one step back, no move at the first item, and with no current
		/// item it starts at the last.
		/// </summary>
		private void FocusPreviousItem(CheckListItem item) {
			if (item != null) {
				for (int i = 0; i < this.itemsToPaint.Count; i++) {
					if (this.itemsToPaint[i] == item) {
						if(i > 0) {
							this.focusedItem = this.itemsToPaint[i - 1];
							this.mouseOverItem = null;
							ScrollIntoView(this.focusedItem);
							Invalidate();
						}
						break;
					}
				}
			} else {
				if(this.itemsToPaint.Count > 0) {
					this.focusedItem = this.itemsToPaint[this.itemsToPaint.Count - 1];
					this.mouseOverItem = null;
					ScrollIntoView(this.focusedItem);
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Jumps by one full column (rowCount) in Vertical alignment or one full row (columnCount)
		/// in Horizontal alignment; with rowCount 4, index 2 moves to 6, and a target past the end
		/// leaves the focus unchanged.
		/// </summary>
		private void FocusItemInNextRowOrColumn(CheckListItem item) {
			if (item != null) {
				for (int i = 0; i < this.itemsToPaint.Count; i++) {
					if (this.itemsToPaint[i] == item) {
						if (this.alignment == CheckListAlignment.Vertical) {
							int newIndex = i + this.rowCount;
							if(newIndex < this.itemsToPaint.Count) {
								this.focusedItem = this.itemsToPaint[newIndex];
								this.mouseOverItem = null;
								Invalidate();
							}
						} else {
							int newIndex = i + this.columnCount;
							if(newIndex < this.itemsToPaint.Count) {
								this.focusedItem = this.itemsToPaint[newIndex];
								this.mouseOverItem = null;
								Invalidate();
							}
						}
						break;
					}
				}
			} else {
				if(this.itemsToPaint.Count > 0) {
					this.focusedItem = this.itemsToPaint[0];
					this.mouseOverItem = null;
					ScrollIntoView(this.focusedItem);
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Mirror of FocusItemInNextRowOrColumn: with rowCount 4, index 6 moves to 2, while index 1
		/// stays because the target would be negative.
		/// </summary>
		private void FocusItemInPreviousRowOrColumn(CheckListItem item) {
			if (item != null) {
				for (int i = 0; i < this.itemsToPaint.Count; i++) {
					if (this.itemsToPaint[i] == item) {
						if (this.alignment == CheckListAlignment.Vertical) {
							int newIndex = i - this.rowCount;
							if(newIndex >= 0) {
								this.focusedItem = this.itemsToPaint[newIndex];
								this.mouseOverItem = null;
								Invalidate();
							}
						} else {
							int newIndex = i - this.columnCount;
							if(newIndex >= 0) {
								this.focusedItem = this.itemsToPaint[newIndex];
								this.mouseOverItem = null;
								Invalidate();
							}
						}
						break;
					}
				}
			} else {
				if(this.itemsToPaint.Count > 0) {
					this.focusedItem = this.itemsToPaint[this.itemsToPaint.Count - 1];
					this.mouseOverItem = null;
					ScrollIntoView(this.focusedItem);
					Invalidate();
				}
			}
		}

		private void ScrollIntoView(CheckListItem item) {
		}
		#endregion

		#region "methods"

		/// <summary>
		/// Synchronizes and lays out before the base repaint, so an explicit Refresh also picks up
		/// text box edits and changed default items.
		/// </summary>
		public override void Refresh() {
			SynchronizeItems();
			InitializeControl();
			base.Refresh();
		}

		/// <summary>
		/// Public sort with a new direction; unlike the SortDirection setter, it also relays out
		/// and repaints.
		/// </summary>
		public void Sort(SortDirection sortDirection) {
			SynchronizeItems();
			try {
				this.dontHandleTextBoxTextChanges = true;
				SortInternal(sortDirection);
				InitializeControl();
				Invalidate();
			} finally {
				this.dontHandleTextBoxTextChanges = false;
			}
		}

		/// <summary>
		/// Re-applies the current direction, for example after items were added.
		/// </summary>
		public void Sort() {
			SynchronizeItems();
			try {
				this.dontHandleTextBoxTextChanges = true;
				SortInternal(this.sortDirection);
				InitializeControl();
				Invalidate();
			} finally {
				this.dontHandleTextBoxTextChanges = false;
			}
		}
		#endregion

		#region "code dependant initializations"

		/// <summary>
		/// The this.SuspendLayout call at the start resolves to this class's method and sets
		/// isSuspended, and this.ResumeLayout(false) at the end clears it without layout. The menu
		/// indexes fix the order: delete, new, separator, edit defaults, separator, alignment,
		/// sort, separator, refresh.
		/// </summary>
		private void InitializeComponent() {
			this.txtAdditionalItems = new AOTextBox();
            this.mnuContext = new ContextMenu();
			this.mnuContextDeleteItem = new MenuItem();
			this.mnuContextNewAdditionalItem = new MenuItem();
			this.mnuContextSep1 = new MenuItem();
			this.mnuContextEditStandardItems = new MenuItem();
			this.mnuContextSep2 = new MenuItem();
			this.mnuContextAlignmentVertical = new MenuItem();
			this.mnuContextSort = new MenuItem();
			this.mnuContextSep3 = new MenuItem();
			this.mnuContextRefresh = new MenuItem();
			this.hsb = new AOHScrollBar();
			this.vsb = new AOVScrollBar();
            this.aoSplitter1 = new AOSplitter();
			this.SuspendLayout();
			// 
			// txtAdditionalItems
			// 
			this.txtAdditionalItems.Dock = System.Windows.Forms.DockStyle.Right;
			this.txtAdditionalItems.Location = new System.Drawing.Point(152, 0);
			this.txtAdditionalItems.Multiline = true;
			this.txtAdditionalItems.Name = "txtAdditionalItems";
			this.txtAdditionalItems.ScrollBars = ScrollBars.Both;
			this.txtAdditionalItems.ShowWideTextsInToolTip = false;
			this.txtAdditionalItems.Size = new System.Drawing.Size(128, 304);
			this.txtAdditionalItems.TabIndex = 0;
			this.txtAdditionalItems.Visible = false;
			this.txtAdditionalItems.TextChanged += new EventHandler(txtAdditionalItems_TextChanged);
			this.txtAdditionalItems.LostFocus += new EventHandler(txtAdditionalItems_LostFocus);
			this.txtAdditionalItems.AcceptsReturn = true;
			this.txtAdditionalItems.HandleReturnAsTab = false;
			this.txtAdditionalItems.Lines = new string[] {};
			// 
			// mnuContext
			// 
			this.mnuContext.MenuItems.AddRange(new MenuItem[] { mnuContextDeleteItem, mnuContextNewAdditionalItem, mnuContextSep1, mnuContextEditStandardItems, mnuContextSep2, mnuContextAlignmentVertical, mnuContextSort, mnuContextSep3, mnuContextRefresh });
			// 
			// mnuContextDeleteItem
			// 
			this.mnuContextDeleteItem.Index = 0;
			this.mnuContextDeleteItem.Text = "Eintrag löschen";
			this.mnuContextDeleteItem.Click += new EventHandler(mnuContextDeleteItem_Click);
			// 
			// mnuContextNewAdditionalItem
			// 
			this.mnuContextNewAdditionalItem.Index = 1;
			this.mnuContextNewAdditionalItem.Text = "Neuer Eintrag";
			this.mnuContextNewAdditionalItem.Click += new EventHandler(mnuContextNewAdditionalItem_Click);
			// 
			// mnuContextSep1
			// 
			this.mnuContextSep1.Index = 2;
			this.mnuContextSep1.Text = "-";
			// 
			// mnuContextEditStandardItems
			// 
			this.mnuContextEditStandardItems.Index = 3;
			this.mnuContextEditStandardItems.Text = "Standard-Einträge bearbeiten";
			this.mnuContextEditStandardItems.Click += new EventHandler(mnuContextEditStandardItems_Click);
			// 
			// mnuContextSep2
			// 
			this.mnuContextSep2.Index = 4;
			this.mnuContextSep2.Text = "-";
			// 
			// mnuContextAlignmentVertical
			// 
			this.mnuContextAlignmentVertical.Index = 5;
			this.mnuContextAlignmentVertical.Text = "Ausrichtung ändern";
			this.mnuContextAlignmentVertical.Click += new EventHandler(this.mnuContextAlignmentVertical_Click);
			// 
			// mnuContextSort
			// 
			this.mnuContextSort.Index = 6;
			this.mnuContextSort.Text = "Sortieren";
			this.mnuContextSort.Click += new EventHandler(mnuContextSort_Click);
			// 
			// mnuContextSep3
			// 
			this.mnuContextSep3.Index = 7;
			this.mnuContextSep3.Text = "-";
			// 
			// mnuContextRefresh
			// 
			this.mnuContextRefresh.Index = 8;
			this.mnuContextRefresh.Text = "Aktualisieren";
			this.mnuContextRefresh.Click += new EventHandler(mnuContextRefresh_Click);
			// 
			// hsb
			// 
			this.hsb.Location = new System.Drawing.Point(304, 0);
			this.hsb.Name = "hsb";
			this.hsb.RightOrBottomArrowBitmapSize = 20;
			this.hsb.Size = new System.Drawing.Size(0, 15);
			this.hsb.TabIndex = 1;
			this.hsb.Visible = false;
			this.hsb.Scroll += new ScrollEventHandler(hsb_Scroll);
			// 
			// vsb
			// 
			this.vsb.Location = new System.Drawing.Point(485, 0);
			this.vsb.Name = "vsb";
			this.vsb.RightOrBottomArrowBitmapSize = 20;
			this.vsb.Size = new System.Drawing.Size(15, 0);
			this.vsb.TabIndex = 0;
			this.vsb.Visible = false;
			this.vsb.Scroll += new ScrollEventHandler(vsb_Scroll);
			// 
			// aoSplitter1
			// 
			this.aoSplitter1.Location = new System.Drawing.Point(0, 0);
			this.aoSplitter1.Name = "aoSplitter1";
			this.aoSplitter1.Size = new System.Drawing.Size(8, 3);
			this.aoSplitter1.TabIndex = 0;
			this.aoSplitter1.TabStop = false;
			this.Controls.Add(this.txtAdditionalItems);
			this.Controls.Add(this.hsb);
			this.Controls.Add(this.vsb);
			this.Size = new Size(280, 304);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Loads the six check box images once for all instances from the embedded resource set; a
		/// name missing from the set yields null, and OnPaint then draws the text without an image.
		/// </summary>
		static AOCheckList() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager("AlneTia.Controls.Resources.Images_AOCheckBox", typeof(AOCheckList).Assembly);
			AOCheckList.normalBitmap = (Bitmap)resources.GetObject("unchecked.png");
			AOCheckList.checkedBitmap = (Bitmap)resources.GetObject("checked.png");
			AOCheckList.normalFocussedBitmap =  (Bitmap)resources.GetObject("unchecked-focused.png");
			AOCheckList.checkedFocussedBitmap = (Bitmap)resources.GetObject("checked-focused.png");
			AOCheckList.normalDisabledBitmap = (Bitmap)resources.GetObject("unchecked-disabled.png");
			AOCheckList.checkedDisabledBitmap = (Bitmap)resources.GetObject("checked-disabled.png");
		}
		#endregion

		#region "events"

		/// <summary>
		/// Grows itemWidth by measuring only the new name, as bitmap width plus inner margin plus
		/// text width, and skips measuring once the cap is reached. For example, 13 + 3 + 90 = 106
		/// against a cap of 200 keeps the larger of the old width and 106.
		/// </summary>
		private void items_Inserted(int index, object value) {
			if (this.dontHandleItemChanges) {
				return;
			}
			CheckListItem item = (CheckListItem)value;
			if (this.maximalItemWidth == 0 || (this.maximalItemWidth > 0 && itemWidth < this.maximalItemWidth)) {		// Breite muss nur überprüft werden wenn es kein Maximum gibt, oder das Maximum noch nicht erreicht wurde
				using (Graphics graphics = CreateGraphics()) {
					int currentItemWidth = (AOCheckList.checkedBitmap != null ? AOCheckList.checkedBitmap.Width + this.checkBoxInnerMargin : 0) + (int)graphics.MeasureString(item.Name, this.Font).Width;
					if(this.maximalItemWidth == 0) {
						this.itemWidth = Math.Max(this.itemWidth, currentItemWidth);
					} else {
						this.itemWidth = Math.Min(this.maximalItemWidth, Math.Max(this.itemWidth, currentItemWidth));
					}
				}
			}
			InitializeControl();
			Invalidate();
		}
		
		/// <summary>
		/// A removed item may have been the widest, so the width is rebuilt from scratch.
		/// </summary>
		private void items_Removed(int index, object value) {
			if (this.dontHandleItemChanges) {
				return;
			}
			RecalculateColumnWidth();
			InitializeControl();
			Invalidate();
		}

		private void items_Cleared() {
			if (this.dontHandleItemChanges) {
				return;
			}
			InitializeControl();
			Invalidate();
		}


		/// <summary>
		/// User typing only marks the items as out of date and the value as changed; parsing is
		/// deferred to the next SynchronizeItems.
		/// </summary>
		private void txtAdditionalItems_TextChanged(object sender, EventArgs e)
		{
			if(this.dontHandleTextBoxTextChanges) {
				return;
			}
			this.isSynchronized = false;
            this.userChangedTextBoxTextSinceLastWriteToValue = true;
		}

		/// <summary>
		/// Leaving the text box folds its lines into the items right away.
		/// </summary>
		private void txtAdditionalItems_LostFocus(object sender, EventArgs e) {
			SynchronizeItems();
		}

		/// <summary>
		/// Acts on the item captured at mouse down, and only if it is non-default, since default
		/// items cannot be deleted here.
		/// </summary>
		private void mnuContextDeleteItem_Click(object sender, EventArgs e) {
			if (this.currentClickedItem != null && !this.currentClickedItem.IsDefault) {
				this.items.Remove(this.currentClickedItem);
				this.currentClickedItem = null;
				SynchronizeItems();
				InitializeControl();
				Invalidate();
			}
		}

		/// <summary>
		/// A name already in the list is just checked; a new name is added and the list is
		/// re-sorted and laid out. The dialog is disposed whatever the result.
		/// </summary>
		private void mnuContextNewAdditionalItem_Click(object sender, EventArgs e) {
			SynchronizeItems();
			frmCheckListItem dialog = new frmCheckListItem();
			if (dialog.ShowDialog(this) == DialogResult.OK) {
				string name = dialog.ItemName;
				if (this.items.Contains(name)) {
					int existingItemIndex = this.items.IndexOf(name, true);
					this.items[existingItemIndex].Value = true;
					Invalidate();
				} else {
					CheckListItem item = this.items.Add(name, true, false);
					try {
						this.dontHandleTextBoxTextChanges = true;
						SortInternal(this.sortDirection);
					} finally {
						this.dontHandleTextBoxTextChanges = false;
					}
					InitializeControl();
					Invalidate();
					ScrollIntoView(item);
				}
			}
			dialog.Dispose();
		}

		/// <summary>
		/// Default names are joined with '|' before and after the dialog, which receives this
		/// control; any difference in names or order raises DefaultItemsChanged. The new snapshot
		/// is taken before re-sorting, so the sort itself does not count as a change. For example,
		/// "A|B" becoming "A|B|C" raises the event.
		/// </summary>
		private void mnuContextEditStandardItems_Click(object sender, EventArgs e) {
			SynchronizeItems();
			string defaultItemsBackup = null;
			foreach(CheckListItem item in this.items) {
				if(item.IsDefault) {
					if(defaultItemsBackup != null) {
						defaultItemsBackup += "|";
					}
					defaultItemsBackup += item.Name;
				}
			}

			frmEditStandardItems standardItems = new frmEditStandardItems(this);
			if(standardItems.ShowDialog() == DialogResult.OK) {
				string defaultItemsNew = null;
				foreach(CheckListItem item in this.items) {
					if(item.IsDefault) {
						if(defaultItemsNew != null) {
							defaultItemsNew += "|";
						}
						defaultItemsNew += item.Name;
					}
				}
				if(this.sortDirection != SortDirection.None) {
					Sort(this.sortDirection);
				}
				if(defaultItemsBackup != defaultItemsNew) {
					OnDefaultItemsChanged();
				}
			}
		}

		/// <summary>
		/// Toggles sorting: Ascending or Descending turns it off, and None turns on Ascending.
		/// </summary>
		private void mnuContextSort_Click(object sender, EventArgs e) {
			try {
				this.dontHandleTextBoxTextChanges = true;
				if (this.sortDirection == SortDirection.Ascending || this.sortDirection == SortDirection.Descending) {
					SortInternal(SortDirection.None);
				} else {
					SortInternal(SortDirection.Ascending);
				}
			} finally {
				this.dontHandleTextBoxTextChanges = false;
			}
			InitializeControl();
			Invalidate();
		}

		private void mnuContextRefresh_Click(object sender, EventArgs e) {
			Refresh();
		}

		/// <summary>
		/// The menu check state is flipped first, then mapped onto the Alignment property, whose
		/// setter does the relayout.
		/// </summary>
		private void mnuContextAlignmentVertical_Click(object sender, EventArgs e) {
			this.mnuContextAlignmentVertical.Checked = !this.mnuContextAlignmentVertical.Checked;
			if (this.mnuContextAlignmentVertical.Checked) {
				Alignment = CheckListAlignment.Vertical;
			} else {
				Alignment = CheckListAlignment.Horizontal;
			}
		}

		/// <summary>
		/// OnPaint reads the scroll value directly, so a repaint is enough.
		/// </summary>
		private void hsb_Scroll(object sender, ScrollEventArgs e) {
			Invalidate();
		}

		private void vsb_Scroll(object sender, ScrollEventArgs e) {
			Invalidate();
		}

        protected virtual void OnSorted(SortedEventArgs e) {
            if (Sorted != null) {
                Sorted(this, e);
            }
        }

		protected virtual void OnAlignmentChanged() {
			if(AlignmentChanged != null) {
				AlignmentChanged(this, new EventArgs());
			}
		}

		/// <summary>
		/// Refresh runs before the handlers, so they see the updated list and layout.
		/// </summary>
		protected virtual void OnDefaultItemsChanged() {
			Refresh();
			if (DefaultItemsChanged != null) {
				DefaultItemsChanged(this, new EventArgs());
			}
		}

        internal virtual void OnSelectionChanged()
        {
            if (SelectionChanged != null)
            {
                SelectionChanged(this, new EventArgs());
            }
        }

		protected virtual void OnTextBoxSizeChanged() {
			if(TextBoxSizeChanged != null) {
				TextBoxSizeChanged(this, new EventArgs());
			}
		}
        #endregion

		#region private classvariables

		private bool readOnly = false;
		private bool grayForeColorIfReadOnly = true;

		#endregion

		#region properties

		[Description("Bestimmt, ob das Steuerelement schreibgeschützt ist")]
		[Category("Behavior")]
		[DefaultValue(false)]
		public bool ReadOnly {
			get { 
				return this.readOnly;
			}
			// The read-only state is forwarded to the text box. With graying on, the current color
			// is saved if none is captured yet and replaced by the disabled color; clearing
			// ReadOnly restores the saved color. Mouse, Space and menu commands all check this
			// flag.
			set { 
				if (this.readOnly != value) {
					this.readOnly = value;
					this.txtAdditionalItems.ReadOnly = value;
					if (this.grayForeColorIfReadOnly) {
                        if (this.readOnly) {
							if(this.actualForeColor == Color.Empty) {
								this.actualForeColor = base.ForeColor;
							}
							base.ForeColor = Constants.DISABLED_CONTROL_TEXTCOLOR;
                            this.Invalidate();
                        }
						else {
							base.ForeColor = this.actualForeColor;
						}
					}
				}
			}
		}

		[Description("Bestimmt, ob das Steuerelement im ReadOnly-Modus mit einer grauen Vordergrundfarbe dargestellt wird")]
		[DefaultValue(true)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool GrayForeColorIfReadOnly {
			get {
				return this.grayForeColorIfReadOnly;
			}
			// Applies the graying rule immediately to the current ReadOnly state.
			set {
				this.grayForeColorIfReadOnly = value;
				if (this.grayForeColorIfReadOnly) {
					if (this.readOnly) {
						if(this.actualForeColor == Color.Empty) {
							this.actualForeColor = base.ForeColor;
						}
						base.ForeColor = Constants.DISABLED_CONTROL_TEXTCOLOR;
						this.Invalidate();
					}
					else {
						base.ForeColor = this.actualForeColor;
					}
				}
			}
		}
		#endregion

        #region properties

		DynamicDataDescription IDataControl.DynamicDataDescription {
			get {
				return this.dynamicDataDescription;			
			}
			set {
				this.dynamicDataDescription = value;
			}
		}

		bool IDataControl.IsDynamic {
			get {
				return this.isDynamic;			
			}
			set {
				this.isDynamic = value;
			}
		}

		[Browsable(false)]
		[Category("AlneTia-Datenbindung")]
		[DefaultValue(false)]
		public bool InputRequired {
			get {
				return this.inputRequired;
			}
			set {
				this.inputRequired = value;
			}
		}

		bool IDataControl.InputConditionallyRequired {
			get {
				return this.inputConditionallyRequired;
			}
			set {
				this.inputConditionallyRequired = value;
			}
		}

		[Browsable(false)]
		[Category("AlneTia-Datenbindung")]
		[DefaultValue(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool Nullable {
			// The value is a string whose empty selection is null, so Nullable is always true and
			// setting it to false throws.
			get {
				return true;
			}
			set {
				if(!value) throw new NotSupportedException(this.GetType().Name + " unterstützt das Setzen von Nullable auf false nicht, da ein String verwaltet wird");
			}
		}

		[Description("Gibt einen Minimalwert für das Steuerelement an")]
		[DefaultValue(null)]
		[Browsable(false)]
		public object Minimum {
			// Range limits do not apply to this control; null is accepted and any other value
			// throws.
			get {
				return null;
			}
			set {
				if(value != null) throw new NotSupportedException(Globals.ResourceHandler.GetString("exception_NotSupportedProperty", "Minimum", this.GetType().Name));
			}
		}

		[Description("Gibt einen Maximalwert für das Steuerelement an")]
		[DefaultValue(null)]
		[Browsable(false)]
		public object Maximum {
			get {
				return null;
			}
			set {
				if(value != null) throw new NotSupportedException(Globals.ResourceHandler.GetString("exception_NotSupportedProperty", "Maximum", this.GetType().Name));
			}
		}

		[Description("Gibt eine Maximal-Länge für das Steuerelement an")]
		[DefaultValue(null)]
		[Browsable(false)]
		public virtual object MaximumLength {
			get {
				return null;
			}
			set {
				if(value != null) {
					throw new NotSupportedException(Globals.ResourceHandler.GetString("exception_NotSupportedProperty", "MaximumLength", this.GetType().Name));
				}
			}
		}

		[Browsable(false)]
		public string InputValidationRegularExpression {
			get {
				return null;
			}
			set {
				if(value != null) throw new NotSupportedException(Globals.ResourceHandler.GetString("exception_NotSupportedProperty", "InputValidationRegularExpression", this.GetType().Name));
			}
		}

		[Browsable(false)]
		[Category("AlneTia-Datenbindung")]
		[DefaultValue(false)]
		public bool AutoValidate {
			get {
				return this.autoValidate;
			}
			set {
				this.autoValidate = value;
			}
		}

		[DefaultValue(false)]
		[Category("AlneTia-Datenbindung")]
		public bool AutoCheckValidity {
			get {
				return this.autoCheckValidity;
			}
			set {
				this.autoCheckValidity = value;
			}
		}

		/// <summary>
		/// Required input fails when Value is null or empty; reading Value synchronizes the items
		/// first. Otherwise the ValidatingInput handler may reject the value. Each failure adds an
		/// ErrorInfo when a list is given and sets the error provider text; success clears it.
		/// </summary>
		public virtual ValidationResult ValidateInput(ErrorInfos errorInfos) {
			if (this.inputRequired || this.inputConditionallyRequired) {
				if (this.Value == null || this.Value.ToString() == "") {
					String errorMessage = Globals.ResourceHandler.GetString("error_InputRequired", GetNameForMessage());
					if (errorInfos != null) {
						errorInfos.Add(new ErrorInfo(errorMessage, this));
					}
					if (this.errorProvider != null) {
						this.errorProvider.SetError(this, errorMessage);
					}
					return ValidationResult.NotValidBecauseInputIsRequired;
				}
			}

			if (this.ValidatingInput != null) {
				ValidatingInputEventArgs e = new ValidatingInputEventArgs();
				this.ValidatingInput(this, e);
				if (!e.IsValid) {
					if (errorInfos != null) {
						errorInfos.Add(new ErrorInfo(e.InvalidMessage, this));
					}
					if (this.errorProvider != null) {
						this.errorProvider.SetError(this, e.InvalidMessage);
					}
					return ValidationResult.NotValidInputValidationRegularExpression;
				}
			}

			if (this.errorProvider != null) {
				this.errorProvider.SetError(this, null);
			}
			return ValidationResult.Valid;
		}

		[Description("Wird von ValidateInput (u.a. über die AlneTia-Datenbindung) aufgerufen um spezielle Validierungen der Daten des Steuerelements im Programm zu ermöglichen")]
		[Category("AlneTia-Datenbindung")]
		public event ValidatingInputEventHandler ValidatingInput;

		bool IDataControl.ValidateContentInValue {
			get {
				return this.validateContentInValue;
			}
			set {
				this.validateContentInValue = value;
			}
		}

		[Description("Gibt für Fehlermeldungen bei der Validierung ein Steuerelement an, dessen Text als Beschriftung des Steuerelements dient")]
		[Category("AlneTia-Datenbindung")]
		[DefaultValue(null)]
		public Control CaptionLabel {
			get {
				return this.captionLabel;
			}
			set {
				this.captionLabel = value;
			}
		}

		[Description("Verwaltet den Namen der Klasse des Objekts, das über die spezielle AlneTia-Datenbindung an dieses Steuerelement gebunden werden kann")]
		[Category("AlneTia-Datenbindung")]
		public string DataObjectClassName {
			get {
				return this.dataObjectClassName;				
			}
			set {
				this.dataObjectClassName = value;
			}
		}

		[Description("Verwaltet den Namen der Eigenschaft des Objekts, das über die spezielle AlneTia-Datenbindung an dieses Steuerelement gebunden werden kann")]
		[Category("AlneTia-Datenbindung")]
		public string DataObjectPropertyName {
			get {
				return this.dataObjectPropertyName;				
			}
			set {
				this.dataObjectPropertyName = value;
			}
		}

		[Description("Gibt den Typ zurück, der vom Steuerelement (u. a. über IAOControl.Value) verwaltet wird")]
		[Browsable(false)]
		public virtual Type BaseType {
			get {
				return typeof(string);
			}
		}

		[DefaultValue(typeof(Color), "Red")]
		[Category("Appearance")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Color InvalidBackColor {
			get {
				return this.invalidBackColor;
			}
			set {
				this.invalidBackColor = value;
			}
		}

		/// <summary>
		/// Acts only on a real change of state. Going invalid saves the current background and
		/// shows InvalidBackColor; going valid restores the saved color and clears the error
		/// provider.
		/// </summary>
		public void SetValidationState(bool valid) {
			if ((this.invalidValidation && valid) || (!this.invalidValidation && !valid)) {
				if (valid) {
					base.BackColor = this.originalBackColor;
					if (this.errorProvider != null) {
						this.errorProvider.SetError(this, null);
					}
				} else {
					if(!this.invalidValidation) this.originalBackColor = base.BackColor;
					base.BackColor = this.invalidBackColor;
				}
				this.invalidValidation = !valid;
			}
		}

		public AlneTia.Data.ErrorProvider ErrorProvider {
			get {
				return this.errorProvider;
			}
			set {
				this.errorProvider = value;
			}
		}

        [DefaultValue(typeof(ValueTypeEnum), "String")]
        [Browsable(false)]
        public ValueTypeEnum ValueType {
            get {
                return ValueTypeEnum.String;
            }
            // Only String is supported, matching BaseType.
            set {
                if(value != ValueTypeEnum.String) {
                    throw new NotSupportedException(Globals.ResourceHandler.GetString("exception_dataTypeNotSupported", System.Enum.GetName(typeof(ValueTypeEnum), value), "ValueType", this.GetType().Name, "String"));
                }
            }
        }

        DataBindingBase IDataControl.DataObject {
            get;
            set;
        }

		#endregion

		#region private classvariables

		private bool trapTab = false;

		#endregion

		#region properties

		[Description("Bestimmt, ob das Steuerelement die Betätigung der Tab-Taste abfängt und das KeyDown-Ereignis aufruft wenn die Tab-Taste betätigt wird")]
		[DefaultValue(false)]
		public bool TrapTab {
			get {
				return trapTab;
			}
			set {
				trapTab = value;
			}
		}

		#endregion

		#region methods

		/// <summary>
		/// Stellt das Verhalten einer Tab-Taste im Steuerelement dar
		/// </summary>
		/// <param name="forward">true = Tab, false = Shift-Tab</param>
		public void ProcessTabKey(bool forward) {
			Utils.ProcessTabKey(this, forward);
		}

		#endregion

		#region private classvariables

		private string toolTip;

		#endregion

        #region properties

		[Description("Gibt den Text an, der als ToolTip im Steuerelement erscheinen soll.")]
		[Category("Data")]
		[DefaultValue(null)]
		public string ToolTip {
			get {
				return toolTip;
			}
			set {
				// Uses the shared global tooltip, separate from the private one that shows cut-off
				// item names.
				this.toolTip = value;
				Globals.toolTip.SetToolTip(this, value);
			}
		}

		[Description("Legt fest, ob eine Betätigung der Return-Taste fuer TextBox als Betätigung der TAB-Taste umgesetzt wird")]
		[DefaultValue(false)]
		[Category("Behavior")]
		public bool TextBoxHandleReturnAsTab {
			get {
				return this.txtAdditionalItems.HandleReturnAsTab;
			}
			set {
				this.txtAdditionalItems.HandleReturnAsTab = value;
			}
		}
		#endregion

		#region private classvariables

		private bool handleReturnAsTab;

		#endregion

        #region properties

		[Description("Legt fest, ob eine Betätigung der Return-Taste als Betätigung der TAB-Taste umgesetzt wird")]
		[DefaultValue(false)]
		[Category("Behavior")]
		public bool HandleReturnAsTab {
			get {
				return this.handleReturnAsTab;
			}
			set {
				this.handleReturnAsTab = value;
			}
		}

		#endregion

		#region code dependant overrides

		/// <summary>
		/// With HandleReturnAsTab on, Return moves focus as Tab would and is marked handled.
		/// </summary>
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			if(handleReturnAsTab && e.KeyChar == '\r')
			{
				Utils.SimulateTab(this);
				e.Handled = true;
			}

	
			base.OnKeyPress (e);
		}

		#endregion

		#region properties

		[Description("Verwaltet den Wert des Steuerelements")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Category("AlneTia-Datenbindung")]
		public object Value {
			// Synchronizes, then joins the checked names in list order with ItemSeparator and
			// strips the trailing separator; A and C checked with '|' give "A|C". When nothing is
			// checked the value is null, not an empty string.
			get { 
				SynchronizeItems();
				StringBuilder sb = new StringBuilder();
				for(int i = 0; i < this.items.Count; i++) {
					if(this.items[i].Value) {
						sb.Append(this.items[i].Name);
						sb.Append(this.itemSeparator);
					}
				}
				if(sb != null && sb.Length > 0) {
					return sb.ToString().Substring(0, sb.Length-1);
				} else {
					return null;
				}
			}
			// Rebuilds the list from the string: all items are unchecked, non-default items
			// removed and the text box cleared, then each part checks a matching item or adds a
			// new one. TrimItems trims each non-empty part, so "a | b" yields "a" and "b".
			// Collection events are muted during the batch, and one relayout at the end (which in
			// text box mode rewrites the text box) and the cleared user-edit flag follow.
			set {
				try {
					this.dontHandleItemChanges = true;
					for (int i = 0; i < this.items.Count; i++) {
						this.items[i].Value = false;
					}
					for (int i = this.items.Count - 1; i >= 0; i--) {
						if(!this.items[i].IsDefault) {
							this.items.RemoveAt(i);
						}
					}
					this.txtAdditionalItems.Text = null;
					if(value != null) {
					    string[] items = value.ToString().Split(itemSeparator);
					    for (int i = 0; i < items.Length; i++) {
						    string currentValue = !TrimItems || string.IsNullOrEmpty(items[i]) ? items[i] : items[i].Trim();
						    int existingItemIndex = this.items.IndexOf(currentValue, true);
						    if (existingItemIndex > -1) {
							    this.items[existingItemIndex].Value = true;
						    } else {
							    this.items.Add(new CheckListItem(currentValue, true, false, this));
						    }
					    }
					}
				} finally {
					this.dontHandleItemChanges = false;
				}
				InitializeControl();
				Invalidate();
                this.userChangedTextBoxTextSinceLastWriteToValue = false;
			}
		}
		#endregion

        #region methods

		/// <summary>
		/// Always succeeds; real checks are done by ValidateInput.
		/// </summary>
		public bool Validate() {
			return true;
		}

		#endregion

		#region properties

		/// <summary>
		/// Any user text edit since the last Value write counts as dirty at once. A null
		/// compareValue is dirty when any item is checked. Otherwise the checked names are compared
		/// to the split compareValue case-insensitively as a multiset: "a|B" against checked B and
		/// A is not dirty, while "a|a" against A and B leaves B unmatched and is dirty.
		/// </summary>
		public bool IsDirty(object compareValue) {
			if(this.userChangedTextBoxTextSinceLastWriteToValue) {
				return true;
			}

			this.SynchronizeItems();

			if(compareValue == null) {
				foreach(CheckListItem item in this.items) {
					if(item.Value) {
						return true;
					}
				}
				return false;
			}
			bool result = false;
			string[] checkedValues = compareValue.ToString().Split(itemSeparator);
			StringCollection currentValues = new StringCollection();
			foreach(CheckListItem item in this.items) {
				if(item.Value) {
					currentValues.Add(item.Name.ToLower());
				}
			}
			if(checkedValues.Length == currentValues.Count) {
				foreach(string checkedValue in checkedValues) {
					int currentValueIndex = currentValues.IndexOf(checkedValue.ToLower());
					if(currentValueIndex > -1) {
						currentValues.RemoveAt(currentValueIndex);
					}
				}
				result = currentValues.Count > 0;
			} else {
				result = true;
			}
			return result;
		}
		#endregion

		/// <summary>
		/// Horizontal fills rows left to right; Vertical fills columns top to bottom.
		/// </summary>
		public enum CheckListAlignment {
			Horizontal = 0,
			Vertical = 1
		}
	}
}
