using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using System.ComponentModel;
using AlneTia.Utils;

namespace AlneTia.Controls
{
	#region AOTreeViewButtonCell

	/// <summary>
	/// Diese Klasse stellt eine Zelle, die als Schalter dargestellt wird, dar.
	/// </summary>
	public class AOTreeViewButtonCell : AOTreeViewCell
	{
		#region Constructors

		/// <summary>
		/// Konstruktor.
		/// </summary>
		/// <param name="name">Der Name der Zelle (muß eindeutig innerhalb des Items sein).</param>
		public AOTreeViewButtonCell(string name)
			: base(name)
		{
		}

		/// <summary>
		/// Konstruktor.
		/// </summary>
		/// <param name="name">Der Name der Zelle (muß eindeutig innerhalb des Items sein).</param>
		/// <param name="text">Der Text der Zelle (i.A. der Beschriftung der Schaltfläche).</param>
		public AOTreeViewButtonCell(string name, string text)
			: this(name)
		{
			this.Text = text;
		}

		/// <summary>
		/// Konstruktor.
		/// </summary>
		/// <param name="name">Der Name der Zelle (muß eindeutig innerhalb des Items sein).</param>
		/// <param name="text">Der Text der Zelle (i.A. der Beschriftung der Schaltfläche).</param>
		/// <param name="tag">Ein bel. Tag-Objekt.</param>
		public AOTreeViewButtonCell(string name, string text, object tag)
			: this(name)
		{
			this.Text = text;
			this.Tag = tag;
		}

		#endregion

		#region Public Instance Properties

		/// <summary>
		/// Gibt die Höhe der Schaltfläche an.
		/// Dies ist die Höhe der Bitmap für die aktuelle Größe oder 20, wenn keine Bitmap vorhanden ist.
		/// </summary>
		public override int Height
		{
			get
			{
				// The normal bitmap of the current size sets the height of every state. When no
				// normal bitmap exists for that size, the height is fixed at 20.
				if (normalBitmaps[(int)buttonSize] != null)
				{
					return normalBitmaps[(int)buttonSize].Height;
				}
				else
				{
					return 20;
				}
			}
		}

		/// <summary>
		/// Definiert die Bitmaps, die je nach Größe des Schalters im normalen Zustand gezeichnet werden.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("Definiert die Bitmaps, die je nach Größe des Schalters im normalen Zustand gezeichnet werden")]
		public static Bitmap[] NormalBitmaps
		{
			// Replacing the array affects every button cell at once. The new array must cover
			// every index that AOButtonSizes can take.
			get { return normalBitmaps; }
			set { normalBitmaps = value; }
		}

		/// <summary>
		/// Definiert die Bitmaps, die je nach Größe des Schalters im gepressten Zustand gezeichnet werden.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("Definiert die Bitmaps, die je nach Größe des Schalters im gepressten Zustand gezeichnet werden")]
		public static Bitmap[] PressedBitmaps
		{
			get { return AOTreeViewButtonCell.pressedBitmaps; }
			set { AOTreeViewButtonCell.pressedBitmaps = value; }
		}

		/// <summary>
		/// Definiert die Bitmaps, die je nach Größe des Schalters im fokussierten Zustand gezeichnet werden.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("Definiert die Bitmaps, die je nach Größe des Schalters im fokussierten Zustand gezeichnet werden")]
		public static Bitmap[] FocussedBitmaps
		{
			get { return focussedBitmaps; }
			set { focussedBitmaps = value; }
		}

		/// <summary>
		/// Definiert die Bitmaps, die je nach Größe des Schalters im gezeichnet werden, wenn der
		/// Schalter der Default-Schalter ist.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("Definiert die Bitmaps, die je nach Größe des Schalters im gezeichnet werden, wenn der Schalter der Default-Schalter ist")]
		public static Bitmap[] DefaultBitmaps
		{
			get { return defaultBitmaps; }
			set { defaultBitmaps = value; }
		}

		/// <summary>
		/// Definiert die Bitmaps, die je nach Größe des Schalters im deaktivierten Zustand gezeichnet werden
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("Definiert die Bitmaps, die je nach Größe des Schalters im deaktivierten Zustand gezeichnet werden")]
		public static Bitmap[] DisabledBitmaps
		{
			get { return disabledBitmaps; }
			set { disabledBitmaps = value; }
		}

		/// <summary>
		/// Bestimmt den Offset des Textes auf dem Schalter.
		/// </summary>
		[Category("Appearance")]
		[Description("Bestimmt den Offset des Textes auf dem Schalter")]
		public Point TextOffset
		{
			get { return textOffset; }
			set
			{
				this.textOffset = value;
				if (this.TreeView != null)
					this.TreeView.Invalidate();
			}
		}

		/// <summary>
		/// Bestimmt den Offset des Textes auf dem Schalter wenn dieser betätigt ist.
		/// </summary>
		[Category("Appearance")]
		[Description("Bestimmt den Offset des Textes auf dem Schalter wenn dieser betätigt ist")]
		public Point PressedTextOffset
		{
			get { return pressedTextOffset; }
			set
			{
				this.pressedTextOffset = value;
				if (this.TreeView != null)
					this.TreeView.Invalidate();
			}
		}

		/// <summary>
		/// Bestimmt, ob der Text mit einem Schatten ausgegeben wird.
		/// </summary>
		[DefaultValue(false)]
		[Description("Bestimmt, ob der Text mit einem Schatten ausgegeben wird")]
		public bool TextShadow
		{
			get { return textShadow; }
			set
			{
				this.textShadow = value;
				if (this.TreeView != null)
					this.TreeView.Invalidate();
			}
		}

		/// <summary>
		/// Gibt die Größe des Schalters an.
		/// </summary>
		[Description("Gibt die Größe des Schalters an")]
		public AOButtonSizes ButtonSize
		{
			get { return buttonSize; }
			set
			{
				if (this.buttonSize != value)
				{
					this.buttonSize = value;
					if (this.TreeView != null)
					{
						this.TreeView.Invalidate();
					}
				}
			}
		}

		#endregion

		#region Public Instance Methods

		/// <summary>
		/// Zeichnet die Zelle einschließlich des Textes an der Stelle <paramref name="p" />.
		/// Hierbei handelt es sich stets um die <b>linke obere</b> Ecke der Zelle.
		/// </summary>
		/// <param name="g">Die Grafikinstanz.</param>
		/// <param name="p">Gibt die Position der linken oberen Ecke an, an der gezeichnet werden soll.</param>
		/// <param name="textBrush">Die Textfarbe für die Zeile.</param>
		/// <param name="rowHeight">Die Höhe der Zeile.</param>
		public override void Draw(Graphics g, Point p, Brush textBrush, int rowHeight)
		{
			int width = this.GetWidth();
			// Centres the button vertically in the row. With rowHeight 30 and Height 20 the offset
			// is (30 - 20) / 2 = 5; a row lower than the button gives a negative offset that moves
			// it upwards.
			p.Y += (int)(((float)rowHeight - (float)this.Height) / 2);
			bool drawManually = true;
			Bitmap bitmap = null;
			if (this.Enabled)
			{
				switch (this.state)
				{
					case ButtonState.Normal: 
						if (this.Focused == true)
						{
							bitmap = focussedBitmaps[(int)this.buttonSize];
						}
						else
						{
							bitmap = normalBitmaps[(int)this.buttonSize];
						}
						break;					
					case ButtonState.Pressed: 
						bitmap = pressedBitmaps[(int)this.buttonSize];
						break;					
					case ButtonState.MouseOver:
						bitmap = focussedBitmaps[(int)this.buttonSize];
						break;
				}
			}
			else
			{
				bitmap = disabledBitmaps[(int)this.buttonSize];
			}
			if (bitmap != null)
			{
				drawManually = false;
				// The image is stretched to GetWidth() and Height. Both come from the normal
				// bitmap of this size, so every state draws at the normal bitmap's size.
				g.DrawImage(bitmap, p.X, p.Y, width, this.Height);

				// Create the font to be used
				Font myFont = this.TreeView.Font;
				// Calculate the text size
				StringFormat sft = new StringFormat(StringFormat.GenericTypographic);
				sft.FormatFlags = StringFormatFlags.MeasureTrailingSpaces;
				SizeF sizeF = g.MeasureString(this.Text, myFont, -1, sft);
				// Makes the font 1 point smaller until the text height fits into 66 % of the
				// bitmap height. With a 30-pixel bitmap the limit is 19.8, so text 22 pixels high
				// is remeasured at each smaller size. Each pass creates a new Font that is not
				// disposed.
				while (sizeF.Height > (bitmap.Height * 0.66))
				{
					myFont = new Font(myFont.FontFamily, myFont.Size - 1, myFont.Style);
					sizeF = g.MeasureString(this.Text, myFont, -1, sft);
				}
				float x = p.X + (((float)width - sizeF.Width) / 2);
				float y = p.Y + (((float)this.Height - sizeF.Height) / 2);

				// Only the pressed state takes pressedTextOffset; Normal and MouseOver share
				// textOffset. The shadow is drawn first and one pixel lower right, so the text
				// lies on top of it.
				bool noOffset = (this.state == ButtonState.Normal || this.state == ButtonState.MouseOver);
				int textOffsetX = noOffset == true ? this.textOffset.X : this.pressedTextOffset.X;
				int textOffsetY = noOffset == true ? this.textOffset.Y : this.pressedTextOffset.Y;
				if (textShadow == true)
				{
					using (Brush shadowBrush = new SolidBrush(Color.FromArgb(128, 0, 0, 0)))
					{
						g.DrawString(this.Text, myFont, shadowBrush, x + 1 + textOffsetX, y + 1 + textOffsetY);
					}
				}
				if (this.Enabled == true)
				{
					g.DrawString(this.Text, myFont, textBrush, x + textOffsetX, y + textOffsetY);
				}
				else
				{
					using (Brush disabledBrush = new SolidBrush(Constants.DISABLED_CONTROL_TEXTCOLOR))
					{
						g.DrawString(this.Text, myFont, disabledBrush, x + textOffsetX, y + textOffsetY);
					}
				}
			}
			// Reached only when no bitmap exists for the current state and size, for example after
			// a static bitmap array was replaced. Drawing then falls back to the ControlPaint
			// button.
			if (drawManually == true)
			{
				if (this.Enabled == true)
				{
					switch (this.state)
					{
						// No MouseOver case exists here, so a hovered cell without a bitmap draws
						// no button frame and only its text.
						case ButtonState.Normal: 
							ControlPaint.DrawButton(g, p.X + 1, p.Y + 1, width - 2, this.Height - 2, System.Windows.Forms.ButtonState.Normal);
							if (this.Focused == true)
							{
								using (Pen myPen = new Pen(Color.Black, 2.0f))
								{
									g.DrawRectangle(myPen, p.X, p.Y, width, this.Height);
								}
							}
							break;
						case ButtonState.Pressed:
							ControlPaint.DrawButton(g, p.X + 1, p.Y + 1, width - 2, this.Height - 2, System.Windows.Forms.ButtonState.Pushed);
							break;
					}
				}
				else
				{
					ControlPaint.DrawButton(g, p.X, p.Y, width, this.Height, System.Windows.Forms.ButtonState.Inactive);
				}

				// Create the font to be used
				Font myFont2 = this.TreeView.Font;
				// Calculate the text size
				StringFormat sft2 = new StringFormat(StringFormat.GenericTypographic);
				sft2.FormatFlags = StringFormatFlags.MeasureTrailingSpaces;
				SizeF sizeF2 = g.MeasureString(this.Text, myFont2, -1, sft2);
				// This loop uses the same 66 % rule as above, but measured against Height, which
				// is 20 when no normal bitmap exists.
				while (sizeF2.Height > (this.Height * 0.66))
				{
					myFont2 = new Font(myFont2.FontFamily, myFont2.Size - 1, myFont2.Style);
					sizeF2 = g.MeasureString(this.Text, myFont2, -1, sft2);
				}
				float x2 = p.X + (((float)width - sizeF2.Width) / 2);
				float y2 = p.Y + (((float)this.Height - sizeF2.Height) / 2);

				if (this.Enabled == true)
				{
					if (state == ButtonState.Pressed)
					{
						g.DrawString(this.Text, myFont2, textBrush, x2 + 1, y2 + 1);
					}
					else
					{
						using (Brush disabledBrush = new SolidBrush(Constants.DISABLED_CONTROL_TEXTCOLOR))
						{
							g.DrawString(this.Text, myFont2, disabledBrush, x2, y2);
						}
					}
				}
				else
				{
					ControlPaint.DrawStringDisabled(g, this.Text, myFont2, Color.LightGray, new RectangleF(x2, y2, sizeF2.Width, sizeF2.Height), sft2);
				}
			}
		}
		#endregion

		#region Public Overrides
		/// <summary>
		/// Gibt die Breite der Zelle zurück.
		/// </summary>
		/// <returns>Breite der aktuellen Zelle.</returns>
		public override int GetWidth()
		{
			// The width also comes from the normal bitmap of the current size, with 80 used when
			// it is missing. Draw relies on GetWidth and Height agreeing with each other.
			if (normalBitmaps[(int)buttonSize] != null)
			{
				return normalBitmaps[(int)buttonSize].Width;
			}
			else
			{
				return 80;
			}
		}
		#endregion

		#region MouseEvents

		public override bool HandleMouseDown()
		{
			if (this.Enabled == true)
			{
				this.state = ButtonState.Pressed;
				// Pressing the button also selects its row in the tree view. Returning true always
				// reports the press as handled, even when the cell is disabled.
				this.TreeView.SelectedItem = this.Item;
				this.TreeView.Invalidate();	
			}
			return true;
		}

		public override void HandleMouseUp(bool mouseIsOverCell)
		{
			if (this.Enabled == true)
			{
				this.state = ButtonState.Normal;
				if (mouseIsOverCell == true)
				{
					this.OnClick();
				}
				this.TreeView.Invalidate();
			}
		}

		/// <summary>
		/// Versetzt die Schaltfläche in den MouseOver-Zustand.
		/// </summary>
		/// <param name="e">Mausargumente.</param>
		public override void HandleMouseOver(MouseEventArgs e)
		{
			// The check keeps repeated mouse-move events from invalidating the tree view each
			// time.
			if (this.state != ButtonState.MouseOver)
			{
				this.state = ButtonState.MouseOver;
				this.TreeView.Invalidate();
			}
		}

		/// <summary>
		/// Versetzt die Schaltfläche wieder in den Normal-Zustand.
		/// </summary>
		public override void HandleMouseLeave()
		{
			if (this.state != ButtonState.Normal)
			{
				this.state = ButtonState.Normal;
				this.TreeView.Invalidate();
			}
		}

		/// <summary>
		/// Löst das Click-Ereignis aus.
		/// </summary>
		protected virtual void OnClick()
		{
			if (this.Click != null)
			{
				this.Click(this, new EventArgs());
			}
		}
		#endregion

		#region Public Member
		/// <summary>
        /// das Click-Ereignis für das Objekt
		/// </summary>
		public event EventHandler Click;
		#endregion

		#region Private Member
		/// <summary>
		/// These arrays are static, so every button cell shares them. Each array is indexed by
		/// (int)AOButtonSizes and has 6 slots. A size whose value is 6 or more would throw
		/// IndexOutOfRangeException.
		/// </summary>
		private static Bitmap[] normalBitmaps = new Bitmap[6];
		private static Bitmap[] pressedBitmaps = new Bitmap[6];
		private static Bitmap[] focussedBitmaps = new Bitmap[6];		
		private static Bitmap[] defaultBitmaps = new Bitmap[6];
		private static Bitmap[] disabledBitmaps = new Bitmap[6];

		private ButtonState state = ButtonState.Normal;
		private Point textOffset = new Point(-3, -2);
		private Point pressedTextOffset = new Point(-1, 0);
		private bool textShadow = false;
		private AOButtonSizes buttonSize = AOButtonSizes.Medium;
		#endregion

		#region static Constructor
		static AOTreeViewButtonCell()
		{
			// Resources that cannot be found give null, and null entries make Draw and the size
			// properties fall back. Index order runs from xxs up to xl and must match
			// AOButtonSizes.
			ResourceManager rm = new ResourceManager("AlneTia.Controls.Resources.Images_AOButton", typeof(AOTreeViewButtonCell).Assembly);
			normalBitmaps[0] = (Bitmap)rm.GetObject("blue-normal-xxs-2.png");
			normalBitmaps[1] = (Bitmap)rm.GetObject("blue-normal-xs-2.png");
			normalBitmaps[2] = (Bitmap)rm.GetObject("blue-normal-s-2.png");
			normalBitmaps[3] = (Bitmap)rm.GetObject("blue-normal-m-2.png");
			normalBitmaps[4] = (Bitmap)rm.GetObject("blue-normal-l-2.png");
			normalBitmaps[5] = (Bitmap)rm.GetObject("blue-normal-xl-2.png");
			pressedBitmaps[0] = (Bitmap)rm.GetObject("blue-pressed-xxs-2.png");
			pressedBitmaps[1] = (Bitmap)rm.GetObject("blue-pressed-xs-2.png");
			pressedBitmaps[2] = (Bitmap)rm.GetObject("blue-pressed-s-2.png");
			pressedBitmaps[3] = (Bitmap)rm.GetObject("blue-pressed-m-2.png");
			pressedBitmaps[4] = (Bitmap)rm.GetObject("blue-pressed-l-2.png");
			pressedBitmaps[5] = (Bitmap)rm.GetObject("blue-pressed-xl-2.png");
			focussedBitmaps[0] = (Bitmap)rm.GetObject("blue-focused-xxs-2.png");
			focussedBitmaps[1] = (Bitmap)rm.GetObject("blue-focused-xs-2.png");
			focussedBitmaps[2] = (Bitmap)rm.GetObject("blue-focused-s-2.png");
			focussedBitmaps[3] = (Bitmap)rm.GetObject("blue-focused-m-2.png");
			focussedBitmaps[4] = (Bitmap)rm.GetObject("blue-focused-l-2.png");
			focussedBitmaps[5] = (Bitmap)rm.GetObject("blue-focused-xl-2.png");
			defaultBitmaps[0] = (Bitmap)rm.GetObject("blue-default-xxs-2.png");
			defaultBitmaps[1] = (Bitmap)rm.GetObject("blue-default-xs-2.png");
			defaultBitmaps[2] = (Bitmap)rm.GetObject("blue-default-s-2.png");
			defaultBitmaps[3] = (Bitmap)rm.GetObject("blue-default-m-2.png");
			defaultBitmaps[4] = (Bitmap)rm.GetObject("blue-default-l-2.png");
			defaultBitmaps[5] = (Bitmap)rm.GetObject("blue-default-xl-2.png");
			disabledBitmaps[0] = (Bitmap)rm.GetObject("disabled-xxs-2.png");
			disabledBitmaps[1] = (Bitmap)rm.GetObject("disabled-xs-2.png");
			disabledBitmaps[2] = (Bitmap)rm.GetObject("disabled-s-2.png");
			disabledBitmaps[3] = (Bitmap)rm.GetObject("disabled-m-2.png");
			disabledBitmaps[4] = (Bitmap)rm.GetObject("disabled-l-2.png");
			disabledBitmaps[5] = (Bitmap)rm.GetObject("disabled-xl-2.png");
		}
		#endregion
	}

	#endregion

}
