/*
 * Shows 20 fixed colours as a grid of five columns and four rows. Below it a fifth row holds a
 * preview of the current colour on the left and a "More" caption on the right that opens the
 * system colour dialog. CalculateColorRectangles fills colorRectangles from the client size at
 * construction and on each resize. OnPaint and OnMouseDown both read that array, so the painted
 * swatches match the hit tests. The current colour changes through the Color property, a swatch
 * click or the dialog, and each path raises ColorChanged with the new colour.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace AlneTia.Controls
{
	/// <summary>
	/// Summary description for AOColorPicker.
	/// </summary>
	public class AOColorPicker : UserControl
	{
		private string toolTip;
		/// <summary>
		/// colors and colorRectangles are parallel arrays of 20 entries: index k is the swatch at
		/// row k/5, column k%5.
		/// </summary>
		private Color[] colors;
		private Color color;
		private Rectangle[] colorRectangles;

		#region Properties

		[
		Description("Gibt den Text an, der als ToolTip im Steuerelement erscheinen soll."),
		Category("Data"),
		DefaultValue(null)
		]
		public string ToolTip 
		{
			get 
			{
				return toolTip;
			}
			set 
			{
				toolTip = value;
				// Registers the text with a tool tip object shared through Globals.
				Globals.toolTip.SetToolTip(this, value);
			}
		}

		[
		Description("Verwaltet die auswählbaren Farben"),
		Category("Data"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)
		]
		public Color[] Colors
		{
			get 
			{
				// Returns the live array, so replacing an element changes that swatch on the next
				// paint; there is no setter to swap the array itself.
				return colors;
			}
		}

		[
		Description("Verwaltet die aktuelle Farbe"),
		Category("Verwaltet die aktuelle Farbe"),
		DefaultValue(typeof(Color), "Black")
		]
		public Color Color 
		{
			get 
			{
				return color;
			}
			set 
			{
				// The event fires only on a real change, and before the repaint.
				if (color != value) 
				{
					color = value;
					if (ColorChanged != null) ColorChanged(this, new ColorChangedEventArgs(value));
					this.Invalidate();
				}
			}
		}

		///
		/// BackColor is a reimplemented property and does not have to be set at designtime
		///
		[
		Description("Gibt die Hintergrundfarbe an"),
		Category("Appearance"),
		DefaultValue(typeof(Color), "Transparent"),
		Browsable( false ),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public new Color BackColor 
		{
			get
			{
				return base.BackColor;
			}
			set
			{
				base.BackColor = value;
			}
		}

		///
		/// ForeColor is a reimplemented property and does not have to be set at designtime
		///
		[
		Description("Gibt die Farbe der Textausgaben an"),
		Category("Appearance"),
		DefaultValue(typeof(Color), "Black"),
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable( false ),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )
		]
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

		///
		/// Font is a reimplemented property because this is a user control and does not get this property directly.
		///
		[Description("Verwaltet die Schriftart des Textes")]
		[Category("Appearance")]
		[DefaultValue(typeof(Font), "Tahoma, 8pt")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Font Font 
		{
			get 
			{
				return base.Font;
			}
			set 
			{
				base.Font = value;
			}
		}

		///
		/// BackgroundImage is a reimplemented property and does not have to be set at designtime
		///
		[
		EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ),
		Browsable( false )
		]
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

		///
		/// BackgroundImageLayout is a reimplemented property and does not have to be set at designtime
		///
		[
		EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ),
		Browsable( false )
		]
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

		///
		/// BorderStyle is a reimplementend property and does not have to be set at designtime
		///
		[
		EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ),
		Browsable( false )
		]
		public new BorderStyle BorderStyle 
		{
			get 
			{
				return base.BorderStyle;
			}
			set 
			{
				base.BorderStyle = value;
			}
		}
		#endregion

		#region Event Delegates/Method Pointer

		public delegate void ColorChangedHandler(object sender, AOColorPicker.ColorChangedEventArgs e);

		#endregion

		#region Events

		public event ColorChangedHandler ColorChanged;

		#endregion

		#region EventArgs

		/// <summary>
		/// Carries the new colour in a public field.
		/// </summary>
		public class ColorChangedEventArgs : EventArgs
		{

			public Color Color;

			public ColorChangedEventArgs(Color color)
			{
				Color = color;
			}

		}
		#endregion

		#region Constructor

		public AOColorPicker()
		{
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			
			colorRectangles = new Rectangle[20];
			colors = new Color[20];

			colorRectangles = new Rectangle[20];
			color = Color.Black;

			// Entry order fixes the grid position: indexes 0 to 4 form the top row, 15 to 19 the
			// fourth.
			colors[0] = Color.Black;
			colors[1] = Color.Gray;
			colors[2] = Color.DarkGray;
			colors[3] = Color.Silver;
			colors[4] = Color.White;
			colors[5] = Color.DarkRed;
			colors[6] = Color.Firebrick;
			colors[7] = Color.Red;
			colors[8] = Color.Purple;
			colors[9] = Color.Magenta;
			colors[10] = Color.DarkGreen;
			colors[11] = Color.DarkOliveGreen;
			colors[12] = Color.Green;
			colors[13] = Color.Lime;
			colors[14] = Color.DarkBlue;
			colors[15] = Color.Blue;
			colors[16] = Color.SteelBlue;
			colors[17] = Color.LightBlue;
			colors[18] = Color.DarkOrange;
			colors[19] = Color.Yellow;

			Font = Globals.DefaultFont;
			ForeColor = Globals.DefaultForeColor;
			BackColor = Color.Transparent;

			// Computed here from the default size; OnResize recomputes it whenever the control is
			// resized.
			CalculateColorRectangles();
		}
		#endregion

		#region Painting/Drawing

		#region Methods

		private void CalculateColorRectangles()
		{
			// Farbwerte berechnen

			int squareHeight = (this.ClientRectangle.Height) / 5;
			int squareWidth = (this.ClientRectangle.Width ) / 5;

			// Farbwerte speichern

			int k = -1;

			for (int i=0; i<4; i++)
			{
				for (int j=0; j<5; j++)
				{
					k++;
					// k runs 0 to 19 as i*5+j, matching the index order of colors.
					colorRectangles[k] = new Rectangle(j*squareWidth, i*squareHeight, squareWidth, squareHeight);
				}
			}
		}
		#endregion

		#region Eventhandlers

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;

			// Rechtecke zeichnen

			for (int i=0; i<20; i++)
			{
				using (Brush brush = new SolidBrush(colors[i]))
				{
					g.FillRectangle(brush, colorRectangles[i]);
				}
			}

			// Mehr..

			int squareHeight = (this.ClientRectangle.Height ) / 5;

			// Bottom row: the left half shows the current colour inset 2 pixels top and bottom,
			// the right half holds the caption. E.g. at 100x50 the row starts at y 40 and each
			// half is 50 wide.
			int squareTop = squareHeight * 4;
			int squareWidth = (this.ClientRectangle.Width) / 2;
			int squareLeft = squareWidth;

			using (Brush brush = new SolidBrush(color))
			{
				g.FillRectangle(brush, 0, squareTop + 2, squareWidth, squareHeight - 4);
			}

			// The caption comes from resources and is drawn underlined, centred in the right half.
			string s = Globals.ResourceHandler.GetString("caption_More");

			Font f = new Font(this.Font.Name, this.Font.Size, this.Font.Style | FontStyle.Underline);

			SizeF strSize = g.MeasureString(s, f);

			int x = squareLeft + (int)((squareWidth - strSize.Width) / 2f);
			int y = squareTop + (int)((squareHeight - strSize.Height) / 2f);

			using (Brush b = new SolidBrush(this.ForeColor))
			{
				g.DrawString(s, f, b, x, y);
			}

			base.OnPaint (e);
		}

		protected override void OnResize(EventArgs e)
		{
			CalculateColorRectangles();
			this.Invalidate();
			base.OnResize (e);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			// Farbauswahl??

			for (int i=0; i<colorRectangles.Length; i++)
			{
				// Swatches are tested first; a hit returns at once after calling base, so the More
				// area is checked only when no swatch contains the point.
				if (colorRectangles[i].Contains(e.X, e.Y))
				{
					// Clicking the selected swatch changes nothing; a different one sets the
					// field, repaints and then raises ColorChanged.
					if (color != colors[i])
					{
						color = colors[i];
						this.Invalidate();
						if (ColorChanged != null) ColorChanged(this, new ColorChangedEventArgs(colors[i]));
					}

					base.OnMouseDown (e);
					return;
				}
			}

			// Mehr: Dialog??

			int squareHeight = (this.ClientRectangle.Height) / 5;

			int squareTop = squareHeight * 4;
			int squareWidth = (this.ClientRectangle.Width) / 2;
			int squareLeft = squareWidth;

			// Same bottom-right rectangle that OnPaint fills with the caption; the left preview
			// half has no click action.
			Rectangle r = new Rectangle(squareLeft, squareTop, squareWidth, squareHeight);

			if (r.Contains(e.X, e.Y))
			{
				ColorDialog dlg = new ColorDialog();
				
				// The dialog opens at the current colour; on OK the new colour is taken and
				// ColorChanged raised without comparing it to the old one, on cancel nothing
				// changes.
				dlg.Color = color;

				if (dlg.ShowDialog() == DialogResult.OK)
				{
					color = dlg.Color;
					dlg.FullOpen = true;
					this.Invalidate();
					if (ColorChanged != null) ColorChanged(this, new ColorChangedEventArgs(dlg.Color));
				}
			}

			base.OnMouseDown (e);
		}
		#endregion

		#endregion

	}
}
