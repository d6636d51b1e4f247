/*
 * Draws a group frame whose top edge is broken by a caption, and hosts child controls inside it.
 * The caption is measured and drawn with a StringFormat that shows the hotkey prefix. Pressing the
 * caption's mnemonic moves focus to the first tab stop among the children. Appearance setters
 * repaint the frame, while several inherited properties are hidden from the designer and the
 * editor. Children are laid out inside DisplayRectangle, which leaves room below the caption line.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace AlneTia.Controls
{
	public class AOGroupBox : ContainerControl
	{
		[Description("Gibt die Beschriftung an")]
		[DefaultValue(null)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]		
		[Browsable (true) ]
		public override string Text
		{
			get
			{
				return base.Text;
			}

			set
			{
				// Repaints only when the caption really changes, since the gap in the top line is
				// measured from it.
				if(base.Text != value)
				{
					base.Text = value;
					Invalidate();
				}
			}
		}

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
				// Unlike the other setters, this one repaints even when the same font is assigned
				// again.
				base.Font = value;
				Invalidate();
			}
		}

		[Description("Gibt die Farbe der Textausgaben an")]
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

			set
			{
				if(base.ForeColor != value)
				{
					base.ForeColor = value;
					Invalidate();
				}
			}
		}

		[Description("Gibt die Hintergrundfarbe an")]
		[Category("Appearance")]
		[DefaultValue(typeof(Color), "Transparent")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Color BackColor
		{
			get
			{
				return base.BackColor;
			}

			set
			{
				if(base.BackColor != value)
				{
					base.BackColor = value;
					Invalidate();
				}
			}
		}

		[Description("Definiert die Farbe des Rahmens")]
		[Category("Appearance")]
		[DefaultValue(typeof(Color), "176,178,183")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Color BorderColor
		{
			get
			{
				return this.borderColor;
			}

			set
			{
				if(this.borderColor != value)
				{
					this.borderColor = value;
					Invalidate();
				}
			}
		}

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

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public override Image BackgroundImage
		{
			get { return base.BackgroundImage;	}
			set { base.BackgroundImage = value; }
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public override ImageLayout BackgroundImageLayout
		{
			get { return base.BackgroundImageLayout;	}
			set { base.BackgroundImageLayout = value; }
		}

		/// <summary>
		/// Border colour starts from the shared default in Globals and is drawn with a one-pixel
		/// pen in OnPaint.
		/// </summary>
		private Color borderColor = Globals.DefaultBorderColor;

		[Description("Gibt den Rand zum Text an")]
		[DefaultValue(10)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public int TextMargin{
			get {return textMargin;}
			set {textMargin = value;}
		}

		private int textMargin =10;

		public override Rectangle DisplayRectangle
		{
			get
			{
				// Child layout area is inset 2 pixels on each side and pushed down by one font
				// height so children clear the caption. With a 150x150 box and a font height of
				// 13, this gives (2, 15, 146, 133).
				return new Rectangle(2, 2 + this.Font.Height , this.Width - 4 , this.Height - this.Font.Height - 4);
			}
		}

		public AOGroupBox()
		{
			// Must be set before Color.Transparent is assigned below, because Windows Forms
			// rejects a transparent BackColor on a control without this style.
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			base.ForeColor = Globals.DefaultForeColor;
			base.BackColor = Color.Transparent;
			base.Font = Globals.DefaultFont;
			Size = new Size(150, 150);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;

			using(StringFormat stringFormat = GetStringFormat())
			{
				// The caption is wrapped to the width left after a margin on each side. Its size
				// sets both the gap in the top line and the rectangle the text is drawn into.
				SizeF labelSize = g.MeasureString(Text, Font, Width - textMargin * 2 , stringFormat);
				SizeF XSize = g.MeasureString("X", Font, 0, stringFormat);
				
				using(Pen borderPen = new Pen(this.borderColor, 1.0f))
				{                       
					// The top line runs through the middle of one text line, and a third of that
					// height is kept clear before the caption. For an "X" 12 pixels high, the line
					// sits at y=6 and, with the default margin of 10, the left segment ends at
					// x=6.
					float lineY = XSize.Height / 2;
					float lineWhiteBorder = XSize.Height / 3;
					if(!string.IsNullOrEmpty(Text))
					{
						g.DrawLine(borderPen, 0, lineY, textMargin -lineWhiteBorder, lineY);
						g.DrawLine(borderPen, textMargin + labelSize.Width, lineY, Width, lineY);
					}
					else
					{
						// Without a caption, the top line is drawn unbroken across the full width.
						g.DrawLine(borderPen, 0, lineY, Width, lineY);
					}
				
					// Side lines start one pixel below the top line, and the right and bottom
					// lines use Width-1 and Height-1 to stay inside the client area.
					g.DrawLine(borderPen, 0, lineY +1, 0, Height);
					
					g.DrawLine(borderPen, Width-1, lineY + 1, Width-1, Height);	
									
					g.DrawLine(borderPen, 0, Height -1, Width -1, Height -1);
				}

				// A disabled box draws its caption in the shared disabled colour instead of
				// ForeColor.
				Color textColor = Enabled ? ForeColor : Constants.DISABLED_CONTROL_TEXTCOLOR;
				using(Brush textBrush = new SolidBrush(textColor))
				{					
					g.DrawString(Text, Font, textBrush, new RectangleF(textMargin, 0, labelSize.Width, labelSize.Height), stringFormat);
				}
			}
		}

		protected override bool ProcessMnemonic(char charCode)
		{
			if(!IsMnemonic(charCode, Text) || !CanProcessMnemonic ())
			{
				return false;
			}
			// A null start control makes the search begin at the start of this container, so focus
			// moves forward to the first tab-stop child, looking into nested containers and
			// without wrapping.
			SelectNextControl(null, true, true, true, false);
			return true;
		}

		private StringFormat GetStringFormat()
		{
			// HotkeyPrefix.Show renders an ampersand in the caption as an underlined mnemonic
			// letter. Callers own the returned object and dispose it.
			StringFormat stringFormat = new StringFormat(StringFormat.GenericDefault);
			stringFormat.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;

			return stringFormat;
		}

		/// <summary>
		/// Mnemonics are ignored while the box is disabled or hidden.
		/// </summary>
		internal virtual bool CanProcessMnemonic ()
		{
			if (!Enabled)
				return false;

			if (!Visible)
				return false;

			return true;
		}

	}
}
