/*
 * Lays out and keeps the state of a legend of record-status entries that an AOVehicleList draws
 * and uses as a quick filter. CalculateDimensions measures the icons and texts to derive the row
 * height, the widest entry and the legend's size, and raises DimensionChanged if asked to.
 * CalculateQuickFilterRectangles then uses those values to place each shown entry's rectangle in
 * rows of columnCount, so it must run after CalculateDimensions. Property setters store the value
 * and then either only repaint the legend area or recompute the layout and reinitialize the owning
 * list. An optional "all states" entry, flagged IsStatusForAllItems, is kept at index 0 and
 * relabelled on culture change.
 */
using System;

using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using AlneTia.Controls.Conditions;
using AlneTia.Utils;
using AlneTia.Data;
using AlneTia.Common;

using System.ComponentModel;

namespace AlneTia.Controls
{
	/// <summary>
	/// Repräsentiert eine registrierte Legenden-Sichtbarkeits-Änderung-Funktion
	/// </summary>
	[Serializable]
	public class VehicleLegend : ICultureChange
	{
		#region Events

		/// <summary>
		/// Wird ausgelöst, wenn sich die Ausdehnungen der Legende geändert haben.
		/// </summary>
		public event EventHandler DimensionChanged;

		#endregion

		#region Attributes

		/// <summary>
		/// Verfälscht die am Bildschirm dargestellte Breite der Legende aus darstellungstechnischen Gründen.
		/// </summary>
		internal int XOffset = 0;

		/// <summary>
		/// Widest entry in pixels, including icon, padding and column margin. CalculateDimensions
		/// sets it and CalculateQuickFilterRectangles reads it as the cell width.
		/// </summary>
		private int maxEntryWidth = 0;

		private Color foreColor = Color.FromArgb(0x00, 0x48, 0x75);
		private Color backColor = Color.FromArgb(0xc3, 0xcd, 0xd7);
		private Color selectedItemForeColor = Color.Black;
		private Color selectedItemBackColor = Color.FromArgb(0x72, 0xb7, 0xce);
		private Color selectedItemBorderColor = Color.Transparent;
		private bool showStatusFilterResetButton = true;
		private Image statusFilterResetIcon = null;
		/// <summary>
		/// Width and Height are computed by CalculateDimensions from the entries. Rectangle.Width
		/// instead follows the owning list's width.
		/// </summary>
		internal int Width;
		internal int Height;
		internal Rectangle Rectangle;
		private int minimalWidth = 0;
		private int leftMargin = 5;
		private int topMargin = 10;
		/// <summary>
		/// Row height is the taller of font and icon, plus fontYMargin; set in CalculateDimensions.
		/// </summary>
		internal int RowHeight;
		private int columnCount = 1;
		private int columnMargin = 5;
		private int itemPadding = 2;
		internal float MaxImageWidth;
		internal float MaxImageHeight;
		internal AOVehicleList VehicleList;
		internal Font font = Globals.DefaultFont;
		internal float FontHeight;
		private Image backgroundTextureImage = null;
		private Image backgroundImage = null;
		/// <summary>
		/// One fifth of the font height, truncated; used as vertical spacing inside a row.
		/// </summary>
		internal int fontYMargin;
		private bool visible = true;
		internal int rowMargin = 5;
		private VehicleRecordStateCollection recordStates;
		private bool showRecordStates = true;
		private bool showOnlyExistingRecordStates = false;
		private int filterTextBoxWidth = 0;

		#endregion

		#region Properties

		/// <summary>
		/// Gibt die Vordergrundfarbe an
		/// </summary>
		/// 
		[Description("Gibt die Vordergrundfarbe an")]
		[DefaultValue(typeof(Color), "0,72,117")]
		[Category("Appearance")]
		public Color ForeColor
		{
			get { return foreColor; }
			set
			{
				foreColor = value;
				// The filter label shares the legend's fore colour.
				VehicleList.lblFilter.ForeColor = value;
				// Colour changes need no new layout, so only the legend area is repainted.
				VehicleList.Invalidate(VehicleList.Legend.Rectangle);
			}
		}

		/// <summary>
		/// Gibt die Hintergrundfarbe an
		/// </summary>
		[Description("Gibt die Hintergrundfarbe an")]
		[DefaultValue(typeof(Color), "195, 205, 215")]
		[Category("Appearance")]
		public Color BackColor
		{
			get { return backColor; }
			set
			{
				backColor = value;
				VehicleList.Invalidate(VehicleList.Legend.Rectangle);
			}
		}

		/// <summary>
		/// Gibt die Vordergrundfarbe eines selektierten Eintrags an
		/// </summary>
		/// 
		[Description("Gibt die Vordergrundfarbe eines selektierten Eintrags an")]
		[DefaultValue(typeof(Color), "Black")]
		[Category("Appearance")]
		public Color SelectedItemForeColor
		{
			get { return selectedItemForeColor; }
			set
			{
				selectedItemForeColor = value;
				VehicleList.Invalidate(VehicleList.Legend.Rectangle);
			}
		}

		/// <summary>
		/// Gibt die Hintergrundfarbe eines selektierten Eintrags an
		/// </summary>
		[Description("Gibt die Hintergrundfarbe eines selektierten Eintrags an")]
		[DefaultValue(typeof(Color), "114, 183, 206")]
		[Category("Appearance")]
		public Color SelectedItemBackColor
		{
			get { return selectedItemBackColor; }
			set
			{
				selectedItemBackColor = value;
				VehicleList.Invalidate(VehicleList.Legend.Rectangle);
			}
		}

		/// <summary>
		/// Gibt die Rahmenfarbe eines selektierten Eintrags an
		/// </summary>
		[Description("Gibt die Hintergrundfarbe eines selektierten Eintrags an")]
		[DefaultValue(typeof(Color), "Transparent")]
		[Category("Appearance")]
		public Color SelectedItemBorderColor
		{
			get { return selectedItemBorderColor; }
			set
			{
				selectedItemBorderColor = value;
				VehicleList.Invalidate(VehicleList.Legend.Rectangle);
			}
		}

		/// <summary>
		/// Fügt einen zusätzlichen Eintrag zur Status-Legende hinzu, mit dem der aktuell gesetzte Filter zurückgesetzt werden kann.
		/// </summary>
		public bool ShowStatusFilterResetButton
		{
			get { return showStatusFilterResetButton; }
			set
			{
				showStatusFilterResetButton = value;
				if (value)
				{
					// Inserts the entry only if index 0 is not already the all-states entry, so
					// toggling on twice never adds a duplicate.
					if (this.recordStates.Count == 0 || !this.recordStates[0].IsStatusForAllItems)
					{
						VehicleRecordState rs = this.recordStates.Insert(0, this.StatusFilterResetIcon, Globals.ResourceHandler.GetString("caption_AllStates"));
						rs.IsStatusForAllItems = true;
						// The new entry starts selected but is deselected if any other state is
						// already selected. The loop starts at 1 to skip the new entry itself.
						rs.isSelected = true;
						for (int i = 1; i < this.recordStates.Count; i++)
						{
							if (this.recordStates[i].isSelected)
							{
								rs.isSelected = false;
								break;
							}
						}
						VehicleList.InitializeControl(true);
						VehicleList.Invalidate();
					}
				}
				else
				{
					// Removes index 0 only when it is the all-states entry, so a regular state is
					// never removed by this switch.
					if (this.recordStates.Count > 0 && this.recordStates[0].IsStatusForAllItems)
					{
						this.recordStates.RemoveAt(0);
						VehicleList.InitializeControl(true);
						VehicleList.Invalidate();
					}
				}
			}
		}

		/// <summary>
		/// Definiert ein Bild, das in der Legende angezeigt wird, wenn die Option ShowStatusFilterResetButton aktiv ist, und dazu dient, alle Status-Filter zurückzusetzen.
		/// </summary>
		[Description("Referenziert ein Bild, das in der Legende für den speziellen Status-Eintrag angezeigt wird, der bewirkt, dass der aktuelle Status-Filter zurückgesetzt wird")]
		public Image StatusFilterResetIcon
		{
			get { return statusFilterResetIcon; }
			set
			{
				statusFilterResetIcon = value;
				// With the reset button switched off, the icon is only stored. It is used later
				// when the button is switched on.
				if (ShowStatusFilterResetButton)
				{
					if (this.recordStates.Count == 0 || !this.recordStates[0].IsStatusForAllItems)
					{
						// Ensures the all-states entry exists before its icon is set on index 0
						// below.
						VehicleRecordState rs = this.recordStates.Insert(0, null, Globals.ResourceHandler.GetString("caption_AllStates"));
						rs.IsStatusForAllItems = true;
						rs.isSelected = true;
					}
					this.recordStates[0].Icon = value;
					VehicleList.InitializeControl(true);
					VehicleList.Invalidate();
				}
			}
		}

		/// <summary>
		/// Gibt die registrierten Datenstatus-Sichtbarkeits-Optionen an
		/// </summary>
		/// 
		public VehicleRecordStateCollection RecordStates
		{
			get { return recordStates; }
		}

		/// <summary>
		/// Die Mindestbreite der Legende. Initialierungswert = 0.
		/// </summary>
		/// 
		public int MinimalWidth
		{
			get { return minimalWidth; }
			set
			{
				if (minimalWidth != value)
				{
					minimalWidth = value;
					// The minimum width only applies in horizontal alignment, matching the check
					// in CalculateDimensions.
					if (VehicleList.Alignment == VehicleListAlignment.Horizontal)
					{
						// Recomputes size first, then the entry rectangles, because the rectangles
						// depend on maxEntryWidth and RowHeight.
						CalculateDimensions(true);
						CalculateQuickFilterRectangles();
						VehicleList.Invalidate();
					}
				}
			}
		}

		/// <summary>
		/// Gibt den linken Texteinzug an.
		/// </summary>
		/// 
		[Description("Linker Rand der Legende zum Text")]
		[DefaultValue(5)]
		[Category("Appearance")]
		public int LeftMargin
		{
			get { return leftMargin; }
			set
			{
				if (leftMargin != value)
				{
					leftMargin = value;
					CalculateDimensions(true);
					CalculateQuickFilterRectangles();
					VehicleList.Invalidate();
				}
			}
		}

		/// <summary>
		/// Gibt den oberen Texteinzug an.
		/// </summary>
		[Description("Oberer Rand der Legende zum Text")]
		[DefaultValue(10)]
		[Category("Appearance")]
		public int TopMargin
		{
			get { return topMargin; }
			set
			{
				if (topMargin != value)
				{
					topMargin = value;
					CalculateDimensions(true);
					VehicleList.InitializeControl(false);
					VehicleList.Invalidate();
				}
			}
		}

		/// <summary>
		/// Gibt die Anzahl der Spalten an. Initialierungswert = 1.
		/// </summary>
		/// 
		[Description("Definiert, wie viele Spalten für die Einträge ausgegeben werden")]
		[DefaultValue(1)]
		[Category("Appearance")]
		public int ColumnCount
		{
			get { return columnCount; }
			set
			{
				if (columnCount != value)
				{
					columnCount = value;
					CalculateDimensions(true);
					VehicleList.InitializeControl(false);
					VehicleList.Invalidate();
				}
			}
		}

		/// <summary>
		/// Gibt den Abstand zwischen den Spalten an, im Falle mehr als einer Spalte. Initialierungswert = 5.
		/// </summary>
		/// 
		[Description("Definiert den Abstand zwischen den Spalten wenn ColumnCount > 1 ist")]
		[DefaultValue(5)]
		[Category("Appearance")]
		public int ColumnMargin
		{
			get { return columnMargin; }
			set
			{
				if (columnMargin != value)
				{
					columnMargin = value;
					CalculateDimensions(true);
					VehicleList.InitializeControl(false);
					VehicleList.Invalidate();
				}
			}
		}


		/// <summary>
		/// Gibt den Abstand des Statusaktionsrechtecks zum Text an. Initialierungswert = 2.
		/// </summary>
		/// 
		[Description("Definiert den Abstand zwischen dem Rechteck des Eintrags und dem Eintrag")]
		[DefaultValue(2)]
		[Category("Appearance")]
		public int ItemPadding
		{
			get { return itemPadding; }
			set
			{
				if (itemPadding != value)
				{
					itemPadding = value;
					CalculateDimensions(true);
					VehicleList.InitializeControl(false);
					VehicleList.Invalidate();
				}
			}
		}

		/// <summary>
		/// Gibt die benutze Schriftart an.
		/// </summary>
		/// 
		[Description("Definiert die Schriftart der Textausgaben")]
		[Category("Appearance")]
		[DefaultValue(typeof(Font), "Tahoma, 8pt")]
		public Font Font
		{
			get { return font; }
			set
			{
				font = value;
				VehicleList.lblFilter.Font = value;
				CalculateDimensions(true);
				VehicleList.InitializeControl(false);
				VehicleList.Invalidate();
			}
		}

		/// <summary>
		/// Gibt das Image für die Schraffierung des Hintergrundes an.
		/// </summary>
		/// 
		[Description("Falls zugewiesen wird dieses Bild als Textur für den Hintergrund verwendet")]
		[DefaultValue(null)]
		[Category("Appearance")]
		public Image BackgroundTextureImage
		{
			get { return backgroundTextureImage; }
			set
			{
				backgroundTextureImage = value;
				VehicleList.Invalidate(VehicleList.Legend.Rectangle);
			}
		}

		/// <summary>
		/// Gibt das Image für den Hintergrund an.
		/// </summary>
		/// 
		[Description("Falls zugewiesen wird dieses Bild als Hintergrund verwendet. Besitzt eine höhere Priorität als BackgroundTextureImage.")]
		[DefaultValue(null)]
		[Category("Appearance")]
		public Image BackgroundImage
		{
			get { return backgroundImage; }
			set
			{
				backgroundImage = value;
				VehicleList.Invalidate(this.Rectangle);
			}
		}

		/// <summary>
		/// Bestimmt, ob die Legende sichtbar ist.
		/// </summary>
		/// 
		[Description("Bestimmt, ob die Legende der verwendeten Datensatz-Statuswerte angezeigt wird")]
		[DefaultValue(null)]
		[Category("Appearance")]
		public bool Visible
		{
			get { return visible; }
			set
			{
				if (visible != value)
				{
					visible = value;
					VehicleList.InitializeControl(true);
					VehicleList.Invalidate();
				}
			}
		}

		/// <summary>
		/// Gibt den Abstand, den es zwischen den einzelnen Zeilen gibt, an.
		/// </summary>
		/// 
		[Description("Spezifiziert den Abstand zwischen zwei Zeilen in der Legende")]
		[DefaultValue(5)]
		[Category("Appearance")]
		public int RowMargin
		{
			get { return rowMargin; }
			set
			{
				if (rowMargin != value)
				{
					rowMargin = value;
					CalculateDimensions(true);
					VehicleList.InitializeControl(false);
					VehicleList.Invalidate();
				}
			}
		}

		/// <summary>
		/// Gibt an, ob die Datensatz-Statuswerte in der Legende angezeigt werden.
		/// </summary>
		/// 
		[Description("Gibt an, ob in der Legende Statuswerte angezeigt werden")]
		[DefaultValue(true)]
		public bool ShowRecordStates
		{
			get { return showRecordStates; }
			set
			{
				if (showRecordStates != value)
				{
					showRecordStates = value;

					// Hiding the states leaves only the all-states entry selected, so no hidden
					// status keeps filtering.
					if (!value)
					{
						foreach (VehicleRecordState vrs in this.RecordStates)
						{
							if (vrs.IsStatusForAllItems)
							{
								vrs.IsSelected = true;
							}
							else
							{
								vrs.IsSelected = false;
							}
						}
					}

					CalculateDimensions(true);
				}
			}
		}

		/// <summary>
		/// Gibt an, ob nur die Datensatz-Statuswerte in der Legende angezeigt werden, die dataasource-seitig überhaupt angezeigt werden.
		/// </summary>
		/// 
		[Description("Gibt an, ob in der Legende nur die Statuswerte angezeigt werden, zu denen auch im DataTable-Objekt Zeilen gefunden werden")]
		[DefaultValue(false)]
		public bool ShowOnlyExistingRecordStates
		{
			get { return showOnlyExistingRecordStates; }
			set
			{
				if (showOnlyExistingRecordStates != value)
				{
					showOnlyExistingRecordStates = value;

					// When states without records become visible again, those are deselected. The
					// all-states entry is left unchanged.
					if (!value)
					{
						foreach (VehicleRecordState vrs in this.RecordStates)
						{
							if (!vrs.IsStatusForAllItems && vrs.AbsoluteRecordCount == 0)
							{
								vrs.IsSelected = false;
							}
						}
					}

					CalculateDimensions(true);
				}
			}
		}

		/// <summary>
		/// Gibt die Breite der Filter-Textbox an
		/// </summary>
		/// 
		[Description("Gibt die Breite der Filter-Textbox an")]
		[DefaultValue(0)]
		public int FilterTextBoxWidth
		{
			get { return filterTextBoxWidth; }
			set
			{
				// Zero means the filter box fills the available width; see SetFilterTextBoxWidth.
				this.filterTextBoxWidth = value;
				SetFilterTextBoxWidth();
			}
		}

		#endregion

		#region Constructor

		/// <summary>
		/// Order matters: VehicleList must be set before CalculateDimensions calls CreateGraphics
		/// on it. recordStates must exist before the loops in CalculateDimensions read it.
		/// </summary>
		internal VehicleLegend(AOVehicleList vehicleList)
		{
			VehicleList = vehicleList;
			this.Rectangle = new Rectangle(0, 0, 0, 0);

			// The collection receives this legend as its owner.
			recordStates = new VehicleRecordStateCollection(this);

			CalculateDimensions(true);
		}

		#endregion

		#region Methods

		/// <summary>
		/// Derives FontHeight, fontYMargin, MaxImageWidth/Height, maxEntryWidth, RowHeight, Width
		/// and Height. Passing false suppresses DimensionChanged.
		/// </summary>
		internal void CalculateDimensions(bool fireDimensionChanged)
		{
			FontHeight = font.GetHeight();
			fontYMargin = (int)(FontHeight / 5);

			// Resets the maxima before scanning, so removing or shrinking icons can lower them.
			MaxImageHeight = 0;
			MaxImageWidth = 0;

			// A Graphics object from the owning control is needed for MeasureString. The using
			// block disposes it.
			using (Graphics gr = VehicleList.CreateGraphics())
			{
				for (int i = 0; i < recordStates.Count; i++)
				{
					if (recordStates[i].Icon != null)
					{
						if (recordStates[i].Icon.Height > MaxImageHeight) { MaxImageHeight = recordStates[i].Icon.Height; }
						if (recordStates[i].Icon.Width > MaxImageWidth) { MaxImageWidth = recordStates[i].Icon.Width; }
					}
				}

				// The widest entry is measured over all states, including ones hidden by
				// ShowOnlyExistingRecordStates. Example: icon 16, padding 2, margin 5, text 40.3
				// gives 65.3, stored as 66.
				maxEntryWidth = 0;
				for (int i = 0; i < recordStates.Count; i++)
				{
					string sText = recordStates[i].ToString();
					SizeF sz = gr.MeasureString(sText, font);
					float totalWidth = MaxImageWidth + (itemPadding * 2) + columnMargin + sz.Width;
					if (totalWidth > maxEntryWidth)
					{
						maxEntryWidth = (int)totalWidth + 1;
					}
				}

				// Both sides add fontYMargin, so this is max(FontHeight, MaxImageHeight) +
				// fontYMargin. Example: font 13, icons 12, margin 2 gives 15.
				RowHeight = (FontHeight + fontYMargin > MaxImageHeight + fontYMargin) ? (int)(FontHeight + fontYMargin) : (int)(MaxImageHeight + fontYMargin);

				// Stays zero when states are hidden, which leaves only margins and the filter box
				// in the height.
				int totalEntries = 0;
				if (showRecordStates)
				{
					if (showOnlyExistingRecordStates)
					{
						for (int i = 0; i < recordStates.Count; i++)
						{
							if (recordStates[i].AbsoluteRecordCount > 0)
							{
								totalEntries++;
							}
						}
					}
					else
					{
						totalEntries = recordStates.Count;
					}
				}

				//Rows
				int rows = totalEntries / columnCount; //Performing regular floor division, decimals are thrown away
				// Rounds the row count up. Example: 7 entries in 3 columns give 2 rows plus 1, so
				// 3. columnCount must not be zero, or the division throws DivideByZeroException.
				if ((totalEntries % columnCount) > 0)
				{
					rows += 1;
				}
				// Example: 2 columns of 66, column margin 5, left margin 5 give 132 + 5 + 10 =
				// 147.
				Width = (columnCount * maxEntryWidth) + ((columnCount - 1) * columnMargin) + (2 * leftMargin);
				if (VehicleList.Alignment == VehicleListAlignment.Horizontal)
				{
					if (Width < minimalWidth)
					{
						Width = minimalWidth;
					}
				}
				this.Rectangle.Width = VehicleList.Width;

				if (VehicleList.Alignment == VehicleListAlignment.Vertical)
				{
					// Vertical layout has TopMargin above and below. Example: 3 rows of 15,
					// TopMargin 10, rowMargin 5 give 45 + 20 + 10 = 75. With zero rows the last
					// term subtracts one rowMargin.
					Height = (rows * RowHeight) + (2 * TopMargin) + ((rows - 1) * rowMargin);
				}
				else
				{
					// Horizontal layout starts below the command icons, so CommandIconMargin
					// replaces one of the two top margins.
					Height = (rows * RowHeight) + VehicleList.CommandIconMargin + TopMargin + ((rows - 1) * rowMargin);
				}

				// Reserves space for the filter text box whenever any user filter mode is active.
				if (VehicleList.UserFilterMode != UserFilterMode.None)
				{
					Height += VehicleList.txtFilter.Height + rowMargin;
				}

				this.Rectangle.Height = Height;

			}


			// The event is raised only when requested and when a handler is attached.
			if (fireDimensionChanged && DimensionChanged != null)
			{
				DimensionChanged(this, new EventArgs());
			}
		}

		/// <summary>
		/// Berechnet die Schnellfilterbereiche der einzelnen Statuswerte anhand der Legenden-Gesamtgröße.
		/// </summary>
		/// 
		internal void CalculateQuickFilterRectangles()
		{
			// A single column in vertical alignment stretches across the whole control minus both
			// left margins. Otherwise every cell uses maxEntryWidth.
			int width = (columnCount == 1 && VehicleList.Alignment == VehicleListAlignment.Vertical) ? VehicleList.Width - (this.leftMargin * 2) : maxEntryWidth;
			int currentX = this.Rectangle.X + leftMargin;

			// Y starts at a fixed offset: topMargin when vertical, CommandIconMargin when
			// horizontal.
			int currentY = 0;
			if (VehicleList.Alignment == VehicleListAlignment.Vertical)
			{
				currentY = topMargin;
			}
			else
			{
				currentY = VehicleList.CommandIconMargin;
			}

			int shownEntries = 0;
			for (int i = 0; i < recordStates.Count; i++)
			{
				if (showRecordStates)
				{
					// Entries without records get an empty rectangle and do not advance the
					// position, so the shown entries close up.
					if (showOnlyExistingRecordStates && recordStates[i].AbsoluteRecordCount == 0)
					{
						recordStates[i].Rectangle = new Rectangle(0, 0, 0, 0);
					}
					else
					{
						recordStates[i].Rectangle = new Rectangle(currentX, currentY, width, RowHeight);

						// Wraps to the next row after every columnCount-th shown entry. For example,
						// with 3 columns it wraps after the 3rd, 6th and 9th shown entry.
						shownEntries++;
						if (shownEntries % columnCount == 0)
						{
							currentX = this.Rectangle.X + leftMargin;
							currentY += (RowHeight + rowMargin);
						}
						else
						{
							currentX += width + columnMargin;
						}
					}
				}
				else
				{
					// With states hidden, every entry gets an empty rectangle.
					recordStates[i].Rectangle = new Rectangle(0, 0, 0, 0);
				}
			}
		}

		/// <summary>
		/// Setzt die Breite der Filter-Textbox anhand der verfügbaren Breite.
		/// </summary>
		/// 
		internal void SetFilterTextBoxWidth()
		{
			// Available width is the control width minus the box's left edge, ItemPadding, the
			// legend scrollbar if visible, and 5. Example: 300 − 20 − 2 − 17 − 5 = 256.
			int width = VehicleList.Width - VehicleList.txtFilter.Left - ItemPadding - (VehicleList.vsbLegend.Visible ? VehicleList.vsbLegend.Width : 0) - 5;
			if (filterTextBoxWidth == 0)
			{
				VehicleList.txtFilter.Width = width;
			}
			else
			{
				// A requested width is capped at the available width. Example: 200 stays 200, but
				// 400 becomes 256.
				VehicleList.txtFilter.Width = Math.Min(filterTextBoxWidth, width);
			}
		}

		public void Refresh()
		{
			// Repaints only the legend area without recomputing layout.
			VehicleList.Invalidate(this.Rectangle);
		}

		#endregion


		#region ICultureChange Members

		/// <summary>
		/// Relabels the all-states entry with the caption for the current culture. The list is
		/// repainted only if such an entry was found.
		/// </summary>
		public void UpdateCultureSpecificValues()
		{
			bool invalidate = false;
			foreach (VehicleRecordState vrState in recordStates)
			{
				if (vrState.IsStatusForAllItems)
				{
					vrState.Text = Globals.ResourceHandler.GetString("caption_AllStates");
					invalidate = true;
				}
			}
			if (invalidate) VehicleList.Invalidate();
		}

		#endregion
	}
}
