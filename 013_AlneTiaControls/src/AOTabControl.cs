using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Data;
using AlneTia.Controls.Resources;
using AlneTia.Utils.Collections;

namespace AlneTia.Controls
{
	/// <summary>
	/// AOTabControl Klasse.
	/// </summary>
	[Designer(typeof(AOTabControlDesigner))]
	public class AOTabControl : Control, AlneTia.Common.IAOControl
	{
		#region Members

		/// <summary>
		/// Either -1, meaning no selection, or an index into tabPages; OnRemovedPage and
		/// OnClearedPages keep it in range.
		/// </summary>
		private int selectedIndex = -1;
		private bool consistentTabSizes = true;
		private bool spreadTabsWidthwise = false;
		private bool drawShadow = true;
		private Color inactiveTabBackColor = Color.Silver;
		private Color inactiveTabForeColor = Color.Gray;
		private Color inactiveTabBorderColor = Color.DarkGray;
		private Color nonSelectableTabBackColor = Color.DarkGray;
		private Color nonSelectableTabForeColor = Color.Gray;
		private Color nonSelectableTabBorderColor = Color.DarkGray;
		private AOTabPageCollection tabPages;
		private Font boldFont;
		private int textMargin = 15;
		/// <summary>
		/// Rebuilt by CalculateTabs, one entry per page including hidden ones.
		/// </summary>
		private Rectangle[] tabRectangles;
		private SizeF[] textSizes;
		private int shadowSize = Images.ShadowRight.Width;
		/// <summary>
		/// Index of the tab under the mouse, or -1. It is never the selected tab when set by
		/// OnMouseMove.
		/// </summary>
		private int highlightedIndex = -1;

		#endregion
		#region Constructors

		/// <summary>
		///  Initializes a new instance of the <see cref="Controls.AOTabControl"/> class. 
		/// </summary>
		public AOTabControl()
		{
			SetStyle(ControlStyles.ResizeRedraw, true);
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
			// Must be set before the transparent BackColor below; WinForms rejects transparent
			// back colors on controls without this style.
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);

			tabPages = new AOTabPageCollection(this);

			base.BackColor = Color.Transparent;
			ForeColor = Globals.DefaultForeColor;
			// Setting Font here also builds boldFont, which CalculateTabs needs before the first
			// layout.
			Font = Globals.DefaultFont;
			Size = new Size(300, 200);

			tabPages.Cleared += new CollectionClear(OnClearedPages);
			tabPages.Inserted += new CollectionChange(OnInsertedPage);
			tabPages.Removed += new CollectionChange(OnRemovedPage);
		}

		#endregion
		#region Public Properties

		/// <summary>Gets the AOTabPage objects the AOTabControl contains.</summary>
		/// <returns>A <see cref="Controls.AOTabPageCollection"/> containing a list of <see cref="Controls.AOTabPage"/> objects.</returns>
		[Description("Auflistung für die einzelnen Seiten")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public virtual AOTabPageCollection TabPages
		{
			get
			{
				return tabPages;
			}
		}

		/// <summary>Gets a value specifying the number of tab pages in the AOTabControl.</summary>
		/// <returns>A value for the count of tab pages in the Tab.</returns>
		[Description("Gibt die Anzahl der aktuellen Seiten zurück")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]		[Browsable(false)]
		public int TabCount
		{
			get
			{
				return tabPages.Count;
			}
		}

		/// <summary>Gets or sets the index of the currently selected tab page.</summary>
		/// <returns>Maintains the index, default is -1.</returns>
		[Description("Gibt an, welche Seite aktuell angezeigt wird")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[DefaultValue(-1)]
		public int SelectedIndex
		{
			get
			{
				return this.selectedIndex;
			}
			set
			{
				// -1 is rejected here; clearing the selection goes through SelectedTab = null or
				// Value = -1.
				if ((value < 0) || (value >= tabPages.Count))
					throw new ArgumentOutOfRangeException("SelectedIndex", value, Globals.ResourceHandler.GetString("exception_SelectedIndex_TabControl"));
				
				ActivateTab(value);
			}
		}

		/// <summary>Gets or sets the currently selected tab page.</summary>
		/// <returns>Maintains the currently selected tab page. If the tab does not exist in the AOTabControl, an <see cref="System.ArgumentException"/> is thrown when setting this property. If there are no tab pages in the control, this property will return null.</returns>
		[Description("Gibt an, welche Seite aktuell angezeigt wird")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[DefaultValue(null)]
		public AOTabPage SelectedTab
		{
			get
			{
				// If the index is valid, return the tab
				if (selectedIndex > -1)
					return tabPages[selectedIndex];

				// Otherwise there is no selected tab
				return null;
			}
			set
			{
				if (value != null)
				{
					bool found = false;

					// Ensure the tab exists in the collection, otherwise
					// throw an ArgumentException
					for (int i = 0; i < tabPages.Count; i++)
					{
						if (tabPages[i] == value)
						{
							found = true;
							// Goes through SelectedIndex, so a hidden or non-selectable page is
							// found but not selected, and no exception is thrown.
							SelectedIndex = i;
							break;
						}
					}

					// We have not thrown out of the method, so tab not found
					if (!found)
						throw new ArgumentException("The tab page '" + value.Name + "' was not found in the " + this.GetType().Name);
				}
				else
				{
					// Passing null is like passing -1 to SelectedIndex
					for (int i = 0; i < tabPages.Count; i++)
						tabPages[i].BaseVisible = false;
					selectedIndex = -1;
					Invalidate();
				}
			}
		}

		/// <summary>Gets the height of the tab (dependent on the content).</summary>
		/// <returns>Maintains the height of the tab.</returns>
		[Category("Appearance")]
		[Description("Gibt die Höhe der Tab-Reiter zurück")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public int TabHeight
		{
			get
			{
				// Fixed height of the tab strip in pixels; page placement, hit-testing and
				// painting all use it.
				return 29;
			}
		}
		
		/// <summary>Gets or sets a value indicating wether all tabs whohave the same size.</summary>
		/// <returns>Specifies wether all tabs have the same size or if each tab vary in width depending on the length of the text. Default is <b>True</b>.</returns>
		[Category("Appearance")]
		[Description("Definiert, ob alle Tab-Reiter in einer gleichen Größe (entsprechend dem Tab mit dem breitesten Titel) ausgegeben werden")]
		[DefaultValue(true)]
		public bool ConsistentTabSizes
		{
			get 
			{ 
				return consistentTabSizes;
			}
			set 
			{
				if (consistentTabSizes != value)
				{
					consistentTabSizes = value;
					CalculateTabs();
					Invalidate();
				}
			}
		}

		/// <summary>Gets or sets a value indicating wether all tabs should be of even width.</summary>
		/// <returns>Specifies wether all tabs should be of even width. If set to TRUE, the tabs might be wider than the width of the text Default is FALSE. </returns>
		[Category("Appearance")]
		[Description("Gibt an, ob die Tab-Reiter wenn möglich über die gesamte Breite verteilt werden sollen")]
		[DefaultValue(false)]
		public bool SpreadTabsWidthwise
		{
			get 
			{ 
				return spreadTabsWidthwise;
			}
			set 
			{
				if (spreadTabsWidthwise != value)
				{
					spreadTabsWidthwise = value;
					CalculateTabs();
					Invalidate();
				}
			}
		}

		/// <summary>Gets or sets wether the shadow should be drawn on the right and bottom edge.</summary>
		/// <returns>TRUE if shadow should be drawn.</returns>
		[Description("Gibt an, ob ein Schatten rechts und unten gezeichnet wird.")]
		[DefaultValue(true)]
		[Category("Appearance")]
		public bool DrawShadow
		{
			get 
			{ 
				return drawShadow;
			}
			set 
			{
				if (drawShadow != value)
				{
					drawShadow = value;
					// The width is reloaded from the image; ArrangeTabPages then resizes the pages
					// to include or free the shadow strip.
					shadowSize = Images.ShadowRight.Width;
					ArrangeTabPages();
					Invalidate();
				}
			}
		}

		/// <summary>Maintains the font of the text.<summary>
		/// <seealso cref="System.ComponentModel.AmbientValueAttribute"/>
		/// <seealso cref="System.ComponentModel.DefaultValueAttribute"/> 
		/// <seealso cref="System.Windows.Forms.Control.DefaultFont"/> 
		[Description("Verwaltet die Schriftart des Textes")]
        [Category("Appearance")]
        [DefaultValue(typeof(Font), "Tahoma, 8pt")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public override Font Font
		{
			get 
			{ 
				return base.Font; 
			}
			set 
			{ 
				base.Font = value;

				// A bold font based on the specified font
				boldFont = new Font(value.FontFamily, value.Size, value.Style | FontStyle.Bold);
			}
		}

		/// <summary>Maintains the backcolor of the control.<summary>
		/// <seealso cref="System.ComponentModel.AmbientValueAttribute"/>
		/// <seealso cref="System.ComponentModel.DefaultValueAttribute"/> 
		/// <seealso cref="System.Windows.Forms.Control.DefaultBackColor"/>
		[Description("Gibt die Hintergrundfarbe an")]
		[Category("Appearance")]
		[DefaultValue(typeof(Color), "Transparent")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public override Color BackColor
		{
			get 
			{ 
				return base.BackColor; 
			}
			set 
			{
				if (base.BackColor != value)
				{
					base.BackColor = value;
					Invalidate();
				}
			}
		}

		/// <summary>Maintains the forecolor of the control.<summary>
		/// <seealso cref="System.ComponentModel.AmbientValueAttribute"/>
		/// <seealso cref="System.ComponentModel.DefaultValueAttribute"/> 
		/// <seealso cref="System.Windows.Forms.Control.DefaultForeColor"/> 
		[Description("Gibt die Farbe der Textausgaben an")]
		[Category("Appearance")]
		[DefaultValue(typeof(Color), "Black")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]		
		public override Color ForeColor
		{
			get 
			{ 
				return base.ForeColor; 
			}
			set 
			{ 
				base.ForeColor = value;
			}
		}

		/// <summary>Gets or sets the background color of the inactive tabs.</summary>
		/// <returns>The Color of the inactive tabs.</returns>
		[Category("Appearance")]
		[Description("Definiert die Hintergrundfarbe der inaktiven Tabs")]
		[DefaultValue(typeof(Color), "Silver")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Color InactiveTabBackColor
		{
			get 
			{ 
				return inactiveTabBackColor;
			}
			set 
			{
				inactiveTabBackColor = value;
				Invalidate();
			}
		}

		/// <summary>Gets or sets the foreground color of the inactive tabs.</summary>
		/// <returns>The color of the inactive tabs.</returns>
		[Category("Appearance")]
		[Description("Definiert die Vordergrundfarbe der inaktiven Tabs")]
		[DefaultValue(typeof(Color), "Gray")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Color InactiveTabForeColor
		{
			get 
			{ 
				return inactiveTabForeColor;
			}
			set 
			{
				inactiveTabForeColor = value;
				Invalidate();
			}
		}

		/// <summary>Gets or sets the border color of the inactive tabs.</summary>
		/// <returns>The color of the inactive tabs.</returns>
		[Category("Appearance")]
		[Description("Definiert die Rahmenfarbe der inaktiven Tabs")]
		[DefaultValue(typeof(Color), "DarkGray")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Color InactiveTabBorderColor
		{
			get 
			{ 
				return inactiveTabBorderColor;
			}
			set 
			{
				inactiveTabBorderColor = value;
				Invalidate();
			}
		}

		/// <summary>Gets or sets the background color of the nonselectable tabs.</summary>
		/// <returns>The Color of the nonselectable tabs.</returns>
		[Description("Definiert die Hintergrundfarbe der nicht selektierbaren (Selectable = false) Tabs")]
		[Category("Appearance")]
		[DefaultValue(typeof(Color), "DarkGray")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Color NonSelectableTabBackColor
		{
			get 
			{ 
				return nonSelectableTabBackColor;
			}
			set 
			{
				nonSelectableTabBackColor = value;
				Invalidate();
			}
		}

		/// <summary>Gets or sets the foreground color of the nonselectable tabs.</summary>
		/// <returns>The color of the nonselectable tabs.</returns>
		[Description("Definiert die Vordergrundfarbe der nicht selektierbaren (Selectable = false) Tabs")]
		[Category("Appearance")]
		[DefaultValue(typeof(Color), "Gray")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Color NonSelectableTabForeColor
		{
			get 
			{ 
				return nonSelectableTabForeColor;
			}
			set 
			{
				nonSelectableTabForeColor = value;
				Invalidate();
			}
		}

		/// <summary>Gets or sets the border color of the nonselectable tabs.</summary>
		/// <returns>The color of the nonselectable tabs.</returns>
		[Description("Definiert die Rahmenfarbe der nicht selektierbaren (Selectable = false) Tabs")]
		[Category("Appearance")]
		[DefaultValue(typeof(Color), "DarkGray")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Color NonSelectableTabBorderColorColor
		{
			get 
			{ 
				return nonSelectableTabBorderColor;
			}
			set 
			{
				nonSelectableTabBorderColor = value;
				Invalidate();
			}
		}

		/// <summary>Maintains the backgroundimage of the control.<summary>
		/// <seealso cref="System.ComponentModel.AmbientValueAttribute"/>
		/// <seealso cref="System.ComponentModel.DefaultValueAttribute"/> 
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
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
		
		/// <summary>Maintains the backgroundimagelayout of the control.<summary>
		/// <seealso cref="System.ComponentModel.AmbientValueAttribute"/> 
		/// <seealso cref="System.ComponentModel.DefaultValueAttribute"/> 
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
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

		/// <summary>Maintains the text value of the control.<summary>
		/// <seealso cref="System.ComponentModel.AmbientValueAttribute"/>
		/// <seealso cref="System.ComponentModel.DefaultValueAttribute"/>
		/// <seealso cref="System.Windows.Forms.Control.DefaultText"/> 
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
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

		/// <summary>Maintains the padding of the control.<summary>
		/// <seealso cref="System.ComponentModel.AmbientValueAttribute"/>
		/// <seealso cref="System.ComponentModel.DefaultValueAttribute"/>
		/// <seealso cref="System.Windows.Forms.Control.DefaultPadding"/> 
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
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

		/// <summary>Gets or sets the margin of the tab page titles.</summary>
		/// <returns>The margin of the tab page titles.</returns>
		[Description("Definiert den Rand zwischen dem Tab-Reiter-Rand und dem Text des Reiters")]
		[DefaultValue(15)]
		[Category("Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public int TextMargin
		{
			get 
			{
				return textMargin;
			}
			set 
			{
				if (textMargin != value)
				{
					textMargin = value;
					CalculateTabs();
					Invalidate();
				}
			}
		}

		#endregion
		#region Event Handling

		/// <summary>Represents the method that handles the SelectedIndexChanged event.</summary>
		public delegate void SelectedIndexChangedHandler(object sender, SelectedIndexChangedEventArgs e);

		/// <summary>Represents the method that handles the SelectedIndexChanging event.</summary>
		public delegate void SelectedIndexChangingHandler(object sender, SelectedIndexChangingEventArgs e);

		/// <summary>Represents the method that handles the SelectedTabChanged event.</summary>
		public delegate void SelectedTabChangedHandler(object sender, SelectedTabChangedEventArgs e);

		/// <summary>Represents the method that handles the SelectedTabChanging event.</summary>
		public delegate void SelectedTabChangingHandler(object sender, SelectedTabChangingEventArgs e);

		/// <summary>The SelectedIndexChanged event is raised when the SelectedIndex value has changed.</summary>
		public event SelectedIndexChangedHandler SelectedIndexChanged;

		/// <summary>Provides data for the SelectedIndexChanged event.</summary>
		public class SelectedIndexChangedEventArgs : EventArgs
		{
			/// <summary>The new selected Index of the Tab.</summary>
			public readonly int NewIndex;

			internal SelectedIndexChangedEventArgs(int newIndex)
			{
				NewIndex = newIndex;
			}
		}

		/// <summary>The SelectedIndexChanging event is raised when the SelectedIndex value is changing.</summary>
		public event SelectedIndexChangingHandler SelectedIndexChanging;

		/// <summary>Provides data for the SelectedIndexChanging event.</summary>
		public class SelectedIndexChangingEventArgs : EventArgs
		{
			/// <summary>Current selected Index of the Tab.</summary>
			public readonly int CurrentIndex;

			/// <summary>The new selected Index of the Tab.</summary>
			public readonly int NewIndex;

			/// <summary>Maintains possibility to cancel the changing of SelectedIndex during the SelectedIndexChanging event, the value is <b>FALSE</b> is default and will be set <b>TRUE</b> by cancel.</summary>
			public bool Cancel = false;

			internal SelectedIndexChangingEventArgs(int currentIndex, int newIndex)
			{
				CurrentIndex = currentIndex;
				NewIndex = newIndex;
			}
		}

		/// <summary>The SelectedTabChanged event is raised when the SelectedTab value has changed.</summary>
		public event SelectedTabChangedHandler SelectedTabChanged;

		/// <summary>Provides data for the SelectedTabChanged event.</summary>
		public class SelectedTabChangedEventArgs : System.EventArgs
		{
			/// <summary>The new selected Tab of the AOTabControl.</summary>
			public readonly AOTabPage NewTab;

			internal SelectedTabChangedEventArgs(AOTabPage newTab)
			{
				NewTab = newTab;
			}
		}

		/// <summary>The SelectedTabChanging event is raised when the SelectedTab value is changing.</summary>
		public event SelectedTabChangingHandler SelectedTabChanging;

		/// <summary>Provides data for the SelectedTabChanging event.</summary>
		public class SelectedTabChangingEventArgs : System.EventArgs
		{
			/// <summary>Current selected Tab of the AOTabControl.</summary>
			public readonly AOTabPage CurrentTab;

			/// <summary>The new selected Tab of the AOTabControl.</summary>
			public readonly AOTabPage NewTab;

			/// <summary>Maintains possibility to cancel the changing of SelectedTab during the SelectedTabChanging event, the value is <b>FALSE</b> is default and will be set <b>TRUE</b> by cancel.</summary>
			public bool Cancel = false;

			internal SelectedTabChangingEventArgs(AOTabPage currentTab, AOTabPage newTab)
			{
				CurrentTab = currentTab;
				NewTab = newTab;
			}
		}
	
		#endregion
		#region Methods

		private void ActivateTab(int index)
		{
			if (selectedIndex != index)
			{
				// Hidden or non-selectable targets are ignored without an exception, so the
				// SelectedIndex and SelectedTab setters can silently leave the selection
				// unchanged.
				if (tabPages[index].Visible && tabPages[index].Selectable)
				{
					if (SelectedIndexChanging != null)
					{
						// Both Changing events see the old selection because selectedIndex is not
						// yet updated. A cancel from SelectedIndexChanging returns before
						// SelectedTabChanging is raised.
						SelectedIndexChangingEventArgs e = new SelectedIndexChangingEventArgs(SelectedIndex, index);
						e.Cancel = false;
						SelectedIndexChanging(this, e);
						if (e.Cancel == true)
							return;
					}
					
					if (SelectedTabChanging != null)
					{
						SelectedTabChangingEventArgs e = new SelectedTabChangingEventArgs(SelectedTab, tabPages[index]);
						e.Cancel = false;
						SelectedTabChanging(this, e);
						if (e.Cancel == true)
							return;
					}

					// Every page is hidden first so that at most one page shows.
					for (int i = 0; i < tabPages.Count; i++)
						tabPages[i].BaseVisible = false;

					// The Changing handlers above may have hidden the target page; then the
					// control ends with no selection, and the Changed events still fire with -1
					// and null.
					if (tabPages[index].Visible == true)
					{
						tabPages[index].BaseVisible = true;
						selectedIndex = index;
					}
					else
					{
						selectedIndex = -1;
					}

					if (consistentTabSizes == false)
						CalculateTabs();
					Invalidate();

					// Changed events are raised only after selectedIndex is stored, so handlers
					// read the new selection.
					if (SelectedIndexChanged != null)
						SelectedIndexChanged(this, new SelectedIndexChangedEventArgs(SelectedIndex));

					if (SelectedTabChanged != null)
						SelectedTabChanged(this, new SelectedTabChangedEventArgs(SelectedTab));
				}
			}
		}

		private List<AOTabPage> GetVisibleTabPages()
		{
			List<AOTabPage> result = new List<AOTabPage>();
			for (int i = 0; i < tabPages.Count; i++)
				if (tabPages[i].Visible == true)
					result.Add(tabPages[i]);
			return result;
		}

		internal void CalculateTabs()
		{
			using (Graphics g = CreateGraphics())
			{
				textSizes = new SizeF[tabPages.Count];
				tabRectangles = new Rectangle[tabPages.Count];

				int tabWidth = 0;
				int tabsWidth = 0;
				StringFormat sf = StringFormat.GenericDefault;
				for (int i = 0; i < tabPages.Count; i++)
				{
					Font font;
					// Uniform tabs are always measured in bold, so the widest title fits once
					// selected. In variable mode only the selected tab is measured in bold, which
					// is why ActivateTab recalculates when consistentTabSizes is false.
					if ((consistentTabSizes == true) || (i == selectedIndex))
						font = boldFont;
					else
						font = this.Font;

					string s = null;
					// A tab with empty text keeps a zero SizeF, so its width is just 2 *
					// textMargin.
					if (tabPages[i].Text != "")
					{
						s = tabPages[i].Text;
					}

					if (s != null)
					{
						textSizes[i] = g.MeasureString(s, font, -1, sf);
						// The widest title sets the uniform width. For example, a 60.7 px title
						// with margin 15 gives (int)60.7 + 30 = 90.
						if (textSizes[i].Width + textMargin * 2 > tabWidth)
							tabWidth = (int)textSizes[i].Width + textMargin * 2;
					}
				}

				// offset is how much taller the focus image is than the tab background. Half of it
				// is left free on each side so the focus frame, which is widened by offset, stays
				// inside the control.
				int offset = Images_AOTabControl.FocusMiddle.Height - Images_AOTabControl.Background.Height;
				int xPos = ClientRectangle.X + offset / 2;
				if (consistentTabSizes == true)
				{
					for (int i = 0; i < tabPages.Count; i++)
					{
						if (tabPages[i].Visible == true)
						{
							tabRectangles[i] = new Rectangle(xPos, 0, tabWidth, TabHeight);
							tabsWidth += tabWidth;
							xPos += tabWidth;
						}
						else
						{
							// Hidden tabs keep a zero-width rectangle at the current position, so
							// tabRectangles stays index-aligned with tabPages and Contains never
							// hits them.
							tabRectangles[i] = new Rectangle(xPos, 0, 0, TabHeight);
						}
					}
				}
				else
				{
					for (int i = 0; i < tabPages.Count; i++)
					{
						if (tabPages[i].Visible == true)
						{
							// Not each tab has the same width
							int width = (int)textSizes[i].Width + textMargin * 2;
							tabRectangles[i] = new Rectangle(xPos, 0, width, TabHeight);
							tabsWidth += width;
							xPos += width;
						}
						else
						{
							tabRectangles[i] = new Rectangle(xPos, 0, 0, TabHeight);
						}
					}
				}

				int visibleTabPageCount = 0;
				for (int i = 0; i < tabPages.Count; i++)
					if (tabPages[i].Visible == true)
						visibleTabPageCount++;
				// Usable row width matches the page width in ArrangeTabPages: the control width
				// minus both offset halves and the shadow when it is drawn.
				int tabPageWidth = Width - offset - (this.drawShadow ? shadowSize : 0);
				if ((spreadTabsWidthwise == true) && (visibleTabPageCount > 0))
				{
					xPos = offset / 2;
					// Tabs are only ever widened to fill the row, never shrunk. If they already
					// exceed tabPageWidth, the positions from the loops above stay.
					if (tabsWidth < tabPageWidth)
					{
						int totalVisibleTabsWidth = 0;
						for (int i = 0; i < tabPages.Count; i++)
							if (tabPages[i].Visible == true)
								totalVisibleTabsWidth += tabRectangles[i].Width;

						int distanceWidth = tabPageWidth - totalVisibleTabsWidth;
						// Integer division leaves a remainder, which goes to the last visible tab
						// below. For example, 400 - 310 = 90 over 3 tabs gives 30 each; with 91
						// the last tab gets one more pixel.
						int deltaWidth = distanceWidth / visibleTabPageCount;

						int visibleTabsWidth = 0;
						int lastVisibleIndex = -1;
						for (int i = 0; i < tabPages.Count; i++)
						{
							if (tabPages[i].Visible == true)
							{
								tabRectangles[i].X = xPos;
								tabRectangles[i].Width += deltaWidth;
								visibleTabsWidth += tabRectangles[i].Width;
								xPos += tabRectangles[i].Width;
								lastVisibleIndex = i;
							}
						}

						if ((lastVisibleIndex > -1) && (visibleTabsWidth < tabPageWidth))
							tabRectangles[lastVisibleIndex].Width += tabPageWidth - visibleTabsWidth;
					}
				}
			}
		}

		internal void ArrangeTabPages()
		{
			int offset = Images_AOTabControl.FocusMiddle.Height - Images_AOTabControl.Background.Height;
			for (int i = 0; i < tabPages.Count; i++)
			{
				// Pages sit below the tab strip, inset by offset/2. For example, with a 300x200
				// client, offset 4, shadow 5 and TabHeight 29, the page is at (2,31) and 291x164.
				tabPages[i].Location = new Point(offset / 2, offset / 2 + TabHeight);
				tabPages[i].Size = new Size(ClientRectangle.Width - (this.drawShadow ? shadowSize : 0) - offset, ClientRectangle.Height - TabHeight - offset / 2 - (this.drawShadow ? shadowSize : 0));
				tabPages[i].Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			}
		}

		#endregion
		#region Event Listeners

		/// <summary>Listens to the collection's OnClearedPages event and adjusts the tab pages of the control.</summary>
		protected virtual void OnClearedPages()
		{
			Controls.Clear();
			selectedIndex = -1;
			highlightedIndex = -1;
		}

		/// <summary>Listens to the collection's OnInsertedPage event and adjusts the tab pages of the control.</summary>
		protected virtual void OnInsertedPage(int index, Object value)
		{
			AOTabPage page = (AOTabPage) value;
			
			// Provisional placement without the offset inset; it subtracts shadowSize whether or
			// not DrawShadow is on.
			page.Location = new Point(0, ClientRectangle.X + TabHeight);
			page.Size = new Size(ClientRectangle.Width - shadowSize, ClientRectangle.Height - TabHeight - shadowSize);
			page.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

			// The collection already contains the page when Inserted fires, so the rectangle
			// arrays are sized to include it. Inserting never selects the page.
			CalculateTabs();
			Controls.Add(page);
		}

		/// <summary>Listens to the collection's OnRemovedPage event and adjusts the tab pages of the control.</summary>
		protected virtual void OnRemovedPage(int index, Object value)
		{
			for (int i = 0; i < Controls.Count; i++)
			{
				if (Controls[i] == (Control)value)
				{
					Controls.RemoveAt(i);
					break;
				}
			}

			// Indices shift after removal, so a stored hover index could point at the wrong tab.
			highlightedIndex = -1;
			// Keeps selectedIndex on the same page: removing an earlier page shifts it down by
			// one. Removing the selected page leaves no selection and raises no event.
			if (selectedIndex == index)
				selectedIndex = -1;
			else if (selectedIndex > index)
				selectedIndex--;
			CalculateTabs();
			Invalidate();
		}

		#endregion
		#region Event Handler

		/// <summary>Called when a User is clicking somewhere onto the control.</summary>
		internal void HandleMouseDown(int x, int y)
		{
			// Need to take the focus
			Focus();

			// Is there a tab page at these coordinates? Can we select it
			for (int i = 0; i < tabPages.Count; i++)
			{
				if ((tabPages[i].Visible == true) && (tabRectangles[i].Contains(x, y)))
				{
					ActivateTab(i);
					break;
				}
			}
		}

		/// <summary>Invoke onPaint to paint in the controlarea.</summary>
		/// <param name="e">The paint event data.</param>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			Graphics g = e.Graphics;
			
			Region oldClip = g.Clip;

			Brush inactiveTabBackBrush = new SolidBrush(inactiveTabBackColor);
			Brush inactiveTabForeBrush = new SolidBrush(inactiveTabForeColor);
			Pen inactiveTabBorderPen = new Pen(inactiveTabBorderColor);

			Brush nonSelectableTabBackBrush = new SolidBrush(nonSelectableTabBackColor);
			Brush nonSelectableTabForeBrush = new SolidBrush(nonSelectableTabForeColor);
			Pen nonSelectableTabBorderPen = new Pen(nonSelectableTabBorderColor);

			Rectangle tabRectangle = new Rectangle(0, 0, ClientRectangle.Width - (this.drawShadow ? shadowSize : 0), ClientRectangle.Height - (this.drawShadow ? shadowSize : 0));
			Rectangle rectBgMiddle = new Rectangle(0, 0, 1, Images_AOTabControl.Background.Height);
			Rectangle rectSelectionMiddle = new Rectangle(0, 0, 1, Images_AOTabControl.SelectionMiddle.Height);
			int offset = Images_AOTabControl.FocusMiddle.Height - Images_AOTabControl.Background.Height;

			for (int i = 0; i < tabPages.Count; i++)
			{
				if (tabPages[i].Visible == true)
				{
					Brush foreBrush;
					bool disposeForeBrush = false;
					if (tabPages[i].Selectable == true)
					{
						// Do we need to switch to the color of the page forecolor
						if (i == selectedIndex)
						{
							foreBrush = new SolidBrush(tabPages[i].ForeColor);
							disposeForeBrush = true;
						}
						else
							foreBrush = inactiveTabForeBrush;
					}
					else
						foreBrush = nonSelectableTabForeBrush;

					// Clipping to the area left of and above the shadow keeps widened tabs from
					// painting into the shadow strip. The clip is restored before the shadow is
					// drawn.
					g.Clip = new Region(tabRectangle);
					// The tab body starts offset/2 below the top, leaving room for the taller
					// focus image drawn later.
					Rectangle tabRectLine = new Rectangle(tabRectangles[i].X, tabRectangles[i].Y + offset / 2, tabRectangles[i].Width, tabRectangles[i].Height - offset / 2);
					if (selectedIndex == i)
					{
						g.DrawImage(Images_AOTabControl.SelectionLeft, new Rectangle(tabRectLine.X - 1, tabRectLine.Y, Images_AOTabControl.SelectionLeft.Width, tabRectLine.Height), new Rectangle(0, 0, Images_AOTabControl.SelectionLeft.Width, Images_AOTabControl.SelectionLeft.Height), GraphicsUnit.Pixel);
						// The middle slice stretches a one-pixel column and starts one pixel
						// inside the left cap, which itself is drawn one pixel left, so no gap
						// appears between the pieces.
						g.DrawImage(Images_AOTabControl.SelectionMiddle, new Rectangle(tabRectLine.X + Images_AOTabControl.SelectionLeft.Width - 1, tabRectLine.Y, tabRectLine.Width - Images_AOTabControl.SelectionLeft.Width - Images_AOTabControl.SelectionRight.Width + 1, tabRectLine.Height), rectSelectionMiddle, GraphicsUnit.Pixel);
						g.DrawImage(Images_AOTabControl.SelectionRight, new Rectangle(tabRectLine.X + tabRectLine.Width - Images_AOTabControl.SelectionRight.Width, tabRectLine.Y, Images_AOTabControl.SelectionRight.Width, tabRectLine.Height), new Rectangle(0, 0, Images_AOTabControl.SelectionRight.Width, Images_AOTabControl.SelectionRight.Height), GraphicsUnit.Pixel);
					}
					else
						g.DrawImage(Images_AOTabControl.Background, tabRectLine, rectBgMiddle, GraphicsUnit.Pixel);

					// GenericDefault returns a new instance, so setting HotkeyPrefix affects only
					// this one. Show underlines the mnemonic after '&'.
					StringFormat sf = StringFormat.GenericDefault;
					sf.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;
					// Text is drawn in the regular font but widths were measured in bold, so the
					// centred text always fits.
					SizeF textSize = g.MeasureString(tabPages[i].Text, this.Font, 0, sf);
					float xPos = tabRectLine.X + (tabRectLine.Width - textSize.Width) / 2;
					float yPos = tabRectLine.Y + (tabRectLine.Height - textSize.Height) / 2;
					g.DrawString(tabPages[i].Text, this.Font, foreBrush, xPos, yPos, sf);

					if (disposeForeBrush == true)
						foreBrush.Dispose();
				}
			}

			int lastVisibleIndex = -1;
			// The last visible tab gets no trailing separator; hidden tabs are skipped when
			// finding it.
			for (int i = tabPages.Count - 1; i >= 0; i--)
			{
				if (tabPages[i].Visible == true)
				{
					lastVisibleIndex = i;
					break;
				}
			}
			for (int i = 0; i < tabPages.Count; i++)
			{
				if ((tabPages[i].Visible == true) && (i != lastVisibleIndex))
					g.DrawImage(Images_AOTabControl.Separator, tabRectangles[i].Right, tabRectangles[i].Y + offset / 2);
			}

			if (selectedIndex > -1)
			{
				using (Brush backBrush = new SolidBrush(tabPages[selectedIndex].BackColor))
				{
					// A strip of the selected page's back colour, offset high, joins the selected
					// tab to its page below the strip.
					g.FillRectangle(backBrush, offset / 2, TabHeight, Width - offset - (this.drawShadow ? shadowSize : 0), offset);
				}
			}

			if ((Focused == true) && (selectedIndex > -1))
			{
				Rectangle focusRect = new Rectangle(tabRectangles[selectedIndex].X - offset / 2, tabRectangles[selectedIndex].Y, tabRectangles[selectedIndex].Width + offset, tabRectangles[selectedIndex].Height);
				g.DrawImage(Images_AOTabControl.FocusLeft, focusRect.X, focusRect.Y);
				g.DrawImage(Images_AOTabControl.FocusMiddle, new Rectangle(focusRect.X + Images_AOTabControl.FocusLeft.Width, focusRect.Y, focusRect.Width - Images_AOTabControl.FocusLeft.Width - Images_AOTabControl.FocusRight.Width, Images_AOTabControl.FocusMiddle.Height), new Rectangle(0, 0, 1, Images_AOTabControl.FocusMiddle.Height), GraphicsUnit.Pixel);
				g.DrawImage(Images_AOTabControl.FocusRight, focusRect.Right - Images_AOTabControl.FocusRight.Width, focusRect.Y);
			}
			// This reduces to: not focused, or the hovered tab is not the selected one. Otherwise
			// the focus frame already marks that tab.
			if ((highlightedIndex > -1) && ((Focused == false) || (Focused == true) && (selectedIndex != highlightedIndex)))
			{
				Rectangle focusRect = new Rectangle(tabRectangles[highlightedIndex].X - offset / 2, tabRectangles[highlightedIndex].Y, tabRectangles[highlightedIndex].Width + offset, tabRectangles[highlightedIndex].Height);
				g.DrawImage(Images_AOTabControl.FocusLeft, focusRect.X, focusRect.Y);
				g.DrawImage(Images_AOTabControl.FocusMiddle, new Rectangle(focusRect.X + Images_AOTabControl.FocusLeft.Width, focusRect.Y, focusRect.Width - Images_AOTabControl.FocusLeft.Width - Images_AOTabControl.FocusRight.Width, Images_AOTabControl.FocusMiddle.Height), new Rectangle(0, 0, 1, Images_AOTabControl.FocusMiddle.Height), GraphicsUnit.Pixel);
				g.DrawImage(Images_AOTabControl.FocusRight, focusRect.Right - Images_AOTabControl.FocusRight.Width, focusRect.Y);
			}

			// Clean up Misc drawing stuff
			inactiveTabBackBrush.Dispose();
			inactiveTabForeBrush.Dispose();
			inactiveTabBorderPen.Dispose();

			nonSelectableTabBackBrush.Dispose();
			nonSelectableTabForeBrush.Dispose();
			nonSelectableTabBorderPen.Dispose();

			// Restore clip region
			g.Clip = oldClip;
			
			if (this.drawShadow == true)
			{
				// The shadow is drawn after restoring the clip because it lies outside the clipped
				// area.
				Rectangle shadowRect = new Rectangle(offset / 2, TabHeight, Width - offset, Height - TabHeight);
				DrawHelper.DrawShadow(g, shadowRect, shadowSize);
			}
		}

		/// <summary>Invoke the <see cref="System.Windows.Forms.Control.GotFocus"/> event.</summary>
		/// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			this.Invalidate();
		}

		/// <summary>Invoke the <see cref="System.Windows.Forms.Control.LostFocus"/> event.</summary>
		/// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);
			this.Invalidate();
		}

		/// <summary>Invoke the <see cref="System.Windows.Forms.ProcessMnemonic"/> event.</summary>
		/// <param name="e">An <see cref="char"/> that contains the pressed char result.</param>
		protected override bool ProcessMnemonic(char charCode)
		{
			for (int i = 0; i < tabPages.Count; i++)
			{
				// Hidden and non-selectable pages also match here. The method returns true even if
				// ActivateTab declines, so the key is consumed.
				if (Control.IsMnemonic(charCode, tabPages[i].Text))
				{
					if (selectedIndex != i)
					{
						ActivateTab(i);
						return true;
					}
				}
			}

			return false;
		}

		/// <summary>Invoke the <see cref="System.Windows.Forms.OnMouseDown"/> event.</summary>
		/// <param name="e">An <see cref="MouseEventArgs"/> that contains the event data.</param>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
				HandleMouseDown(e.X, e.Y);
			base.OnMouseDown(e);
		}

		/// <summary>Invoke the <see cref="System.Windows.Forms.OnMouseMove"/> event.</summary>
		/// <param name="e">An <see cref="MouseEventArgs"/> that contains the event data.</param>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			bool highlightTab = false;
			for (int i = 0; i < tabRectangles.Length; i++)
			{
				// The first hit ends the search; zero-width hidden tabs never match.
				if (tabRectangles[i].Contains(e.X, e.Y))
				{
					if ((selectedIndex != i) &&
						(tabPages[i].Visible == true) && (tabPages[i].Selectable == true))
					{
						highlightTab = true;
						// Repaints only when the hovered tab changes, not on every mouse move.
						if (highlightedIndex != i)
						{
							highlightedIndex = i;
							Invalidate();
						}
					}
					break;
				}
			}
			if ((highlightTab == false) && (highlightedIndex != -1))
			{
				highlightedIndex = -1;
				Invalidate();
			}

			base.OnMouseMove(e);
		}

		/// <summary>Invoke the <see cref="System.Windows.Forms.OnMouseLeave"/> event.</summary>
		/// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
		protected override void OnMouseLeave(EventArgs e)
		{
			if (highlightedIndex != -1)
			{
				highlightedIndex = -1;
				Invalidate();
			}
			base.OnMouseLeave(e);
		}

		/// <summary>Called when the control performs a layout.</summary>
		/// <param name="levent">The event data.</param>
		protected override void OnLayout(LayoutEventArgs e)
		{
			// Tab geometry depends on the control width, so it is recomputed before the base
			// layout.
			CalculateTabs();
			base.OnLayout(e);
		}

		/// <summary>Set the controls current font change event data.</summary>
		/// <param name="e">The event data.</param>
		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);

			CalculateTabs();
			Invalidate();
		}

		/// <summary>Set the controls value based on current selection.</summary>
		/// <param name="e">The event data.</param>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			// If right key or Ctrl+Tab combination
			if ((e.KeyCode == Keys.Right) || ((e.Control == true) && (e.KeyCode == Keys.Tab) && (e.Shift == false)))
			{
				// Moves to the next visible tab without wrapping. A visible but non-selectable
				// neighbour stops the move, because ActivateTab ignores it and the loop has
				// already broken. With no selection, Right starts at index 0.
				if (selectedIndex < tabPages.Count - 1)
				{
					for (int i = selectedIndex + 1; i < this.TabPages.Count; i++)
					{
						if (tabPages[i].Visible == true)
						{
							ActivateTab(i);
							break;
						}
					}
				}
			}
			// If left key or Ctrl+Shift+Tab combination
			else if ((e.KeyCode == Keys.Left) || ((e.Control == true) && (e.KeyCode == Keys.Tab) && (e.Shift == true)))
			{
				// With no selection, or the first tab selected, Left does nothing.
				if (selectedIndex > 0)
				{
					for (int i = selectedIndex - 1; i >= 0; i--)
					{
						if (tabPages[i].Visible == true)
						{
							ActivateTab(i);
							break;
						}
					}
				}
			}

			base.OnKeyDown(e);
		}
	
		/// <summary>Set this key as an input key.</summary>
		/// <param name="key">A <see cref="System.Windows.Forms.Keys"/> value that represents the key.</param>
		/// <returns>Is the key input value.</returns>
		protected override bool IsInputKey(Keys key) 
		{
			// Need to pass through some keys ourself
			switch (key)
			{
				// Arrow keys are claimed as input so they reach OnKeyDown instead of moving focus
				// to another control.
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

		#endregion
		#region Data Binding

		/// <summary>Gets or sets the value (SelectedIndex) for the control.</summary>
		[Description("Verwaltet den Wert des Steuerelements")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[Category("AlneTia-Datenbindung")]
		public virtual Object Value
		{
			get
			{
				return this.selectedIndex;
			}
			set
			{
				int newValue = 0;
				try
				{
					// Convert.ToInt32(null) yields 0, so null selects the first tab, or throws
					// when there are no tabs. Conversion failures are rethrown as
					// ArgumentOutOfRangeException.
					newValue = Convert.ToInt32(value);
				}
				catch
				{
					throw new ArgumentOutOfRangeException("Value", value, Globals.ResourceHandler.GetString("exception_InvalidValueValue_TabControl"));
				}
				
				if ((newValue < -1) || (newValue >= tabPages.Count))
					throw new ArgumentOutOfRangeException("Value", value, Globals.ResourceHandler.GetString("exception_InvalidValueValue_TabControl"));

				// -1 clears the selection silently; other indices go through ActivateTab and may
				// be ignored.
				if (newValue == -1)
					SelectedTab = null;
				else
					ActivateTab(newValue);
			}
		}

		/// <summary>Prüft den Wert der SelectedIndex-Eigenschaft auf Gültigkeit.</summary>
		/// <returns><b>True</b>, falls der Wert gültig ist.</returns>
		public virtual bool Validate()
		{
			// Always accepts the current value.
			return true;
		}

		#endregion
	}
}
