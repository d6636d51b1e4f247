using System;
using System.ComponentModel;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using AlneTia.Utils.Collections;

using AlneTia.Common;

namespace AlneTia.Controls {
	/// <summary>
	/// Summary description for AOToolbar.
	/// </summary>
	[Designer(typeof(AOToolbarDesigner))]
	[DefaultEvent("ButtonClick")]
	public class AOToolbar : ContainerControl {

		#region Image-Resourcen
		public static readonly Bitmap BackgroundBitmap;					//Das Bitmap mit der Hintergrundgrafik
		public static readonly Bitmap LogoBackgroundBitmap;				//Das Bitmap für den Hintergrund des Logo
		public static readonly Bitmap LogoBitmap;						//Das Logo-Bitmap
		public static readonly Bitmap PressedButtonBackgroundBitmap;	//Bitmap für den Focus-Button
		public static readonly Bitmap HighlightedButtonBackgroundBitmap;	//Bitmap für den Selected-Button
		#endregion

		private AOToolbarButtonCollection			buttons;					//Interne ArrayList mit den Schaltern
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Description("Auflistung für die einzelnen Schalter")]
		public	virtual AOToolbarButtonCollection	Buttons {					//Property dafür
			get { return buttons; }
		}

		private int imageHeight = 32;
		[Description("Legt die Höhe der einzelnen Bilder fest")]
		[DefaultValue(32)]
		[Category("Appearance")]
		public int ImageHeight {
			get { return imageHeight; }
			set {
				// Changing the image height changes the toolbar height, so SetHeight runs before
				// the repaint.
				imageHeight = value;
				this.SetHeight();
				this.Invalidate();
			}
		}

		private AlneTia.Common.ResourceHandler	resourceHandler = null;				//Handler zum automatischen Ausfüllen der Buttons
		[Description("Gibt den für die ToolTips der Buttons zu verwendenden ResourceHandler an falls die ToolTips der Buttons mit einem Ressourcen-String versehen sind")]
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public AlneTia.Common.ResourceHandler ResourceHandler {
			get { return resourceHandler; }
			set { resourceHandler = value; }
		}
		
		private int fontHeight = 0;										//Die Schriftart-Höhe (wird in SetHeight bestimmt)
		
		[Description("Gibt an, ob die Toolbar aktiviert ist")]
		[DefaultValue(true)]
		public new bool Enabled {                               //Property um auf den Enabled-Status Zugriff zu bekommen
			get { return base.Enabled; }
			set { 
				// Invalidates only on a real change; OnEnabledChanged also invalidates.
				if(value != this.Enabled) {
					base.Enabled = value;
					this.Invalidate();
				}
			}
		}

		[Description("Die Höhe der ToolBar")]
		public new int Height {									//Property um den Zugriff auf die Höhe gänzlich zu gestatten
			get { return base.Height; }
		}

		private bool showLogo = false;
		[Description("Gibt an, ob das AlneTia-Logo angezeigt werden soll")]
		[DefaultValue(false)]
		public bool ShowLogo {									//Property, ob das AlneTia Logo ausgegeben werden soll
			get { return showLogo; }
			set { 
				showLogo = value;
				this.Invalidate();
			}
		}

		private ToolTip toolTip;								//ToolTip fürs Auftauchen der Hilfetexte
		#region	Designer-Properties
		[Description("Verwaltet die Schriftart des Textes")]
		[Category("Appearance")]
		[DefaultValue(typeof(Font), "Tahoma, 8pt")]
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Font Font {
			get { return base.Font; }
			set {
				base.Font = value;
			}
		}

		[Description("Gibt die Farbe der Textausgaben an")]
		[Category("Appearance")]
		[DefaultValue(typeof(Color), "52,52,52")]
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Color ForeColor {
			get { return base.ForeColor; }
			set {
				base.ForeColor = value;
			}
		}

		[Description("Gibt die Hintergrundfarbe an")]
		[Category("Appearance")]
		[DefaultValue(typeof(Color), "Transparent")]
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Color BackColor {
			get { return base.BackColor; }
			set {
				base.BackColor = value;
			}
		}

		private Color contourEdgeColor = Color.Transparent;
		[Description("Gibt die Farbe der Lichtkante an")]
		[DefaultValue(typeof(Color), "Transparent")]
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Color ContourEdgeColor {
			get { return contourEdgeColor; }
			set { 
				if(contourEdgeColor != value) {
					contourEdgeColor = value;
					this.Invalidate();
				}
			}
		}

		/// <summary>
		/// Half-transparent by default (alpha 128), so the background shows through the separator
		/// lines.
		/// </summary>
		private Color separatorColor = Color.FromArgb(128,50,50,80);
		[Description("Gibt die Farbe der Separatoren an")]
		[DefaultValue(typeof(Color), "128, 50, 50, 80")]
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Color SeparatorColor {
			get { return separatorColor; }
			set {
				if(separatorColor != value) {
					separatorColor = value;
					this.Invalidate();
				}
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public override Image BackgroundImage {
			get { return base.BackgroundImage; }
			set { base.BackgroundImage = value; }
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public override ImageLayout BackgroundImageLayout {
			get { return base.BackgroundImageLayout; }
			set { base.BackgroundImageLayout = value; }
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public new Padding Padding {
			get { return base.Padding; }
			set { base.Padding = value; }
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public override string Text {
			get { return base.Text; }
			set { base.Text = value; }
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new bool TabStop {
			get { return base.TabStop; }
			set { base.TabStop = value; }
		}
		
		///<summary>
		///Der Abstand des Bildes bzw. des Textes vom oberen Rand (von diesem ist er unten entfernt). Wird zur Berechnung der Höhe der ToolBar verwendet.
		///</summary>
		private int topBottomMargin = 7;
		///<summary>
		///Der Abstand des Bildes bzw. des Textes vom oberen Rand (von diesem ist er unten entfernt). Wird zur Berechnung der Höhe der ToolBar verwendet.
		///</summary>
		[Description("Definiert den oberen und den unteren Rand zwischen dem Steuerelement und dem Bild bzw. dem Text")]
		[DefaultValue(7)]
		[Category("Appearance")]
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int TopBottomMargin {
			get { return topBottomMargin; }
			set {
				// The margin is counted twice in the height, above and below.
				topBottomMargin = value;
				SetHeight();
				this.Invalidate();
			}
		}
		
		///<summary>
		///Definiert die horizontale Entfernung zwischen den einzelnen Schaltern
		///</summary>
		private int buttonMargin = 15;
		///<summary>
		///Definiert die horizontale Entfernung zwischen den einzelnen Schaltern
		///</summary>
		[Description("Definiert den horizontalen Rand zwischen den einzelnen Schaltern")]
		[DefaultValue(15)]
		[Category("Appearance")]
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int ButtonMargin {
			get { return buttonMargin; }
			set {
				buttonMargin = value;
				SetHeight();
				this.Invalidate();
			}
		}

		///<summary>
		///Abstand links und rechts vom Separator
		///</summary>
		private int separatorMargin = 15;
		///<summary>
		///Abstand links und rechts vom Separator
		///</summary>
		[Description("Gibt den horizontalen Abstand zwischen einem Separator und den Objekten links und rechts von diesem an")]
		[DefaultValue(15)]
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int SeparatorMargin {
			get { return separatorMargin; }
			set {
				separatorMargin = value;
				this.Invalidate();
			}
		}

		///<summary>
		///Definiert den linken Rand
		///</summary>
		private int leftMargin = 5;
		///<summary>
		///Definiert den linken Rand
		///</summary>
		[Description("Definiert den linken horizontalen Rand zum ersten Schalter")]
		[DefaultValue(5)]
		[Category("Appearance")]
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int LeftMargin {
			get { return leftMargin; }
			set {
				leftMargin = value;
				SetHeight();
				this.Invalidate();
			}
		}

		///<summary>
		///Definiert den vertikalen Rand
		///</summary>
		private int textMargin = 3;
		///<summary>
		///Definiert den vertikalen Rand
		///</summary>
		[Description("Definiert den vertikalen Rand zwischen dem Bild und dem Text")]
		[DefaultValue(3)]
		[Category("Appearance")]
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int TextMargin {
			get { return textMargin; }
			set {
				textMargin = value;
				SetHeight();
				this.Invalidate();
			}
		}

		///<summary>
		///Definiert die Breite des vertikalen Separators
		///</summary>
		private int separatorWidth = 2;
		///<summary>
		///Definiert die Breite des vertikalen Separators
		///</summary>
		[Description("Legt die Breite des Separators fest")]
		[DefaultValue(2)]
		[Category("Appearance")]
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int SeparatorWidth {
			get { return separatorWidth; }
			set {
				// Width of both separator pens; a separator line also advances the layout by this
				// width.
				separatorWidth = value;
				this.Invalidate();
			}
		}

		#endregion
		
		///<summary>
		///Enthält den Index des Schalters, der gerade gedrückt ist (oder -1)
		///</summary>
		private int pressedButtonIndex = -1;

		///<summary>
		///Enthält den Index des Schalters, über denen die Maus steht (oder -1)
		///</summary>
		private int highlightedButtonIndex = -1;

		[Description("Wird aufgerufen, wenn der Anwender auf einem der Buttons klickt")]
		[Category("Action")]
		public event AOToolBarClickHandler	ButtonClick;

#region Konstruktor/statischer Konstruktor
		public AOToolbar() : base() {
			// The logo is anchored to the right edge, so a width change must repaint the whole
			// control.
			this.SetStyle(ControlStyles.ResizeRedraw, true);
			this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
			// Without this style, setting BackColor to Color.Transparent below would throw.
			this.SetStyle(ControlStyles.SupportsTransparentBackColor,true);
			buttons = new AOToolbarButtonCollection(this);
			toolTip = new ToolTip();
			toolTip.AutoPopDelay = 99999;		//Egal wie lange der Anwender mit der Maus auf dem gleichen Button bleibt, der ToolTip wird immer angezeigt
			toolTip.ShowAlways = true;			//Auch wenn NICHT die selbe Form fokussiert ist
			
			this.Dock = DockStyle.Top;			//Standardmäßig ist die Toolbar am oberen Rand des Containers angedockt,
			// The toolbar cannot take focus, so mouse handling is its only input.
			TabStop = false;					//Aber die TAB-Taste darf nicht angehalten werden (deaktivieren der Fokus Möglichkeit)
			base.Enabled = true;
			base.Font = Globals.DefaultFont;
			base.ForeColor = Globals.DefaultButtonForeColor;
			base.BackColor = Color.Transparent;
			// Any change to the list reported by the collection triggers a repaint.
			buttons.Inserted += new CollectionChange(OnInsertedButton);
			buttons.Removed  += new CollectionChange(OnRemovedButton);
			buttons.Cleared  += delegate { highlightedButtonIndex = -1; };
			
			// This comes last because it reads the buttons and the Font set above.
			SetHeight();
		}

		/// <summary>
		/// Runs once per AppDomain, before the first instance. If loading fails, a message box is
		/// shown and every bitmap not yet assigned stays null.
		/// </summary>
		static AOToolbar() {
			#region statischer Konstruktor - Laden der Ereignisdaten
			try {
				System.Resources.ResourceManager resManager = new System.Resources.ResourceManager("AlneTia.Controls.Resources.Images_AOToolBar", typeof(AOToolbar).Assembly);
				BackgroundBitmap = (Bitmap)resManager.GetObject("BackgroundGraphit");
				LogoBackgroundBitmap = (Bitmap)resManager.GetObject("LogoBackground");
				LogoBitmap = (Bitmap)resManager.GetObject("Logo");
				PressedButtonBackgroundBitmap = (Bitmap)resManager.GetObject("Selection");
				HighlightedButtonBackgroundBitmap = (Bitmap)resManager.GetObject("Focus");
			} catch(Exception exc) {
				MessageBox.Show("The resources for the type '" + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name + "' could not be loaded: " + Utils.GetExceptionMessages(exc, Environment.NewLine), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			#endregion
		}
#endregion

#region OnPaint-Methoden
		///<summary>
		///Die zugehörige Paint-Methode
		///</summary>
		protected override void OnPaintBackground(PaintEventArgs e) {
			base.OnPaintBackground(e);
			Graphics g = e.Graphics;
			// The background bitmap is stretched over the whole control on every paint.
			g.DrawImage(BackgroundBitmap, 0, 0, Width, Height);
			g.FillRectangle(Brushes.White, 0, 0, Width, 0);	//White, weil: bei Graphit und "XP" dieselbe Farbe

			if(showLogo) {
				//Zuerst wird der Hintergrund des Logos gezeichnet
				float yPosition = (Height - LogoBackgroundBitmap.Height) / 2 - 3;	//Die Höhe der Toolbar vollständig verwenden (-3 ist dabei der Korektur-Wert, weil die Bol-Buttons kein vollständiges Alpha-Layer haben)
				g.DrawImage(LogoBackgroundBitmap, Width - LogoBackgroundBitmap.Width, yPosition);	//Am rechten Rand zeichnen

				yPosition = (Height - LogoBitmap.Height) / 2 - 1;				//Die Höhe der Toolbar vollständig verwenden
				// Integer division; an 80-wide background and a 60-wide logo give 10, so the logo
				// sits centred over its background at the right edge.
				float horizontalOverlay = (LogoBackgroundBitmap.Width - LogoBitmap.Width) / 2;	//Bitmaps sind gleich hoch?
				float xPosition = Width - LogoBitmap.Width - horizontalOverlay;	//Das Bitmap soll mittig des Bitmaps für den Hintergrund stehen
				g.DrawImage(LogoBitmap, xPosition, yPosition);					//AlneTia-Logo am rechten Rand zeichnen
			}
		}

		///<summary>
		///Die zugehörige Paint-Methode
		///</summary>
		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);
			Graphics g = e.Graphics;
			int xPosition = leftMargin;
			int yPosition = 0;
			Pen separatorPen = null;
			Pen disabledSeparatorPen = null;
			Brush foreColorBrush = null;
			System.Drawing.StringFormat format = System.Drawing.StringFormat.GenericTypographic;
			try {
				separatorPen = new Pen(separatorColor, separatorWidth);
				separatorPen.StartCap = System.Drawing.Drawing2D.LineCap.Round;
				separatorPen.EndCap = System.Drawing.Drawing2D.LineCap.Round;
				disabledSeparatorPen = new Pen(Color.Silver, separatorWidth);
				disabledSeparatorPen.StartCap = System.Drawing.Drawing2D.LineCap.Round;
				disabledSeparatorPen.EndCap = System.Drawing.Drawing2D.LineCap.Round;
				foreColorBrush = new SolidBrush(ForeColor);

				for(int i = 0; i < buttons.Count; i++) {
					yPosition = topBottomMargin;

					//Nur Zeichnen, wenn der Schalter sichtbar ist
					if(buttons[i].Visible) {
						//Falls erforderlich, Separator zeichnen
						if(buttons[i].IsSeparator) {
							//Den Margin zwischen den Buttons weglassen, aber den Margin für Separatoren verwenden
							//Das ist nötig, da der SeparatorMargin i.d.R. größer ist, als der ButtonMargin
							if(i > 0 && !Buttons[i - 1].IsSeparator) {
								// This undoes the ButtonMargin that the previous button added and
								// uses SeparatorMargin instead. For example, with LeftMargin 5, a
								// 40-wide button and ButtonMargin 10, x is 55 after the button and
								// the separator moves to 55 - 10 + 15 = 60. The check looks at the
								// previous list entry as stored, whether or not it is visible.
								xPosition -= buttonMargin;
								xPosition += separatorMargin;
							}
							// Positions and widths are assigned only while painting. Hit-testing
							// in the mouse handlers reads these values, so before the first paint
							// every entry sits at x 0.
							buttons[i].xPosition = xPosition;
							// A separator with text draws that text, vertically centred, instead
							// of a line. It then advances by the text width plus SeparatorMargin.
							// A separator line advances by the pen width plus SeparatorMargin.
							if(buttons[i].SeparatorText != null) {
								SizeF textSize = g.MeasureString(buttons[i].SeparatorText, this.Font, 0, System.Drawing.StringFormat.GenericTypographic);
								float textYPos = (Height - textSize.Height) / 2;
								Color c;
								if(Enabled)
									c = this.ForeColor;
								else
									c = Constants.DISABLED_CONTROL_TEXTCOLOR;
								using(Brush textBrush = new SolidBrush(c))
									g.DrawString(buttons[i].SeparatorText, this.Font, textBrush, xPosition, textYPos);
								xPosition += (int) textSize.Width + separatorMargin;
							} else {
								int y1 = yPosition;
								// The line runs from TopBottomMargin down to 5 pixels above the
								// bottom margin. The round caps extend it by half the pen width at
								// each end.
								int y2 = Height - topBottomMargin - 5;
								if(Enabled) {
									g.DrawLine(separatorPen, xPosition, y1, xPosition, y2);

									xPosition += (int)separatorPen.Width + separatorMargin;
								} else {
									g.DrawLine(disabledSeparatorPen, xPosition, y1, xPosition, y2);

									xPosition += (int)disabledSeparatorPen.Width + separatorMargin;
								}
							}
						} else {
							buttons[i].xPosition = xPosition;
							Image image = null;
		
							//Sollte der Schalter disabled sein, so wird das Disabled-Bild gezeichnet, falls es vorhanden ist
							if(!buttons[i].Enabled || !Enabled) {
								image = buttons[i].DisabledImage;
							} else {
								image = buttons[i].NormalImage;
							}
							float buttonWidth = g.MeasureString(buttons[i].Text, this.Font, -1, format).Width;
						
							if(image == null) {
								// When there is no image, a placeholder bitmap is built. It is 10
								// pixels wider than the caption and exactly ImageHeight tall, so
								// it is drawn unscaled below. The button then becomes caption
								// width + 10 and the placeholder starts at the button's left edge
								// (xOut 0).
								image = new Bitmap((Int32)(buttonWidth+10), imageHeight);
								Graphics imageGraphics = Graphics.FromImage(image);
								if(buttons[i].state == AOToolbarButton.State.MouseOver) {
									using(Brush imageGraphicsBrush = new SolidBrush(Color.AliceBlue))
										imageGraphics.FillRectangle(imageGraphicsBrush, 0, 0, buttonWidth+10, imageHeight);
								} else {
									using(Brush imageGraphicsBrush = new SolidBrush(Color.WhiteSmoke))
										imageGraphics.FillRectangle(imageGraphicsBrush, 0, 0, buttonWidth+10, imageHeight);
								}
								using(Pen imageGraphicsPen = new Pen(Color.Black, 1))
									imageGraphics.DrawRectangle(imageGraphicsPen, 0, 0, buttonWidth+10, imageHeight);
								imageGraphics.Dispose();
							}
							
							if(image != null) {
								#region image zeichnen
								float yOutOfFocus = 2;

								//Verhältnis der neuen Breite des Bildes zur alten Breite berechnen (Verhältnis Y/X)
								float newYToXRelation = ((float)imageHeight / (float)image.Height);
							
								// The button is as wide as the wider of the caption and the scaled
								// image. For example, a 48x48 image with ImageHeight 32 scales by
								// 0.667 to 32 wide. A 25-wide caption gives a 32-wide button, and
								// a 50-wide caption keeps 50.
								if(image.Width * newYToXRelation > buttonWidth) {
									buttonWidth = image.Width * newYToXRelation;
								}

								//Die Breite des skalierten Bildes berechnen
								float scaledImageWidth = image.Width * newYToXRelation;
								
								// The image is centred in the button. With a 50-wide button and a
								// 32-wide image, xOut = (50 - 32) / 2 = 9, truncated to a whole
								// pixel.
								float xOut = (int)((buttonWidth - scaledImageWidth) / 2);
							
								//Wenn der Button aktiv ist, einen Hintergrund zeichnen (wenn es der HighlightButton ist, wird immer ein Hintergrund gezeichnet)
								if(buttons[i].Enabled) {
									// The hover/pressed background is a square 4 pixels larger
									// than the larger of the scaled image width and ImageHeight.
									// It is shifted 2 pixels left and up, leaving a 2-pixel frame.
									// For a 32x32 image it is 36x36. Only the button's own Enabled
									// flag is checked here, not the toolbar's.
									float newBitmapSize = Math.Max(scaledImageWidth, this.ImageHeight) + 4;
									float outOfFocus = (this.ImageHeight - newBitmapSize) / 2;
									switch(buttons[i].state) {
										case AOToolbarButton.State.Pressed:
											g.DrawImage(PressedButtonBackgroundBitmap, xPosition + xOut - yOutOfFocus, yPosition - yOutOfFocus, newBitmapSize, newBitmapSize);	//kompletter Rand: 4
											break;
										case AOToolbarButton.State.MouseOver:
											g.DrawImage(HighlightedButtonBackgroundBitmap, xPosition + xOut - yOutOfFocus, yPosition - yOutOfFocus, newBitmapSize, newBitmapSize);	//kompletter Rand: 4
											break;
									}
								}

								g.DrawImage(image, xPosition + xOut, yPosition, scaledImageWidth, imageHeight);
								if(image != buttons[i].NormalImage && image != buttons[i].DisabledImage)
									image.Dispose();
								#endregion
							}

							SizeF textSize = g.MeasureString(buttons[i].Text, this.Font);
							// Captions are bottom-aligned: their top is TopBottomMargin plus the
							// caption height above the bottom edge, independent of the image
							// height.
							yPosition = Height - topBottomMargin - (int)textSize.Height;
							// Only the named Color.Transparent turns the contour off. Color
							// equality also compares the named state, so a zero-alpha color made
							// with FromArgb is unequal and still takes this path.
							if(contourEdgeColor != Color.Transparent) {
								//Wenn Lichtkante aktiviert ist, einen heller Schatten zeichnen
								using(Brush contourBrush = new SolidBrush(contourEdgeColor))
									g.DrawString(buttons[i].Text, this.Font, contourBrush, xPosition + (int)((buttonWidth - textSize.Width) / 2) + 1, yPosition + 1);
							}
							// The contour copy is drawn first, 1 pixel right and down, so the
							// caption is painted over it. Centring uses this default-format
							// measurement, while the button width was measured with
							// GenericTypographic.
							g.DrawString(buttons[i].Text, this.Font, foreColorBrush, xPosition + (int)((buttonWidth - textSize.Width) / 2), yPosition);

							// The stored width is what the mouse handlers compare against. The
							// next element starts ButtonMargin pixels after this button's right
							// edge.
							buttons[i].width = (int)buttonWidth;
							xPosition += (int)buttonWidth + buttonMargin;
						}
					}
				}
			} finally {
				separatorPen.Dispose();
				disabledSeparatorPen.Dispose();
				foreColorBrush.Dispose();
			}
		}
#endregion

#region OnMouseDown- bzw. OnMouseUp-Methoden (für das Aufklappen bzw. Zuklappen der Schalter)

		///<summary>
		///Die zugehörige Ereignisbehandlungsmethode
		///</summary>
		protected override void OnMouseDown(MouseEventArgs e) {
			base.OnMouseDown(e);
			//Über alle Schalter in der ToolBar wandern
			for(int i = 0; i < buttons.Count; i++) {
				//Alle nicht unsichtbaren Schalter untersuchen, ob die Mausposition über deren Handlebereich steht
				//Zusätzlich darf der Schalter kein Separator sein
				if(buttons[i].Visible && !buttons[i].IsSeparator){
					//Befindet sich der angeklickte Schalter über der xPosition des aktuellen Schalters?
					if(e.X >= buttons[i].xPosition && e.X <= (buttons[i].xPosition + buttons[i].width)) {
						// Any mouse button presses. A disabled button under the pointer still ends
						// the search, so nothing is pressed.
						if(buttons[i].Enabled) {
							buttons[i].state = AOToolbarButton.State.Pressed;
							pressedButtonIndex = i;
							this.Invalidate();
						}
						return;
					} else {
						//Kein gültiger Schalter angeklickt
					}
				}
			}
		}

		///<summary>
		///Die zugehörige Ereignisbehandlungsmethode
		///</summary>
		protected override void OnMouseUp(MouseEventArgs e) {
			base.OnMouseUp(e);
			//Über alle Schalter in der ToolBar wandern
			for(int i = 0; i < buttons.Count; i++) {
				//Alle nicht unsichtbaren, nicht deaktivierten Schalter untersuchen, ob die Mausposition über deren Handlebereich steht
				//Zusätzlich darf der Schalter kein Separator sein
				if(buttons[i].Visible && !buttons[i].IsSeparator) {
					//Befindet sich der angeklickte Schalter über der xPosition des aktuellen Schalters?
					if(e.X >= buttons[i].xPosition && e.X <= (buttons[i].xPosition + buttons[i].width)) {
						if(buttons[i].Enabled) {
							buttons[i].state = AOToolbarButton.State.MouseOver;
							this.Invalidate();
						
							// A click is raised only when press and release hit the same button
							// index and that button is enabled. Invalidate only queues a repaint,
							// so handlers run before the new state is painted.
							if(pressedButtonIndex == i) {
								if(ButtonClick != null)
									ButtonClick(this, new AOToolbarClickEventArgs(this.Buttons[i]));
							}
						}
						// Cleared only when the release lands on a button. A release elsewhere
						// leaves the index from the last press.
						pressedButtonIndex = -1;
						return;
					} else {
						//Nichts anklickt, da die Maus nicht auf dem Schalter steht
					}
				}
			}
		}
#endregion

#region OnMouse-Ereignisse
		///<summary>
		///Die zugehörige Ereignisbehandlungsmethode
		///</summary>
		protected override void OnMouseMove(MouseEventArgs e) {
			base.OnMouseMove(e);
			//Über alle Schalter in der ToolBar wandern
			for(int i = 0; i < buttons.Count; i++) {			
				//Alle nicht unsichtbaren Schalter untersuchen, ob die Mausposition über deren Handlebereich steht
				//Zusätzlich darf der Schalter kein Separator sein
				if(buttons[i].Visible && !this.buttons[i].IsSeparator) {
					//Befindet sich der angeklickte Schalter über der xPosition des aktuellen Schalters?
					if(e.X >= buttons[i].xPosition && e.X <= (buttons[i].xPosition + buttons[i].width)) {				
						//Wenn der gerade Geklickte nicht der gleiche wie der Vorherige ist
						if(highlightedButtonIndex != i) {
							//Lese den Resoure-String aus, falls dieser vorhanden ist
							string s;
							// A non-empty ToolTipResource, looked up through the ResourceHandler,
							// takes precedence over ToolTip. Without a handler, ToolTip is always
							// used.
							if(this.ResourceHandler != null) {
								if(buttons[i].ToolTipResource != null && buttons[i].ToolTipResource.Length > 0) {
									s = this.ResourceHandler.GetString(this.buttons[i].ToolTipResource);
								} else {
									//Ansonsten, lese den ToolTip
									s = buttons[i].ToolTip;
								}
							} else {
								s = buttons[i].ToolTip;
							}
							//Besitzt der Button einen ToolTip, so wird dieser angezeigt
							if(s != null && s.Length > 0) {
								// One ToolTip is attached to the whole toolbar control, not to
								// each button. The text is therefore replaced each time the
								// pointer enters another button.
								toolTip.RemoveAll();
								toolTip.SetToolTip(this, s);
							}

							// Only one button is highlighted at a time; the previous one goes back
							// to Normal before the new index is stored.
							if(highlightedButtonIndex > -1)
								buttons[highlightedButtonIndex].state = AOToolbarButton.State.Normal;

							highlightedButtonIndex = i;
							buttons[i].state = AOToolbarButton.State.MouseOver;
							this.Invalidate();
						} else {
							//Versichern, dass der ToolTip nicht mehr angezeigt wird
							if(!toolTip.Active)
								toolTip.Active = true;
						}
						return;
					} else {
						//Nichts zu tun, da die Maus nicht auf dem Schalter steht	
					}
				}
			}
			// Reached when the pointer is over no visible, non-separator button, such as margins,
			// separators or the area to the right.
			if(highlightedButtonIndex > -1) {
				this.buttons[this.highlightedButtonIndex].state = AOToolbarButton.State.Normal;
				this.highlightedButtonIndex = -1;
				this.Invalidate();
			}
		}

		///<summary>
		///Die zugehörige Ereignisbehandlungsmethode
		///</summary>
		protected override void OnMouseLeave(EventArgs e) {
			// A pressed button keeps its highlight index, so OnMouseUp can still match it.
			base.OnMouseLeave(e);
			if(highlightedButtonIndex > -1) {
				if(buttons[highlightedButtonIndex].state != AOToolbarButton.State.Pressed) {
					buttons[highlightedButtonIndex].state = AOToolbarButton.State.Normal;
					highlightedButtonIndex = -1;
				} else {
					//Wenn der Button gedrückt ist (MouseDown), soll der hervorgehobene Button nicht entladen werden
				}
			}
			this.Invalidate();
		}

		///<summary>
		///Wird aufgerufen, wenn die ToolBar aktiviert bzw. deaktiviert wird
		///</summary>
		protected override void OnEnabledChanged(EventArgs e) {
			#region OnEnabledChanged
			// Painting chooses disabled images and colours from Enabled, so the whole toolbar is
			// redrawn.
			this.Invalidate();
			base.OnEnabledChanged(e);
			#endregion
		}
#endregion

#region Tools
		///<summary>
		/// Bestimmt die neue Höhe der ToolBar
		///</summary>
		internal void SetHeight() {
			using(Graphics g = this.CreateGraphics()) {
				//Bestimmen, ob überhaupt Texte vorhanden sind
				bool isEmptyToolbar = true;
				for(int i = 0; i < buttons.Count; i++) {
					// Every entry's Text counts, including hidden buttons. SeparatorText does not
					// count.
					if(buttons[i].Text != null && buttons[i].Text.Length > 0) {
						isEmptyToolbar = false;
						break;
					}
				}
				if(!isEmptyToolbar) {
					System.Drawing.StringFormat format = System.Drawing.StringFormat.GenericTypographic;
					this.fontHeight = (int)g.MeasureString("X", this.Font, -1, format).Height;
					// The height is derived, never set directly. With text: 2 x TopBottomMargin +
					// ImageHeight + TextMargin + the height of "X". For example, with font height
					// 13 and the defaults: 7 * 2 + 32 + 3 + 13 = 62. Without any caption the text
					// part is dropped: 7 * 2 + 32 = 46.
					base.Height = this.topBottomMargin * 2 + this.imageHeight + this.textMargin + this.fontHeight;
				} else {
					//Nur Images vorhanden
					this.fontHeight = 0;
					base.Height = this.topBottomMargin * 2 + this.imageHeight;
				}
			}
		}
#endregion

#region Sammlungs-Ereignisbehandlungsmethoden
		///<summary>
		///Wird nach dem erzeugen eines neuen Elements aufgerufen
		///</summary>
		protected virtual void OnInsertedButton(int index, object value) {
			this.Invalidate();
		}

		///<summary>
		///Wird nach dem entfernen eines neuen Elements aufgerufen
		///</summary>
		protected virtual void OnRemovedButton(int index, object value) {
			if(highlightedButtonIndex == index)
				highlightedButtonIndex = -1;
			else if(highlightedButtonIndex > index)
				highlightedButtonIndex--;
			this.Invalidate();
		}
#endregion
	}

	/// <summary>
	/// Enthält alle Informationen für einen Schalter in der ToolBar
	/// </summary> 
	[Serializable]
	public class AOToolbarButton {
		///<summary>
		///Die zugehörige AOToolbarButtonCollection
		///</summary>
		[NonSerialized]
		internal AOToolbarButtonCollection	Parent;			//Der hierarchischer Eltern

		/// <summary>
		/// Written by OnPaint and read by the toolbar's hit tests; never set by the button itself.
		/// </summary>
		internal int xPosition, width;							//Die X-Position und die Breite des Schalters (wird im OnPaint()-Ereignis jeweils bestimmt)

		///<summary>
		///Die private Variable, die die Information über den Text des Buttons enth&auml;lt
		///</summary>
		private string			text;						//Info-Container für den Text des Buttons
		///<summary>
		///Die private Variable, die die Information über den Namen des Buttons enth&auml;lt
		///</summary>	
		private string			name;						//Info-Container für den Namen des Buttons
		///<summary>
		///Ein ToolTip der im SymbolLegende ausgegeben wird wenn der Anwender die Mousi über einen Button führt
		///</summary>
		private string			toolTip;
		///<summary>
		///Ein ToolTipResource der im SymbolLegende ausgegeben wird wenn der Anwender die Mousi über einen Button führt
		///</summary>
		private string			toolTipResource;

		///<summary>
		///Informationen für Anwender (zur belibigen Ablage eines Wertes)
		///</summary>
		private object			tag;

		///<summary>
		///Der Status-Zustandes des Buttons (für die Darstellung des Buttons)
		///</summary>
		internal State state = State.Normal;

		///<summary>
		///Private Variable für den Zugriff auf das Normal-Image
		///</summary>
		private System.Drawing.Image			normalImage;	//Zugriffs-Variable für das Normal-Image

		///<summary>
		///Private Variable für den Zugriff auf das Disabled-Image
		///</summary>
		private System.Drawing.Image			disabledImage;	//Zugriffs-Variable für das Disabled-Image
		
		///<summary>
		///Zeigt an, ob es sich bei dem Schalter um einen "drücken"- oder einen Separator handelt
		///</summary>
		private bool			isSeparator;
		///<summary>
		///Definiert, ob der Schalter sichtbar ist
		///</summary>
		private bool			visible;
		///<summary>
		///Definiert ob der Button aktiviert ist
		///</summary>
		private bool			enabled;
		///<summary>
		///Enthält den Separatortext (wenn IsSeparator true ist)
		///</summary>
		private string separatorText = null;
		///<summary>
		///Zustände eines Buttons
		///</summary>
		internal enum State { 
			///<summary>
			///Der Button ist unberührt
			///</summary>
			Normal=0,
			///<summary>
			///Der Button ist gedrückt
			///</summary>
			Pressed=1,
			///<summary>
			///Der Button ist nicht gedrückt, über dem aber die Mause steht
			///</summary>
			MouseOver=2
		}
		
		///<summary>
		/// Der Textinhalt des Schalters
		/// Wird der Text geändert, wird die Darstellung der ToolBar aktualisiert
		///</summary>
		[Description("Der Text des Schalters")]
		[Category("Data")]
		public string Text {
			get { return text; }
			set {
				text = value;
				// A button that is not in a collection only stores the value. Refresh repaints at
				// once, while the image and flag setters below only invalidate.
				if(Parent != null && Parent.Parent != null)
					Parent.Parent.Refresh();
			}
		}

		///<summary>
		/// Der Name des Schalters. Wird im ButtonClick-Ereignis als Identifizierung benötigt
		///</summary>
		[Description("Der Name des Schalters. Zur Identifikation im ButtonClick-Ereignis")]
		[Category("Data")]
		public string Name {
			get { return name; }
			set { name = value; }
		}

		///<summary>
		/// Der ToolTip eines Schalters der im der SymbolLegende ausgegeben wird wenn der Anwender die Mousi über einen Button führt
		///</summary>
		[Description("Definiert einen ToolTip, der automatisch angezeigt wird wenn der Anwender die Maus auf den Button führt")]
		[Category("Behavior")]
		public string ToolTip {
			get { return toolTip; }
			set { toolTip = value; }
		}

		///<summary>
		/// Der Ressourcenname des ToolTips eines Schalters, der über den ResourceHandler der ToolBar ausgelesen wird
		///</summary>
		[Description("Definiert den Resourcennamen eines ToolTip, der automatisch aus der Ressource ausgelesen ist, die in der ToolBar angegeben ist")]
		[Category("Behavior")]
		public string ToolTipResource {
			get { return toolTipResource; }
			set { toolTipResource = value; }
		}

		///<summary>
		/// Informationscontainer. Wird von der ToolBar nicht verwendet, steht lediglich dem Anwender als Container für Informationen zur Verfügung
		/// Wird der Tag geändert, wird die Darstellung der ToolBar nicht aktualisiert
		///</summary>
		[Description("Tag zur freien Verwendung")]
		[Category("Data")]
		public object Tag {
			get { return tag; }
			set { tag = value; }
		}

		///<summary>
		/// Das Bild, welches gezeichnet wird, wenn der Button nicht ausgewählt ist
		/// Wird das Bild geändert, wird die Darstellung der ToolBar aktualisiert
		///</summary>
		[Description("Das Bild, das auf dem Schalter ausgegeben wird, wenn dieser unbetätigt ist")]
		[Category("Appearance")]
		public System.Drawing.Image NormalImage {
			get { return normalImage; }
			set {
				normalImage = value;
				if(Parent != null && Parent.Parent != null)
					Parent.Parent.Invalidate();
			}
		}

		///<summary>
		/// Das Bild, welches gezeichnet wird, wenn der Button ausgegraut dargestellt wird
		/// Wird das Bild geändert, wird die Darstellung der ToolBar aktualisiert
		///</summary>
		[Description("Das Bild, das auf dem Schalter ausgegeben wird, wenn dieser deaktiviert ist")]
		[Category("Appearance")]
		public System.Drawing.Image DisabledImage {
			get { return disabledImage; }
			set {
				disabledImage = value;
				if(Parent != null && Parent.Parent != null)
					Parent.Parent.Invalidate();
			}
		}

		///<summary>
		/// Gibt an ob dieser Schalter als Separator oder als "gewöhnlicher" Schalter zu behandeln ist.
		/// Separatoren können keine normalen Schalter sein und umgekehrt auch nicht.
		///</summary>
		[Description("Gibt an, ob es sich bei diesem \"Schalter\" um einen Separator handelt")]
		[DefaultValue(false)]
		[Category("Apperance")]
		public bool IsSeparator {
			get { return isSeparator; }
			set { isSeparator = value; }
		}

		///<summary>
		///Definiert den Separator-Text
		///</summary>
		[Description("Wenn IsSeparator true ist, kann hier ein Text angegeben werden, der dann als Separator ausgegeben wird")]
		[DefaultValue(null)]
		public string SeparatorText {
			get { return separatorText; }
			set { separatorText = value; }
		}

		///<summary>
		/// Bestimmt, ob der Schalter vorhanden oder nur Blindsichtbar ist
		/// Wird der Wert geändert, wird die Darstellung der ToolBar aktualisiert
		///</summary>
		[Description("Definiert, ob der Schalter sichtbar ist")]
		[DefaultValue(true)]
		[Category("Appearance")]
		public bool Visible {
			get { return visible; }
			set {
				visible = value;
				if(Parent != null && Parent.Parent != null)
					Parent.Parent.Invalidate();
			}
		}

		///<summary>
		/// Bestimmt, ob der Schalter aktiviert und somit auch auszuwählen ist
		/// Wird der Wert geändert, wird die Darstellung der ToolBar aktualisiert
		///</summary>
		[Description("Definiert, ob der Schalter aktiviert ist")]
		[DefaultValue(true)]
		[Category("Appearance")]
		public bool Enabled {
			get { return enabled; }
			set {
				enabled = value;
				if(Parent != null && Parent.Parent != null)
					Parent.Parent.Invalidate();
			}
		}
		
		///<summary>
		///Konstruktor des Schalters
		///</summary>
		public AOToolbarButton() {
			isSeparator = false;
			enabled = true;
			visible = true;
		}
	}

	/// <summary>
	///Auflistung zur Verwaltung der Schaltern
	/// </summary> 
	public class AOToolbarButtonCollection : CollectionWithEvents {
		///<summary>
		/// Die ToolBar, zu der die Auflistung gehört
		///</summary>
		internal AOToolbar	Parent;
		
		///<summary>
		/// Die Methode fügt der Auflistung einen Schalter hinzu
		///</summary>
		public AOToolbarButton Add(AOToolbarButton button) {
			// An unnamed button is named from the count after adding. For example, with two
			// entries it becomes "tbbButton3". The name is not checked against existing names.
			if(button == null)
				throw new ArgumentNullException("button");
			if(button.Name == null || button.Name == "") {
				button.Name = "tbbButton" + (this.InnerList.Count + 1).ToString();
			}
			button.Parent = this;
			this.List.Add(button);
			
			// Called after the button is added, because a button with text can increase the
			// height.
			this.Parent.SetHeight();
			this.Parent.Refresh();
			return button;
		}

		///<summary>
		/// Die Methode fügt der Auflistung ein ganzes Feld von Schaltern hinzu
		///</summary>
		public void AddRange(AOToolbarButton[] buttons) {
			// Buttons are added one by one. Height and repaint are updated once at the end.
			foreach(AOToolbarButton button in buttons) {
				if(button.Name == null || button.Name == "") {
					button.Name = "tbbButton" + (this.InnerList.Count + 1).ToString();
				}
				button.Parent = this;
				this.List.Add(button);
			}
			this.Parent.SetHeight();
			this.Parent.Refresh();
		}

		///<summary>
		/// Die Methode entfernt einen Schalter aus der Auflistung
		///</summary>
		public void Remove(AOToolbarButton button) {
			this.List.Remove(button);
			this.Parent.Refresh();
		}

		///<summary>
		/// Die Methode fügt der Auflistung einen Schalter, unter Angabe der Position in der Auflistung hinzu
		///</summary>
		public void Insert(int index, AOToolbarButton button) {
			this.List.Insert(index, button);
			// Parent is set after insertion. The height is recomputed here, as in Add.
			button.Parent = this;
			this.Parent.SetHeight();
			this.Parent.Refresh();
		}

		///<summary>
		/// Die Methode prüft, ob ein Schalter in der Aufzählung enthalten ist
		///</summary>
		public bool Contains(AOToolbarButton button) {
			return this.List.Contains(button);
		}

		///<summary>
		/// Die Methode gibt den Index eines Schalters in der Aufzählung an
		///</summary>
		public int IndexOf(AOToolbarButton button) {
			return this.List.IndexOf(button);
		}
		
		///<summary>
		/// Liest die Schalter aus der Aufzählung aus
		///</summary>
		public AOToolbarButton this[int index] {
			get { return (AOToolbarButton)this.List[index]; }
		}

		///<summary>
		/// Liest die Schalter aus der Aufzählung zu einem Bezeichner aus
		///</summary>
		public AOToolbarButton this[string name] {
			get { 
				for(int i = 0; i < this.InnerList.Count; i++) {
					AOToolbarButton button = (AOToolbarButton) this.InnerList[i];
					// Case-sensitive ordinal comparison. With duplicate names the first entry in
					// list order is returned, and an unknown name gives null.
					if(button.Name == name)
						return button;
				}
				return null;
			}
		}

		///<summary>
		/// Erzeugt eine ButtonCollection
		///</summary>
		public AOToolbarButtonCollection(AOToolbar parent) {
			// Must not be null: Add, AddRange, Insert and Remove call into the toolbar.
			Parent = parent;
		}

	}

	/// <summary>
	/// Ereignisbehandlungsdaten für das AOToolBarClickHandler-Ereignis
	/// </summary>
	public class AOToolbarClickEventArgs : EventArgs {
		///<summary>
		///Der ToolBar-Schalter, der bei diesem Ereignis gerade angeklickt ist
		///</summary>
		public readonly AOToolbarButton Button;
		///<summary>
		///Der ToolBar-Name des Schalters, der bei diesem Ereignis gerade angeklickt ist
		///</summary>
		public string ButtonName {get {return Button.Name;}}
		///<summary>
		///Initialisiert die Ereignisbehandlungsdaten
		///</summary>
		internal AOToolbarClickEventArgs(AOToolbarButton button) {Button = button;}
	}
}
