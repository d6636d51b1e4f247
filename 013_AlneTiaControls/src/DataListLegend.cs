/*
 * Holds the appearance settings and the quick filter list for an AODataListBase legend, and
 * computes the legend's layout. CalculateDimensions measures every filter icon and caption to
 * derive entry width, column count, row height and overall size, then optionally raises
 * DimensionChanged. CalculateQuickFilterRectangles reads those results to place each visible
 * filter on a grid, so it must run after CalculateDimensions. Most property setters store a value,
 * re-run the calculations and ask the owning list to re-initialize or repaint. When the reset
 * button is shown, the reset filter is expected at index 0 of the filter list, and several setters
 * rely on that position.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Imaging;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Text;
using System.Data;

using AlneTia.Controls;
using AlneTia.Common;
using AlneTia.Data;
using AlneTia.Utils;

namespace AlneTia.Controls
{
	/// <summary>
	/// Klasse, die die Attribute für die Legende eines Objekts des Typs AODataListBase enthält 
	/// wie z.B. Breite, Hintergrundfarbe, Schriftart
	/// </summary>
	[Serializable()]
    public class DataListLegend : ICultureChange
	{ 
        /// <summary>
        /// Width in pixels of the widest entry, set by CalculateDimensions and used as the grid
        /// cell width.
        /// </summary>
        private int			maxEntryWidth = 0;		// brauchen wir ein klein wenig später
        internal int		XOffset = 0;			// Verschiebung des Legenden-Rechtecks
		internal int		Width;					// Breite des Legenden-Rechtecks
		internal int        Height;                 // Höhe des Legenden-Rechtecks
		internal Rectangle	Rectangle;				// Rechteck der Legende

		/// <summary>
		/// Larger of font height and tallest icon, plus fontYMargin; set by CalculateDimensions.
		/// </summary>
		internal int        RowHeight;              // Höhe einer Zeile für die Filter

		internal float		MaxImageWidth;
		internal float      MaxImageHeight;
		internal float      FontHeight;             // Höhe der Font in der Legende
        
        internal AODataListBase DataList;
        /// <summary>
        /// One fifth of the font height, added to the row height as vertical breathing room.
        /// </summary>
        internal int        fontYMargin;            // bessere Ausgabe
        private DataListQuickFilterList	quickFilters;
        /// <summary>
        /// Column count actually used for layout: equals columnCount unless columnCount is -1, in
        /// which case it is computed from the available width.
        /// </summary>
        private  int actualColumnCount;
        internal bool		ResetQuickFilterOnSelectionChanges = true;


		#region Variablen
		#region ForeColor
		private Color		foreColor	= Color.FromArgb(0, 72, 117);
		#endregion

		#region BackColor
		private Color		backColor	= Color.FromArgb(195, 205, 215);
		#endregion

		#region SelectedItemForeColor
		private Color	selectedItemForeColor		= Color.Black;
		#endregion

		#region SelectedItemBackColor
		private Color	selectedItemBackColor		= Color.FromArgb(114,183,206);
		#endregion

        #region SelectedItemBorderColor
        private Color selectedItemBorderColor = Color.Transparent;
        #endregion

        #region ShowQuickFilterResetButton
        private bool	showQuickFilterResetButton  = true;
        #endregion

        #region QuickFilterResetIcon
        private Image quickFilterResetIcon          = null;
        #endregion

        #region MinimalWidth
        private int minimalWidth		        = 0;
        #endregion

        #region LeftMargin
        private int leftMargin					= 5;
        #endregion

        #region TopMargin
        private int topMargin					= 10;
        #endregion

        #region ColumnCount
        /// <summary>
        /// -1 means the column count is derived from the list width; see AutoCalculateColumnCount.
        /// </summary>
        private int columnCount					= -1;
        #endregion

        #region ColumnMargin
        private int columnMargin				= 5;
        #endregion

        #region ItemPadding
        private int itemPadding					= 2;
        #endregion

        #region Font
        internal Font font;
        #endregion
        
        #region BackgroundTextureImage
        private Image backgroundTextureImage        = null;
        #endregion

        #region BackgroundImage
        private Image backgroundImage              = null;
        #endregion

        #region Visible
        private bool visible = true;
        #endregion

        #region RowMargin
        internal int rowMargin = 5;
        #endregion

        #region ShowQuickFilters
        private bool	showQuickFilters				= true;
        #endregion

        #region ShowOnlyExistingQuickFilters
        private bool    showOnlyExistingQuickFilters    = false;
		#endregion

        #region FilterTextBoxWidth
        /// <summary>
        /// 0 means the filter text box fills all available width; any other value caps it (see
        /// SetFilterTextBoxWidth).
        /// </summary>
        private int filterTextBoxWidth = 0;
        #endregion
			
		#endregion

		#region Konstruktoren/Destruktoren
		/// <summary>
		/// Konstruktor der nur eine Callback Referenz übernimmt
		/// </summary>
        internal DataListLegend(AODataListBase dataList)
		{
            // The owner must be set first because CalculateDimensions below draws on it and reads
            // its width and alignment.
            this.DataList = dataList;
            this.Rectangle  = new Rectangle(0,0,0,0);
			this.font		= Globals.DefaultFont;
			
            // QuickFilter Collectoin anlegen
            this.quickFilters								= new DataListQuickFilterList(this);
            // quickFilterResetIcon is still null here, so the reset entry starts without an icon
            // until QuickFilterResetIcon is assigned.
            DataListQuickFilter resetQuickFilter			= new DataListResetQuickFilter(this.QuickFilterResetIcon, 
                Globals.ResourceHandler.GetString("caption_AllStates"));
            // The reset entry starts selected, so no other quick filter is active initially.
            resetQuickFilter.isSelected = true;
			this.quickFilters.Add(resetQuickFilter);

            // No handler can be attached to DimensionChanged yet, so the true flag has no visible
            // effect during construction.
            CalculateDimensions(true);
		}

		#endregion
		
		#region Events nach außen
		/// <summary>
		/// Dieses Event wird mit der CalculateDimensions Funktion gefeuert und informiert
		/// wenn sich Abmessungen der Legende durch Änderung der Schriftart etc. geändert haben.
		/// </summary>
		public event EventHandler DimensionChanged;
		#endregion

		#region Methoden
		/// <summary>
		/// Diese Funktion Berechnet die Abmessungen der Legende
		/// </summary>
        internal void CalculateDimensions(bool fireDimensionChanged)
		{
            // Every size below is derived from the current font. For example, a height of 15 gives
            // fontYMargin 3.
            this.FontHeight = this.font.GetHeight();
            this.fontYMargin = (int)(this.FontHeight / 5);

            // Reset before the scan so that a removed large icon no longer widens or heightens the
            // layout.
            this.MaxImageHeight  = 0;
            this.MaxImageWidth   = 0;
			using(System.Drawing.Graphics g = this.DataList.CreateGraphics())
			{
				// die größte Hoehe und Breite des QuickFilterIcon aller QuickFilter
				// finden heraus fürs zentrieren und so 
				for(int i = 0; i < this.quickFilters.Count; i++)
				{
					if (this.quickFilters[i].Icon != null)
					{
						if (this.quickFilters[i].Icon.Height > this.MaxImageHeight)
						{
							this.MaxImageHeight = this.quickFilters[i].Icon.Height;
						}
						if (this.quickFilters[i].Icon.Width > this.MaxImageWidth)
						{
							this.MaxImageWidth = this.quickFilters[i].Icon.Width;
						}
					}
                }

                // Each entry is laid out as icon, padding on both sides, column margin and caption
                // text. For example, an icon of 16, padding 2, margin 5 and text 60.4 gives 85.4,
                // stored as 86.
                this.maxEntryWidth = 0;
				for(int i = 0; i < this.quickFilters.Count; i++)
				{
					string       text = this.quickFilters[i].ToString();
					System.Drawing.SizeF size = g.MeasureString(text, this.font);
					float 		entryWidth = this.MaxImageWidth + (this.itemPadding * 2) + this.columnMargin + size.Width;
					
					if (entryWidth > this.maxEntryWidth)
					{
                        // The float is truncated and 1 is added, so the stored width always covers
                        // the measured width.
                        this.maxEntryWidth = (int)entryWidth + 1;
					}
				}
								
				// In auto mode a vertical list fits as many columns as the width allows, with at
				// least one. For example, width 400 and 86 + 5 per column gives 4 columns. A
				// horizontal list always uses one column.
				if (this.columnCount == -1)
				{
					if (this.DataList.Alignment == DataListAlignment.Vertical)
					{
						this.actualColumnCount	= this.DataList.Width / (this.maxEntryWidth + this.columnMargin);

						if (this.actualColumnCount < 1)
						{
							this.actualColumnCount = 1;
						}
					}
					else
					{
						this.actualColumnCount	= 1;
					}
				}
				else
				{
					this.actualColumnCount	= this.columnCount;
				}
				
				// For example, FontHeight 15, margin 3 and icon height 16 give max(18, 19) = 19.
				this.RowHeight  = (this.FontHeight + this.fontYMargin > this.MaxImageHeight + this.fontYMargin) ? (int)this.FontHeight + this.fontYMargin : (int)this.MaxImageHeight + this.fontYMargin;
				
                // Counts only entries that will get a grid cell; this must match the skipping rule
                // in CalculateQuickFilterRectangles.
                int filtersToVisualize  = 0; 
                
                if (this.showQuickFilters)
                {          
                    if (this.showOnlyExistingQuickFilters)
                    {
                        for(int i = 0; i < this.quickFilters.Count; i++)
                        {
                            // Non-countable filters are always shown; countable ones are hidden
                            // only when they have no records at all.
                            if (!(this.quickFilters[i] is DataListCountableQuickFilter) || 
                                ((DataListCountableQuickFilter)this.quickFilters[i]).AbsoluteRecordCount > 0)
                            {
                                filtersToVisualize++;
                            }
                        }
                    }
                    else
                    {
                        filtersToVisualize = this.quickFilters.Count;
                    }
                }

                // Integer division rounded up. For example, 7 filters in 4 columns give 1 with
                // remainder 3, so 2 rows.
                int rowCount                = filtersToVisualize / this.actualColumnCount;

				if (filtersToVisualize % this.actualColumnCount > 0)
				{
                    rowCount++;
				}

                // For example, 4 columns of 86, 3 gaps of 5 and 2 left margins of 5 give 369.
                this.Width = this.actualColumnCount * this.maxEntryWidth + (this.actualColumnCount - 1) * this.columnMargin + 2 * this.leftMargin ;

				// MinimalWidth only takes effect in horizontal alignment.
				if (this.DataList.Alignment == DataListAlignment.Horizontal)
				{
					if  (this.Width < this.minimalWidth)
					{
						this.Width = this.minimalWidth;
					}
				}

				// The legend rectangle always spans the full list width, independent of the
				// computed Width.
				this.Rectangle.Width = this.DataList.Width;

                // Vertical layout keeps TopMargin above and below the rows; horizontal keeps it
                // only once. For example, 2 rows of 19 with TopMargin 10 and row margin 5 give 38
                // + 20 + 5 = 63 vertically.
                if (this.DataList.Alignment == DataListAlignment.Vertical)
                {
                    this.Height = rowCount * this.RowHeight + 2 * this.TopMargin + (rowCount - 1) *  this.rowMargin;
                }
                else
                {
                    this.Height = rowCount * this.RowHeight +  this.TopMargin + (rowCount - 1) *  this.rowMargin;
                }

                // The filter text box row and one more row margin are added whenever user
                // filtering is not disabled.
                if (this.DataList.UserFilterMode != UserFilterMode.FilterDisabled)
                {
                    this.Height += this.DataList.txtFilter.Height + this.rowMargin;
                }
                
                this.Rectangle.Height = this.Height;

            }
            // Raised only after the Graphics object is disposed, and only when the caller asks for
            // it.
            if (fireDimensionChanged && DimensionChanged != null)
            {
                DimensionChanged(this, new EventArgs());
            }
        }


		
		/// <summary>
		/// Diese Funktion berechnet die Rechtecke der QuickFilter
		/// </summary>
        internal void CalculateQuickFilterRectangles()
		{
			// yPos holds the horizontal (rectangle X) coordinate and xPos the vertical one.
			int xPos, yPos;
			int rectWidth = 0;
			int	colCount  = 0;
			
			// Die Breite des Rechtecks berechnen
			if (this.columnCount == 1 && this.DataList.Alignment == DataListAlignment.Vertical)
			{
				// A fixed single column in vertical layout stretches entries across the list,
				// leaving leftMargin on both sides.
				rectWidth = this.DataList.Width - (this.leftMargin * 2);
			}
			else
			{
                rectWidth = this.maxEntryWidth;
			}
			
			// einmal aufs Lenegenen rechtecksgitter legen
            yPos = this.Rectangle.X + this.leftMargin; 

			// bei horizontaler Ausrichtung immer y auf Null
			// sonst ist das blöd wenn TopMargin != 0
			if (this.DataList.Alignment == DataListAlignment.Vertical)
			{
                xPos = this.topMargin;
			}
			else
			{
				xPos = 0;
			}

            // Counts only placed entries, so hidden filters do not leave gaps in the grid.
            int actFilterCount = 0;
			for(int i = 0; i < this.quickFilters.Count; i++)
			{
                if (this.showQuickFilters)
                {
                    // Same hiding rule as in CalculateDimensions; hidden entries get an empty
                    // rectangle and no cell.
                    if (this.showOnlyExistingQuickFilters && this.quickFilters[i] is DataListCountableQuickFilter && 
                        ((DataListCountableQuickFilter)this.quickFilters[i]).AbsoluteRecordCount == 0)
                    {
                        this.quickFilters[i].Rectangle = new Rectangle(0, 0, 0, 0);
                    }
                    else
                    {
                        this.quickFilters[i].Rectangle = new Rectangle(yPos, xPos, rectWidth, this.RowHeight);

                        // Wraps after every actualColumnCount placed entries. With 3 columns, the
                        // third entry (count + 1 = 3) moves the next one to a new row at the left
                        // margin.
                        if ((actFilterCount + 1) % this.actualColumnCount == 0)
                        {
                            yPos = this.Rectangle.X + this.leftMargin; 
                            xPos += this.RowHeight + this.rowMargin;
                        }
                        else
                        {
                            yPos += rectWidth + this.columnMargin;
                        }
                        actFilterCount++;
                    }
                }
                else
                {
                    // With quick filters switched off, every entry gets an empty rectangle.
                    this.quickFilters[i].Rectangle = new Rectangle(0, 0, 0, 0);
                }
			}
        }

        internal void SetFilterTextBoxWidth()
        {
            // Available width runs from the text box's left edge to the list edge, minus padding,
            // the legend scrollbar if visible, and a fixed 5. For example, 400 − 60 − 2 − 17 − 5 =
            // 316.
            int txtFilterWidth = this.DataList.Width 
                - this.DataList.txtFilter.Left 
                - this.ItemPadding 
                - (this.DataList.vsbLegend.Visible ? this.DataList.vsbLegend.Width : 0)
                - 5;

            if (this.filterTextBoxWidth == 0)
            {
                this.DataList.txtFilter.Width = txtFilterWidth;
            }
            else
            {
                // A configured width is capped at the available width. For example, 200 stays 200,
                // while 500 becomes 316.
                this.DataList.txtFilter.Width = Math.Min(this.filterTextBoxWidth, txtFilterWidth);
            }
        }

        public void Refresh()
        {
            // Repaints only the legend area, not the whole list.
            this.DataList.Invalidate(this.Rectangle);
        }

        #region UpdateCultureSpecificValues
        /// <summary>
        /// Re-reads the localized caption for every reset filter and repaints the whole list only
        /// if at least one was found. Dimensions are not recalculated here.
        /// </summary>
        public void UpdateCultureSpecificValues()
        {
            // update the text properties string for all reset quick filters
            bool update = false;
            foreach (DataListQuickFilter filter in this.quickFilters)
            {
                if (filter is DataListResetQuickFilter)
                {
                    filter.Text = Globals.ResourceHandler.GetString("caption_AllStates");
                    update      = true;
                }
            }

            if (update)
            {
                this.DataList.Invalidate();
            }
        }
        #endregion

        #endregion

        #region Eigenschaften
        #region ForeColor
        [Description("Gibt die Vordergrundfarbe an")]
        [Category("Appearance")]
        [DefaultValue(typeof(Color), "0,72,117")]
        public Color ForeColor
        {
            get { return foreColor; }
            // The color is also applied to the filter label, which lies outside the legend
            // drawing.
            set { foreColor = value; this.DataList.lblFilter.ForeColor = value; this.DataList.Invalidate(this.Rectangle); }
        }
        #endregion

        #region BackColor
        [Description("Gibt die Hintergrundfarbe an")]
        [Category("Appearance")]
        [DefaultValue(typeof(Color), "195, 205, 215")]
        public Color BackColor
		{
			get { return backColor; }
			set { backColor = value; this.DataList.Invalidate(this.Rectangle); }
		}
		#endregion

		#region SelectedItemForeColor
        [Description("Gibt die Vordergrundfarbe eines selektierten Eintrags an")]
        [Category("Appearance")]
        [DefaultValue(typeof(Color), "Black")]
		public Color SelectedItemForeColor
		{
			get { return selectedItemForeColor; }
			set { selectedItemForeColor = value; this.DataList.Invalidate(this.Rectangle); }
		}
		#endregion

		#region SelectedItemBackColor
        [Description("Gibt die Hintergrundfarbe eines selektierten Eintrags an")]
        [Category("Appearance")]
        [DefaultValue(typeof(Color), "114, 183, 206")]
		public Color SelectedItemBackColor
		{
			get { return this.selectedItemBackColor; }
			set { this.selectedItemBackColor = value; this.DataList.Invalidate(this.Rectangle); }
		}
		#endregion

        #region SelectedItemBorderColor
        [Description("Gibt die Hintergrundfarbe eines selektierten Eintrags an")]
        [Category("Appearance")]
        [DefaultValue(typeof(Color), "Transparent")]
        public Color SelectedItemBorderColor
        {
            get { return this.selectedItemBorderColor; }
            set { this.selectedItemBorderColor = value; this.DataList.Invalidate(this.Rectangle); }
        }
		#endregion

		#region ShowQuickFilterResetButton	
		public bool ShowQuickFilterResetButton
		{
            get { return this.showQuickFilterResetButton; }
			set
			{
                // The field is set before the list changes, because QuickFilterResetIcon and
                // ShowOnlyExistingQuickFilters read it to decide whether index 0 is the reset
                // entry.
                this.showQuickFilterResetButton = value;
				
				if (value)
				{
					// A reset entry is inserted only when index 0 is not already one, so repeated
					// true assignments do not add duplicates.
					if (this.quickFilters.Count == 0 || this.quickFilters[0] as DataListResetQuickFilter == null)
					{
                        DataListResetQuickFilter resetQuickFilter = new DataListResetQuickFilter(this.QuickFilterResetIcon,
                            Globals.ResourceHandler.GetString("caption_AllStates"));
						this.quickFilters.Insert(0, resetQuickFilter);
						
						// The new reset entry is deselected if any other filter is already
						// selected, so it does not contradict an active selection.
						for(int i = 1; i < this.quickFilters.Count; i++)
						{
							if (this.quickFilters[i].isSelected)
							{
								resetQuickFilter.isSelected = false;
								break;
							}
						}
					}
					this.DataList.Invalidate();
				}
				else
				{
					// Only an entry at index 0 of the reset type is removed; other filters are
					// left in place.
					if (this.quickFilters.Count > 0 && this.quickFilters[0] as DataListResetQuickFilter != null)
					{
						this.quickFilters.RemoveAt(0);
						this.DataList.Invalidate();
					}
				}
			}
		}		
		#endregion

        #region QuickFilterResetIcon
        [Description("Referenziert ein Bild, das in der Legende für den speziellen Schnellfilter-Eintrag angezeigt wird, der bewirkt, dass die aktuell gesetzten Schnellfilter zurückgesetzt werden")]
        public Image QuickFilterResetIcon
        {
            get { return this.quickFilterResetIcon; }
            set
            {
                this.quickFilterResetIcon = value;

                // Assumes that index 0 holds the reset entry whenever the button is shown.
                if (this.ShowQuickFilterResetButton)
                {
                    this.QuickFilters[0].Icon = value;
                    
                    // The icon size feeds MaxImageWidth and MaxImageHeight, so the list is
                    // re-initialized before repainting.
                    this.DataList.InitializeControl(true);
                    this.DataList.Invalidate();
                }
            }
        }
        #endregion

        #region QuickFilters
        public DataListQuickFilterList	QuickFilters
		{
			get { return this.quickFilters; }
		}
		#endregion

		#region MinimalWidth	
        public int MinimalWidth
		{
            get { return this.minimalWidth; }
			set
			{
				// bei horizontaler Anordnung geht es los
				if (this.minimalWidth != value)
				{
					this.minimalWidth = value;

					// MinimalWidth only affects horizontal layout (see CalculateDimensions), so
					// vertical layout skips the recalculation and the value is simply kept.
					if (this.DataList.Alignment == DataListAlignment.Horizontal)
					{
						this.CalculateDimensions(true);
						this.CalculateQuickFilterRectangles();
						this.DataList.Invalidate();
					}
				}
			}
		}		
		#endregion
		
		#region LeftMargin	
        public int LeftMargin
		{
            get { return this.leftMargin; }
			set
			{
				if (this.leftMargin != value)
				{
                    this.leftMargin =  value;

					// The left margin changes both the overall width and every grid position, so
					// both calculations re-run in this order.
					this.CalculateDimensions(true);
					this.CalculateQuickFilterRectangles();
                    this.DataList.Invalidate();
				}
			}
		}		
		#endregion

		#region TopMargin	
		public int TopMargin
		{
            get { return this.topMargin; }
			set
			{
				if (this.topMargin != value)
				{
					// der Umbruch passiert nur bei vertikaler Ausrichtung, daher
					// kann das mit CalculateQuickFilterRectangle ignoriert werden,
					// aber die ganze Sache um 2 verschiebt sich
					this.topMargin = value;

					this.CalculateDimensions(true);
                    this.DataList.InitializeControl(false);
					this.DataList.Invalidate();
				}
			}
        }
        #endregion
        
        #region AutoCalculateColumnCount
        [Description("Gibt an, ob die Legende die Anzahl der Spalten nach der verfügbaren Breite automatisch berechnet")]
        [DefaultValue(true)]
        public bool AutoCalculateColumnCount
        {
            get
            {
                // Auto mode is represented solely by columnCount == -1.
                return this.columnCount == -1;
            }
            set
            {
                if (value)
                {
                    if (this.columnCount != -1)
                    {
                        // Goes through the ColumnCount setter so the layout is recalculated.
                        this.ColumnCount = -1;
                    }
                }
                else
                {
                    if (this.columnCount == -1)
                    {
                        // Freezes the currently computed column count. For example, an auto layout
                        // showing 4 columns becomes a fixed 4, so no recalculation is needed.
                        this.columnCount = this.actualColumnCount;
                    }
                }
            }
        }
        #endregion

        #region ColumnCount
        [Description("Definiert, wie viele Spalten für die Einträge ausgegeben werden")]
        [Category("Appearance")]
        [DefaultValue(-1)]
		public int ColumnCount
		{
			get { return this.columnCount; }
			set
			{
				// hier kann es nur beim Layout horizontal Probleme geben
				if (this.columnCount != value)
				{
                    // Assigning -1 here also switches to auto mode.
                    this.columnCount  = value;
                    this.CalculateDimensions(true);
					this.DataList.InitializeControl(false);
					this.DataList.Invalidate();
				}
			}
		}		
		#endregion

		#region ColumnMargin	
        [Description("Definiert den Abstand zwischen den Spalten wenn ColumnCount > 1 ist")]
        [Category("Appearance")]
        [DefaultValue(5)]
		public int ColumnMargin
		{
            get { return this.columnMargin; }
			set
			{
				// hier kann es nur beim Layout horizontal Probleme geben
				if (this.columnMargin != value)
				{
                    this.columnMargin = value;
					this.CalculateDimensions(true);
                    this.DataList.InitializeControl(false);
					this.DataList.Invalidate();
				}
			}
		}		
		#endregion
		
		#region ItemPadding	
        [Description("Definiert den Abstand zwischen dem Rechteck des Eintrags und dem Eintrag")]
        [Category("Appearance")]
        [DefaultValue(2)]
		public int ItemPadding
		{
            get { return this.itemPadding; }
			set
			{
				if (this.itemPadding != value)
				{
                    this.itemPadding = value;
					this.CalculateDimensions(true);
                    this.DataList.InitializeControl(false);
					this.DataList.Invalidate();
				}
			}
		}		
		#endregion
		
		#region Font	
        public Font Font
		{
            get { return this.font; }
			set 
			{ 
                // There is no equality check, so every assignment re-measures the layout. The font
                // is also applied to the filter label.
                this.font = value;
                this.DataList.lblFilter.Font = value;
				this.CalculateDimensions(true);
                this.DataList.InitializeControl(false);
				this.DataList.Invalidate();
            }
        }
        #endregion

        #region BackgroundTextureImage	
        public Image BackgroundTextureImage
        {
            get { return this.backgroundTextureImage; }
            set { this.backgroundTextureImage = value; this.DataList.Invalidate(this.DataList.legend.Rectangle); }
        }
        #endregion
        
        #region BackgroundImage	
        public Image BackgroundImage
        {
            get { return this.backgroundImage; }
            set 
			{ 
                this.backgroundImage = value;
				this.DataList.Invalidate(this.Rectangle); 
            }
        }
        #endregion
        
        #region Visible
        [DefaultValue(true)]
        public bool Visible
        {
            get { return this.visible; }
            set
            {
                if (this.visible != value)
                {
                    this.visible = value;
                    // Toggling visibility changes the control's layout, so the whole list is
                    // re-initialized and repainted.
                    this.DataList.InitializeControl(true);
                    this.DataList.Invalidate();
                }
            }
        }
        #endregion

        #region RowMargin
        public int RowMargin
        {
            get { return this.rowMargin; }
            set
            {
                if (this.rowMargin != value)
                {
                    this.rowMargin = value;
                    this.CalculateDimensions(true);
                    this.DataList.InitializeControl(false);
                    this.DataList.Invalidate();
                }
            }
        }
        #endregion
        
        #region ShowQuickFilters
        // Angabe, ob die Legende überhaupt Filter anzeigt oder nicht
        [Description("Gibt an, ob in der Legende Schnellfilter angezeigt werden")]
        [DefaultValue(true)]
        public bool ShowQuickFilters
        {
            get
            {
                return this.showQuickFilters;
            }
            set
            {
                if (this.showQuickFilters != value)
                {
                    this.showQuickFilters = value;

                    // Hiding the filters selects every reset entry and deselects all others, so no
                    // quick filter stays active while invisible. Showing them again does not
                    // restore the earlier selection.
                    if (!value)
                    {
                        foreach (DataListQuickFilter filter in this.quickFilters)
                        {
                            if (filter is DataListResetQuickFilter)
                            {
                                filter.IsSelected = true;
                            }
                            else
                            {
                                filter.IsSelected = false;
                            }
                        }
                    }

                    this.CalculateDimensions(true);
                }
            }
        }
		#endregion

        #region ShowOnlyExistingQuickFilters
        [Description("Gibt an, ob in der Legende nur die Schnellfilter angezeigt werden, zu denen auch im DataTable-Objekt Zeilen gefunden werden")]
        [DefaultValue(false)]
        public bool ShowOnlyExistingQuickFilters
        {
            get
            {
                return this.showOnlyExistingQuickFilters;
            }
            set
            {
                if (this.showOnlyExistingQuickFilters != value)
                {
                    this.showOnlyExistingQuickFilters = value;

                    // Enabling this hides countable filters without records, so any such filter
                    // that is selected is deselected first.
                    if (value)
                    {
                        bool settingsChanged = false;
                        foreach (DataListQuickFilter filter in this.quickFilters)
                        {
                            if (filter.isSelected && filter is DataListCountableQuickFilter && 
                                ((DataListCountableQuickFilter)filter).AbsoluteRecordCount == 0)
                            {
                                filter.isSelected = false;
                                settingsChanged   = true;
                            }
                        }

                        if (settingsChanged)
                        {
                            if (this.showQuickFilterResetButton)
                            {
                                // isOneSelected stays true only when no filter after index 0 is
                                // selected; in that case the reset entry at index 0 is selected
                                // again.
                                bool isOneSelected  = true;
                                for (int i = 1; i < this.QuickFilters.Count; i++)
                                {
                                    if (this.QuickFilters[i].isSelected)
                                    {
                                        isOneSelected = false;
                                        break;
                                    }
                                }
                                
                                if (isOneSelected)
                                {
                                    this.quickFilters[0].isSelected = true;
                                }
                            }
                            // The list's quick filters are reapplied only when the selection
                            // actually changed.
                            this.DataList.SetQuickFilters();
                        }
                    }

                    this.CalculateDimensions(true);
                    this.DataList.Invalidate();
                }
            }
        }
        #endregion

        #region FilterTextBoxWidth
        [Description("Gibt die Breite der Filter-Textbox an")]
        public int FilterTextBoxWidth
        {
            get
            {
                return this.filterTextBoxWidth;
            }
            set
            {
                // There is no equality check; every assignment resizes the text box immediately.
                this.filterTextBoxWidth = value;
                this.SetFilterTextBoxWidth();
            }
        }
        #endregion
        #endregion
      }
}
