/*
 * Draws a horizontal row of dot images and fills them from the left in proportion to a 0–100
 * percent value, with a caption centred below and an optional border. While an animation runs, it
 * instead shows a short block of filled dots that slides back and forth. The number of dots is
 * worked out from the control width, the scaled dot bitmap and XMargin, and both painting and the
 * animation read it. StartAnimation sets the animationRunning flag and starts a BackgroundWorker,
 * which moves currentAnimationIndex and requests repaints through ProgressChanged. EndAnimation
 * clears the flag and asks the worker to cancel, and RunWorkerCompleted restarts the worker if
 * animation was requested again in between. Setting Value also ends a running animation.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using AlneTia.Utils;
using AlneTia.Common;

namespace AlneTia.Controls
{
	/// <summary>
	/// Implementiert die übliche Art des Fortschrittsbalken realisiert mit Punkten, die während des Fortschritts gefüllt werden
	/// </summary>
	public class AOProgressBar : Control, IAOControl
	{
		#region Properties

		[Description("Gibt den Prozentwert für die aktuelle Anzeige des Fortschrittsbalkens an")]
		[Category("Data")]
		[DefaultValue( 0 )]
		public int Percent
		{
			get { return percent; }
			// Out-of-range values are stored as given; OnPaint clamps the field to 0–100 before
			// drawing.
			set { percent = value; Invalidate(); }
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
				base.Font = value;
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
				base.ForeColor = value;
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
				if (base.BackColor != value)
					base.BackColor = value;
			}
		}
		[Description("Definiert die Farbe des Rahmens")]
		[Category("Appearance")]
		[DefaultValue(typeof(Color), "Transparent")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Color BorderColor
		{
			get { return borderColor; }
			set { borderColor = value; Invalidate(); }
		}
		[Description("Gibt den horizontalen Rand zwischen Steuerelement und erstem Punkt und den einzelnen Punkten an")]
		[DefaultValue( 2 )]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int XMargin
		{
			get { return xMargin; }
			// There is no repaint here, so a new value shows at the next paint; it also changes
			// NumberOfDots, because the dot pitch includes this margin.
			set { xMargin = value; }
		}
		[Description("Gibt den vertikalen Rand zwischen Steuerelement und dem Punkten und den Punkten und dem Text an")]
		[DefaultValue(2)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int YMargin
		{
			get { return yMargin; }
			set { yMargin = value; }
		}
		[Description("Gibt die aktuelle Anzahl von Punkten zurück")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public int NumberOfDots
		{
			get
			{
				lock (normalDotBitmap)
				{
					// The width is divided by one dot pitch (scaled bitmap width plus XMargin) and
					// truncated, e.g. width 200, 10px bitmap, factor 1, margin 2 gives 200/12 =
					// 16.67, so 16 dots. The leading margin before the first dot is not
					// subtracted. The lock is shared with OnPaint, and the worker thread also
					// reads this property.
					return (int)(Width / (normalDotBitmap.Width * dotSizeFactor + XMargin));
				}
			}
		}
		[Description("Gibt die aktuelle Anzahl von gefüllten Punkten zurück")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public int NumberOfFilledDots
		{
			// Truncates, so with 16 dots 50% gives 8 filled dots and 99% gives 15.84, so 15; every
			// dot is filled only at 100%.
			get { return (int)(NumberOfDots * (percent / 100.0f)); }
		}
		[Description("Gibt die Pause zwischen den einzelnen Schritten einer Animation an (in Millisekunden)")]
		[DefaultValue( 80 )]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public int AnimationPause
		{
			get { return animationPause; }
			set { animationPause = value; }
		}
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
		[Description("Gibt den Faktor der Skalierung der Punkte an, die den Fortschritt anzeigen")]
		[DefaultValue(1)]
		public float DotSizeFactor
		{
			get { return dotSizeFactor; }
			set
			{
				// Repaints only on a real change; the factor scales both bitmaps, so it also
				// changes NumberOfDots and the text position.
				if (dotSizeFactor != value)
				{
					dotSizeFactor = value;
					Invalidate();
				}
			}
		}
		#endregion

		#region Member

		// Hintergrund
		private Bitmap normalDotBitmap;
		private Bitmap filledDotBitmap;
		// Animation
		private BackgroundWorker animationWorker = new BackgroundWorker();
		/// <summary>
		/// This is the requested animation state, read by OnPaint, the Value setter, OnResize and
		/// RunWorkerCompleted; the worker itself stops only on cancellation.
		/// </summary>
		private bool animationRunning = false;
		/// <summary>
		/// Zero-based index of the leftmost dot of the moving block, changed only by the worker
		/// loop.
		/// </summary>
		private int currentAnimationIndex = 0;
		/// <summary>
		/// Length of the moving block, set by CalculateNumberOfAnimationDots to 1, 2 or 3.
		/// </summary>
		private int currentAnimationNumberOfDots = 0;
		private bool animationIsRunningToTheRightSide = true;
		// Punkte
		private int percent = 0;
		private Color borderColor = Color.Transparent;
		private int xMargin = 2;
		private int yMargin = 2;
		private int animationPause = 80;
		private float dotSizeFactor = 1; 
		#endregion

		#region 'ctor & management
		/// <summary>
		/// Standard-'ctor
		/// </summary>
		public AOProgressBar( )
		{
			// Resourcen laden
			System.Resources.ResourceManager resourceManager = new System.Resources.ResourceManager("AlneTia.Controls.Resources.Images_AOProgressBar", typeof(AOToolbar).Assembly);
			// Both bitmaps supply the dot size and also serve as lock objects in the painting and
			// counting code.
			normalDotBitmap = (Bitmap)resourceManager.GetObject( "NormalDot" );
			filledDotBitmap = (Bitmap)resourceManager.GetObject( "FilledDot" );
			// Größe und Positionen
			int height = 35;
			Size = new Size(200, height);

			// Besondere Eigenschaften des Steuerelements
			SetStyle( ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true );
			SetStyle( ControlStyles.Selectable, false );
			TabStop = false;
			SetStyle( ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true );

			// Standard-Eigenschaften belegen
			ForeColor = Globals.DefaultForeColor;
			// This works only because SupportsTransparentBackColor was enabled just above; Control
			// rejects a transparent BackColor without that style.
			BackColor = Color.Transparent;
			Font = Globals.DefaultFont;

			// Animations-Worker initialisieren
			animationWorker.WorkerSupportsCancellation = true;
			// ReportProgress throws unless this is set, and CancelAsync likewise needs
			// WorkerSupportsCancellation.
			animationWorker.WorkerReportsProgress = true;

			// Events registrieren
			animationWorker.DoWork += new DoWorkEventHandler( animationWorker_DoWork );
			animationWorker.ProgressChanged += new ProgressChangedEventHandler( animationWorker_ProgressChanged );
			animationWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler( animationWorker_RunWorkerCompleted );
		}

		/// <summary>
		/// Startet die 'Lauf-Animation'
		/// </summary>
		public void StartAnimation()
		{
			// The block length is recomputed from the current width on every start.
			CalculateNumberOfAnimationDots();
			animationRunning = true;
			// If the worker is still busy it either keeps running, or it is restarted in
			// RunWorkerCompleted once a pending cancellation has ended the loop.
			if (!animationWorker.IsBusy)
				animationWorker.RunWorkerAsync();
		}
		/// <summary>
		/// Beendet die Animation
		/// </summary>
		public void EndAnimation()
		{
			animationRunning = false;
			// CancelAsync only sets CancellationPending; the loop notices it after its current
			// sleep, so the worker can stay busy briefly after this returns.
			animationWorker.CancelAsync();
		} 
		#endregion

		#region IAOControl-Implementierung (Value)

		[Description("Verwaltet den Wert des Steuerelements")]
		[Browsable(false)]
		[Category("AlneTia-Datenbindung")]
		public object Value
		{
			get { return this.percent; }
			set
			{
				// Callers see ArgumentOutOfRangeException for any failure, because the inner
				// conversion exception is caught again by the outer catch.
				try
				{
					if (value == null)
						this.percent = 0;
					else
					{
						try
						{
							// Convert.ToInt32 accepts numeric strings and rounds fractions to the
							// nearest even integer, e.g. 42.6 gives 43 and 42.5 gives 42.
							this.percent = Convert.ToInt32( value );
						}
						catch
						{
							throw new Exception("Value der AOProgressBar kann nur null oder ein int-Wert sein");
						}
					}
					// wenn eine Animation läuft, beende sie, da der Wert angepasst wurde
					if (animationRunning)
						EndAnimation();
					// Percent is not range-checked here either; OnPaint clamps it.
					Invalidate(); // Control neuzeichnen
				}
				catch
				{
					throw new ArgumentOutOfRangeException( "Value", value, Globals.ResourceHandler.GetString( "exception_InvalidValueValue_ProgressBar" ));
				}
			}
		}

		#endregion

        #region Paintroutinen
		/// <summary>
		/// Zeichnet den Inhalt dieses Steuerelements.
		/// </summary>
		/// <param name="e">PaintEventArgs</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

			// Referenz auf das Zeichenfeld speichern
			Graphics graphics = e.Graphics;
			// Qualitätseinstellungen
			GraphicUtils.SetGraphicsQuality( graphics, true );

			// Wertbereich prüfen
			if (percent < 0)
				percent = 0;
			if (percent > 100)
				percent = 100;

			// Standard-Kreise zeichnen
			// (Innerer-)Margin und Positionen
			float xDot = XMargin;
			float yDot = YMargin;

			// Standard-Kreise
			lock (normalDotBitmap)
			{
				// All empty dots are drawn first, starting at XMargin and stepping by one pitch,
				// so filled dots drawn afterwards cover them.
				for (int normalDotShow = 0; normalDotShow < NumberOfDots; normalDotShow++)
				{
					graphics.DrawImage(normalDotBitmap, xDot, yDot, normalDotBitmap.Width * dotSizeFactor, normalDotBitmap.Height * dotSizeFactor);
					xDot = xDot + normalDotBitmap.Width * dotSizeFactor + XMargin;
				}
			}

			// Gefüllte Kreise
			// Gefüllte kreise während der 'Lauf-Animation' anzeigen
			if (animationRunning)
			{
				lock (filledDotBitmap)
				{
					for (int filledDotShow = currentAnimationNumberOfDots; filledDotShow > 0; filledDotShow--)
					{
						// The position comes straight from the index, e.g. margin 2, 10px dot,
						// factor 1, index 4, first block dot: 2 + 12 * 4 = 50. It uses the filled
						// bitmap width, so it lines up with the empty dots when both bitmaps are
						// equally wide.
						xDot = xMargin + (xMargin + filledDotBitmap.Width * dotSizeFactor) * (currentAnimationIndex + filledDotShow - 1);
						graphics.DrawImage(filledDotBitmap, xDot, yDot, filledDotBitmap.Width * dotSizeFactor, filledDotBitmap.Height * dotSizeFactor);
					}
				}
					}
					else
			{
				lock (filledDotBitmap)
				{
					xDot = XMargin;
					// Without animation, the first NumberOfFilledDots positions are overdrawn from
					// the left.
					for (int filledDotsShow = 0; filledDotsShow < NumberOfFilledDots; filledDotsShow++)
					{
						graphics.DrawImage(filledDotBitmap, xDot, yDot, filledDotBitmap.Width * dotSizeFactor, filledDotBitmap.Height * dotSizeFactor);
						xDot = xDot + filledDotBitmap.Width * dotSizeFactor + XMargin;
					}
				}
					}
					// Text
			SizeF textDimensions = graphics.MeasureString(Text, Font);
			float xText = (Width - textDimensions.Width) / 2;
			// der vertikale Margin der Punkte
			float yText;
			lock (normalDotBitmap)
			{
					// The text starts below the dots, e.g. YMargin 2 and a 10px dot at factor 1
					// give 2 * 2 + 10 = 14.
					yText = YMargin * 2 + normalDotBitmap.Height * dotSizeFactor;
			}
			using( Brush brush = new SolidBrush(ForeColor) )
				graphics.DrawString(Text, Font, brush, xText, yText);

			// Rahmen des Steuerelements zeichnen
			if (borderColor != Color.Transparent)
			{
				// The border is skipped entirely while BorderColor is Transparent.
				using (Pen pen = new Pen(BorderColor, 2))
					graphics.DrawRectangle(pen, 0, 0, Width, Height);
			}
        }
		#endregion

		#region Laufanimation
		/// <summary>
		/// Stellt die Anzahl der Punkte einer Animation in Abhängigkeit zur Größe des AOProgressBar ein
		/// </summary>
		private void CalculateNumberOfAnimationDots()
		{
			// At 9 or more dots the block is 3 long, at 6 to 8 it is 2, and below 6 it is 1; for
			// example 16 dots give 3.
			int normalDotsCount = NumberOfDots;
			if (normalDotsCount >= 9)
				currentAnimationNumberOfDots = 3;
			else if (normalDotsCount >= 6)
				currentAnimationNumberOfDots = 2;
			else
				currentAnimationNumberOfDots = 1;
		}
		/// <summary>
		/// Animiert die Punkte des Steuerelements (Methode des DoWork-Events des BackgroundWorkers)
		/// </summary>
		private void animationWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			// Runs on the worker thread and moves the block one step per pass. With 16 dots and a
			// block of 3 it climbs to index 13. The next step to 14 would overrun, so it is undone
			// and the direction flips, which shows index 13 for two frames. At the left end, -1 is
			// undone back to 0 in the same way.
			while (!animationWorker.CancellationPending)
			{
				// Pos bestimmen
				if (animationIsRunningToTheRightSide)
				{
                    currentAnimationIndex++;
					if (currentAnimationIndex + currentAnimationNumberOfDots > NumberOfDots)
					{
                         currentAnimationIndex--;
						 animationIsRunningToTheRightSide = false;
					}
				}
				else
				{
                    currentAnimationIndex--;
					if (currentAnimationIndex < 0)
					{
                        currentAnimationIndex++;
							 animationIsRunningToTheRightSide = true;
					}
				}
				
				// Neuzeichnen anstoßen
				animationWorker.ReportProgress(0);
				// animationPause is read on every pass, so a change takes effect from the next
				// step.
				System.Threading.Thread.Sleep(animationPause);
			}
		}
		/// <summary>
		/// Reagiert auf das ProgressChanged-Event des BackgroundWorkers
		/// </summary>
		private void animationWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// Control neuzeichnen
			Invalidate();
            }
		/// <summary>
		/// Startet die Animation erneut, falls sie während des Beendens wieder angefordert wurde
		/// </summary>
		private void animationWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// This covers StartAnimation being called while a cancelled worker was still busy: the
			// flag is set again, so the loop restarts here.
			if (animationRunning && !animationWorker.IsBusy)
				animationWorker.RunWorkerAsync();
		}
        #endregion

		#region Reaktionen auf Events der Basisklasse
		/// <summary>
		/// Reagiert auf das Ändern des Textes
		/// </summary>
		protected override void OnTextChanged(EventArgs e)
		{
			// The caption is drawn in OnPaint, so a text change needs a repaint.
			base.OnTextChanged(e);
			// Control neuzeichnen
			Invalidate();
		}
		/// <summary>
		/// Reagiert auf das Ändern der Größe
		/// </summary>
		protected override void OnResize(EventArgs e)
		{
			// Only the block length is refreshed while animating; when idle, StartAnimation
			// recomputes it anyway.
			base.OnResize(e);
			// Anzahl der Punkte neu berechnen
        	if (animationRunning)
				CalculateNumberOfAnimationDots();
		}
		#endregion

	}
}
