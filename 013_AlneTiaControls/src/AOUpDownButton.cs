/*
 * Draws a two-part up/down button from a set of bitmaps and raises UpPressed or DownPressed when
 * either half is pressed. A private State value decides which bitmap OnPaint stretches over the
 * client area. Mouse and arrow-key handlers set that state, and it is cleared on release or when
 * the control is disabled. A mouse press on a half fires its event at once. If the left button is
 * still down after a short pause, it also starts tmrIncrement, whose ticks repeat the event at an
 * interval that shrinks to 70 % each time. Arrow keys only show the pressed bitmap on key-down and
 * fire the event once on key-up.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Resources;

using AlneTia.Common;
using AlneTia.Utils;

namespace AlneTia.Controls
{
	/// <summary>
	/// Stellt eine Schaltfläche dar, die von Auge wie ein kompletter Control aussieht, aber eigentlich aus zwei
	/// Knöpfen besteht.
	/// </summary>
	public class AOUpDownButton : Control, IAOControl, IButtonControl
    {

        #region Member-Deklarationen

        /// <summary>
        /// Which half is shown as pressed. OnPaint maps each value to a bitmap, and the timer
        /// handler repeats an event only for UpPressed and DownPressed. In the MouseOver state
        /// OnPaint draws no bitmap.
        /// </summary>
        protected enum State
        {
            Normal,
            UpPressed,
            DownPressed,
            MouseOver,
        }

        /// <summary>
        /// Shared by the input handlers, the timer handler and OnPaint; each change of it here is
        /// followed by Invalidate, so the drawn bitmap follows the state.
        /// </summary>
        private State state = State.Normal;
        /// <summary>
        /// Auto-repeat timer created in InitializeComponent with SynchronizingObject set to this
        /// control, so Elapsed runs on the UI thread and may touch state and raise events directly.
        /// It is enabled only from OnMouseDown and disabled on a left mouse-up or when Enabled is
        /// set to false.
        /// </summary>
        private System.Timers.Timer tmrIncrement;
        private string toolTip;
        /// <summary>
        /// Per-state images loaded from embedded resources in the constructor; a null image makes
        /// that state paint nothing. Replacing one through its property neither repaints nor
        /// resizes the control.
        /// </summary>
        private Bitmap normalBitmap;
        private Bitmap upPressedBitmap;
        private Bitmap downPressedBitmap;
        private Bitmap focussedBitmap;
        private Bitmap disabledBitmap;
        /// <summary>
        /// Mirrors focus through OnGotFocus and OnLostFocus for other code in the assembly; OnPaint
        /// itself checks Control.Focused.
        /// </summary>
        internal bool IsFocused = false;
        /// <summary>
        /// Milliseconds before the first auto-repeat tick. It becomes tmrIncrement.Interval, so it
        /// must be positive, since a System.Timers.Timer rejects an interval of zero or less.
        /// </summary>
        private int timerStartDelay;
        /// <summary>
        /// Changed only through NotifyDefault, which a form calls when it makes this control its
        /// accept button or stops doing so.
        /// </summary>
        private bool isDefault = false;

        /// <summary>
        /// Kept for IButtonControl; the constructor starts it at DialogResult.None.
        /// </summary>
        private DialogResult dialogResult;

        #endregion

        #region Öffentliche Properties

        /// <summary>
        /// Gibt den Text an, der in einem ToolTip erscheint
        /// </summary>
        [Description("Gibt den Text an, der als ToolTip im Steuerelement erscheinen soll.")]
        [Category("Data")]
        [DefaultValue(null)]
        public string ToolTip
        {
            get { return toolTip; }
            set
            {
                // Registers the text with the shared Globals.toolTip component before storing it,
                // so the getter returns what was registered.
                Globals.toolTip.SetToolTip(this, value);
                toolTip = value;
            }
        }

        /// <summary>
        /// Ursprüngliche Bitmap im nicht gedrückten Zustand
        /// </summary>
        [Description("Definiert das Bitmap, das im normalen Zustand gezeichnet wird")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Bitmap NormalBitmap
        {
            get { return normalBitmap; }
            set { normalBitmap = value; }
        }

        /// <summary>
        /// Bitmap bei gedrückt gehaltener oberer Hälfte
        /// </summary>
        [Description("Definiert das Bitmap, das im betätigten Zustand des oberen Schalters gezeichnet wird")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Bitmap UpPressedBitmap
        {
            get { return upPressedBitmap; }
            set { upPressedBitmap = value; }
        }

        /// <summary>
        /// Bitmap bei gedrückt gehalter unterer Hälfte
        /// </summary>
        [Description("Definiert das Bitmap, das im betätigten Zustand des unteren Schalters gezeichnet wird")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Bitmap DownPressedBitmap
        {
            get { return downPressedBitmap; }
            set { downPressedBitmap = value; }
        }

        /// <summary>
        /// Bitmap bei fokussiertem Control
        /// </summary>
        [Description("Definiert das Bitmap, das im fokussierten Zustand gezeichnet wird")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Bitmap FocussedBitmap
        {
            get { return focussedBitmap; }
            set { focussedBitmap = value; }
        }

        /// <summary>
        /// Bitmap bei disabled Control
        /// </summary>
        [Description("Definiert das Bitmap, das im deaktivierten Zustand gezeichnet wird")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Bitmap DisabledBitmap
        {
            get { return disabledBitmap; }
            set { disabledBitmap = value; }
        }
        /// <summary>
        /// Setzt Enabled, stoppt beim Deaktivieren den Timer und invalidiert den Control
        /// </summary>
        [Description("Legt fest, ob das Steuerelement aktiviert ist")]
        [DefaultValue(true)]
        [Category("Behavior")]
        public new bool Enabled
        {
            get { return base.Enabled; }
            // Hides Control.Enabled with new, so this cleanup runs only when the property is set
            // through an AOUpDownButton reference, not through a plain Control reference.
            set
            {
                base.Enabled = value;
                if (!value)
                {
                    // Stops auto-repeat and clears any pressed state; otherwise a disabled control
                    // would keep raising events and show a pressed bitmap again when re-enabled.
                    tmrIncrement.Enabled = false;
                    state = State.Normal;
                }
                // Repaints in both directions because OnPaint switches between disabledBitmap and
                // the state bitmaps.
                Invalidate();
            }
        }

        /// <summary>
        /// Verzögerung (in Millisekunden) beim Anstoßen der zyklischen Veränderung
        /// </summary>
        [Description("Gibt die Verzögerung an, mit der der Timer zum automatischen Hoch- bzw. Herunterzählen an, der bei der Betätigung eines Pfeils oder beim Klicken zwischen Pfeil und Slider gestartet wird. ")]
        [DefaultValue(500)]
        [Category("Behavior")]
        public int TimerStartDelay
        {
            get { return timerStartDelay; }
            set { timerStartDelay = value; }
        }

        #region Überschriebene Control-Eigenschaften

        /// <summary>
        /// Überscheibt Control.Font - aus Gründen der Array-Konsistenz.
        /// </summary>
        [Description("Verwaltet die Schriftart des Textes")]
        [Category("Appearance")]
        [DefaultValue(typeof(System.Drawing.Font), "Tahoma, 8pt")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override System.Drawing.Font Font
        {
            // These pass-throughs change only designer attributes; the values still live in
            // Control, and the constructor sets Font, BackColor and ForeColor itself.
            get { return base.Font; }
            set { base.Font = value; }
        }

        /// <summary>
        /// Überscheibt Control.ForeColor - aus Gründen der Array-Konsistenz.
        /// </summary>
        [Description("Gibt die Farbe der Textausgaben an")]
        [Category("Appearance")]
        [DefaultValue(typeof(Color), "Black")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Color ForeColor
        {
            get { return base.ForeColor; }
            set { base.ForeColor = value; }
        }

        /// <summary>
        /// Überscheibt Control.BackColor - aus Gründen der Array-Konsistenz.
        /// </summary>
        [Description("Gibt die Hintergrundfarbe an")]
        [Category("Appearance")]
        [DefaultValue(typeof(System.Drawing.Color), "White")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Color BackColor
        {
            get { return base.BackColor; }
            set { base.BackColor = value; }
        }

        /// <summary>
        /// Überscheibt Control.BackgroundImage - aus Gründen der Array-Konsistenz.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public override Image BackgroundImage
        {
            get { return base.BackgroundImage; }
            set { base.BackgroundImage = value; }
        }

        /// <summary>
        /// Überscheibt Control.BackgroundImageLayout - aus Gründen der Array-Konsistenz.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public override ImageLayout BackgroundImageLayout
        {
            get { return base.BackgroundImageLayout; }
            set { base.BackgroundImageLayout = value; }
        }

        /// <summary>
        /// Überscheibt Control.Padding - aus Gründen der Array-Konsistenz.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public new Padding Padding
        {
            get { return base.Padding; }
            set { base.Padding = value; }
        }

        /// <summary>
        /// Überscheibt Control.Text - aus Gründen der Array-Konsistenz.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; }
        }

        /// <summary>
        /// Ermittelt die Größe des Steuerelements anhand der Bitmap
        /// </summary>
        private void SetSize()
        {
            // Sizes the control to normalBitmap and leaves the size unchanged when it is null.
            // Only the constructor calls this, so a later resize makes OnPaint stretch each bitmap
            // to the new size.
            if (normalBitmap != null)
            {
                Width = normalBitmap.Width;
                Height = normalBitmap.Height;
            }
        }

        #endregion

        #endregion

        #region Überladene Standard-Event-Methoden

        /// <summary>
        /// Startet den Mouse-Timer, um rasches Durchzählen bei gedrückt gehaltenem Schalter zu ermöglichen.
        /// </summary>
        /// <param name="e">Standard-Event-Argumente.</param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            // Masks the flags so a left press counts even while other buttons are held; OnMouseUp,
            // by contrast, requires exactly the left button.
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                // The triangle (0,0), (0,Height), (Width,Height) lies below the top-left to
                // bottom-right diagonal and counts as the down half. On a 20x40 control, a click
                // at (5,30) is below the diagonal (y 10 there) and presses down. A click at (15,5)
                // is above it (y 30 there) and presses up.
                if (GraphicUtils.PointInTriangle(new Point(e.X, e.Y), new Point(0, 0), new Point(0, Height), new Point(Width, Height)))
                {
                    // Ignores a new press while this half is already shown pressed, including when
                    // an arrow key put it there.
                    if (this.state != State.DownPressed)
                    {
						this.state = State.DownPressed;
                        // Takes focus so arrow keys act on this control and the focused bitmap
                        // appears after release.
                        if (this.CanFocus) this.Focus();
                        Invalidate();
                        if (DownPressed != null)
                        {
                            // The first step fires immediately on press; the timer only repeats
                            // it.
                            DownPressed(this, new EventArgs());
                        }
                        // Blocks the UI thread for 100 ms, then reads the live
                        // Control.MouseButtons rather than e. A click released within that time
                        // gets exactly one event and no auto-repeat.
                        System.Threading.Thread.Sleep(100);
                        if ((Control.MouseButtons & MouseButtons.Left) == MouseButtons.Left)
                        {
                            // The first tick waits timerStartDelay (500 ms by default);
                            // tmrIncrement_Elapsed then shortens the interval on every tick.
                            tmrIncrement.Interval = timerStartDelay;
                            tmrIncrement.Enabled = true;
                        }
                    }
                }
                else
                {
                    // Every other point, the upper-right side of the diagonal, is the up half and
                    // follows the same sequence as the down branch.
                    if (this.state != State.UpPressed)
                    {
                        this.state = State.UpPressed;
                        if (this.CanFocus) this.Focus();
                        Invalidate();
                        if (UpPressed != null)
                        {
                            UpPressed(this, new EventArgs());
                        }
                        System.Threading.Thread.Sleep(100);
                        if ((Control.MouseButtons & MouseButtons.Left) == MouseButtons.Left)
                        {
                            tmrIncrement.Interval = timerStartDelay;
                            tmrIncrement.Enabled = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Stoppt den Mouse-Timer und setzt den gedrückten Zustand zurück.
        /// </summary>
        /// <param name="e">Standard-Event-Argumente.</param>
        protected override void OnMouseUp(MouseEventArgs e)
        {
			// Only an exact left-button release ends a press: the timer stops, and any non-Normal
			// state, MouseOver included, is reset and repainted.
			if (e.Button == MouseButtons.Left)
			{
				// cyclic value change
				if (this.state == State.DownPressed || this.state == State.UpPressed) tmrIncrement.Enabled = false;

				if (this.state != State.Normal)
				{
					this.state = State.Normal;
					Invalidate();
				}
			}
			// Runs after the reset, so MouseUp subscribers already see the Normal state.
			base.OnMouseUp (e);
		}

		#endregion

        #region Überladene Standard-Rendering-Methoden

        /// <summary>
        /// Überladene OnPaint-Methode.
        /// </summary>
        /// <param name="e">Standard-Event-Argumente.</param>
        protected override void OnPaint(PaintEventArgs e)
        {

            GraphicUtils.SetGraphicsQuality(e.Graphics, true);

			 Image g = null;
			// A disabled control always shows disabledBitmap whatever the state. An enabled one
			// picks by state, and in Normal it shows focussedBitmap while it has focus.
			if (Enabled)
			{
				switch (state)
				{
					case State.Normal:
						if (this.Focused) g = focussedBitmap;
						else
						{
							if (this.isDefault) g = normalBitmap;
							else g = normalBitmap;
						}
						break;
					case State.UpPressed:
						g = upPressedBitmap;
						break;
					case State.DownPressed:
						g = downPressedBitmap;
						break;
					// Leaves g null, so no bitmap is drawn in this state.
					case State.MouseOver:
						break;
				}
			}
			else
			{
				g = disabledBitmap;
			}

			if (g != null)
			{
				// Scales the whole source bitmap into ClientRectangle, so a control whose size
				// differs from the bitmap stretches it.
				e.Graphics.DrawImage(g, ClientRectangle, 0, 0, g.Width, g.Height, GraphicsUnit.Pixel);
			}
		}

        /// <summary>
        /// Markiert den Schalter als fokussiert, wenn er den Fokus erhält und invalidiert ihn.
        /// </summary>
        /// <param name="e">Standard-Event-Argumente.</param>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            IsFocused = true;
            // Repaints so OnPaint can switch between the normal and focused bitmaps; OnLostFocus
            // does the same in reverse.
            Invalidate();
        }

        /// <summary>
        /// Markiert den Schalter als ohne Fokus, wenn er den Fokus verliert und invalidiert ihn.
        /// </summary>
        /// <param name="e">Standard-Event-Argumente.</param>
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            IsFocused = false;
            Invalidate();
        }

        /// <summary>
        /// Überladene OnKeyDown-Methode, die den gedrückten Status durch Betätigen der Pfeiltasten setzt.
        /// </summary>
        /// <param name="e">Standard-EventArgumente.</param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Arrow keys only show the pressed bitmap here; no event fires and no auto-repeat
            // timer starts. A held key's repeated KeyDown is ignored by the state check, and the
            // event comes from OnKeyUp.
            switch (e.KeyCode)
            {
                case Keys.Up:
                    if (state != State.UpPressed)
                    {
                        state = State.UpPressed;
                        Invalidate();                        
                    }
                    break;
                case Keys.Down:
                    if (state != State.DownPressed)
                    {
                        state = State.DownPressed;
                        Invalidate();
                    }
                    break;
            }
        }

        /// <summary>
        /// Creates tmrIncrement, which is why the constructor calls this before setting the timer's
        /// Interval. SynchronizingObject = this marshals Elapsed onto the control's thread.
        /// </summary>
        private void InitializeComponent()
        {
            this.tmrIncrement = new System.Timers.Timer();
            ((System.ComponentModel.ISupportInitialize)(this.tmrIncrement)).BeginInit();
            // 
            // tmrIncrement
            // 
            this.tmrIncrement.Enabled = false;
            this.tmrIncrement.SynchronizingObject = this;
            this.tmrIncrement.Elapsed += new System.Timers.ElapsedEventHandler(this.tmrIncrement_Elapsed);
            ((System.ComponentModel.ISupportInitialize)(this.tmrIncrement)).EndInit();

        }

        /// <summary>
        /// Überladene OnKeyUp-Methode, die das Zurücksetzen des gedrückten Status durch Loslassen der Pfeiltaste ermöglicht.
        /// </summary>
        /// <param name="e">Standard-EventArgumente.</param>
		protected override void OnKeyUp(KeyEventArgs e)
		{
            // Fires the event once on key release, and only if the matching key-down set that
            // pressed state; releasing Up while Down is shown pressed does nothing.
            switch (e.KeyCode)
            {
                case System.Windows.Forms.Keys.Up:
                    if (state == State.UpPressed)
                    {
						state = State.Normal;
                        Invalidate();
                        if (UpPressed != null) UpPressed(this, new EventArgs());
                    }
                    break;
                case System.Windows.Forms.Keys.Down:
                    if (state == State.DownPressed)
                    {
						state = State.Normal;
                        Invalidate();
                        if (DownPressed != null) DownPressed(this, new EventArgs());
                    }
                    break;
            }
		}


		#endregion

		#region Datenbindung

        /// <summary>
        /// Gibt den Wert des Steuerelements an. Wird in diesem Steuerelement nicht unterstützt.
        /// </summary>
        [Description("Verwaltet den Wert des Steuerelements. Wird in diesem Steuerelement nicht unterstützt.")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("AlneTia-Datenbindung")]
        public virtual object Value
        {
            // Always throws NotSupportedException with a localized resource message filled with
            // the property name and the runtime type name, so subclasses report their own type.
            get { throw new System.NotSupportedException(Globals.ResourceHandler.GetString("exception_NotSupportedProperty", new object[] { "Value", base.GetType().Name })); }
            set { throw new System.NotSupportedException(Globals.ResourceHandler.GetString("exception_NotSupportedProperty", new object[] { "Value", base.GetType().Name })); }
        }

		#endregion
		
        #region IButtonControl Members

        /// <summary>
        /// Validierung des Schalters; liefert immer True.
        /// </summary>
        /// <returns>Immer True.</returns>
        public bool Validate()
        {
            return true;
        }

        /// <summary>
        /// Override-Eigenschaft für die von IButtonControl geforderte DialogResult-Eigenschaft
        /// </summary>
        public DialogResult DialogResult
        {
            get { return this.dialogResult; }
            set { this.dialogResult = value; }
        }

        /// <summary>
        /// Künstliches Auslösen eines Klick-Events
        /// </summary>
        public void PerformClick()
        {
            // Raises Click through base.OnClick without changing state or raising UpPressed or
            // DownPressed.
            base.OnClick(new EventArgs());
        }

        /// <summary>
        /// Wird von Buttons genutzt, um andere bestimmte Schalter unabhängig von deren Fokus-Status als normal oder fokussiert zu markieren
        /// </summary>
        /// <param name="value"><code>true</code> oder <code>false</code></param>
        public void NotifyDefault(bool value)
        {
            // Repaints only when the flag actually changes.
            if (this.isDefault != value)
            {
                this.isDefault = value;
                this.Invalidate();
            }
        }

        #endregion

        #region Eigene Events		

        /// <summary>
        /// Raised on a mouse press of a half, on every auto-repeat tick while it stays pressed, and
        /// on release of the matching arrow key, always with this control as sender and a new
        /// EventArgs.
        /// </summary>
        public event UpPressed UpPressed;
        public event DownPressed DownPressed;

        #endregion

		#region Konstruktoren

		/// <summary>
		/// Default-Konstruktor des Schalters.
		/// </summary>
		public AOUpDownButton()
		{
			// Must come before the defaults below, which set tmrIncrement.Interval.
			InitializeComponent();

			// UserPaint with AllPaintingInWmPaint and DoubleBuffer lets OnPaint draw the bitmaps
			// without flicker. ResizeRedraw repaints on resize, Selectable allows focus, and
			// SupportsTransparentBackColor permits the Color.Transparent set below.
			this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.Selectable | ControlStyles.SupportsTransparentBackColor, true);

            // Set default property values...
            tmrIncrement.Interval = 100;
            // Matches the DefaultValue(500) on TimerStartDelay, so the designer treats the initial
            // value as the default.
            timerStartDelay = 500;
            this.Font = Globals.DefaultFont;
            this.BackColor = Color.Transparent;
            this.ForeColor = Globals.DefaultForeColor;
            this.Text = null;
            this.dialogResult = DialogResult.None;

            // Loads the images from the assembly's embedded resource set. A name missing from the
            // set yields null, and that state then paints nothing.
            ResourceManager resources = new ResourceManager("AlneTia.Controls.Resources.Images_AOUpDownButton", this
                .GetType().Assembly);
            this.normalBitmap = (Bitmap)resources.GetObject("ud-blue-normal.png");
            this.upPressedBitmap = (Bitmap)resources.GetObject("ud-blue-up.png");
            this.downPressedBitmap = (Bitmap)resources.GetObject("ud-blue-down.png");
            this.focussedBitmap = (Bitmap)resources.GetObject("ud-blue-focused.png");
            this.disabledBitmap = (Bitmap)resources.GetObject("ud-disabled.png");

            this.Font = Globals.DefaultFont;
            // Sizes the control to the loaded normal bitmap; with no normal bitmap the size stays
            // unchanged.
            SetSize();

		}

        #endregion

        #region ElapsedEventHandler

        /// <summary>
        /// Repeats the event for the pressed half. In any other state no event fires, but the
        /// interval still shrinks below.
        /// </summary>
        private void tmrIncrement_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
	    {
            switch (this.state)
            {
                case State.DownPressed:
				    if (DownPressed != null)
				    {
					    DownPressed(this, new EventArgs());
				    }
				    break;
                case State.UpPressed:
				    if (UpPressed != null)
				    {
					    UpPressed(this, new EventArgs());
				    }
				    break;
            }
            
            // Shrinks the interval to 70 % in integer steps. 500 becomes 3500 and then 350,
            // followed by 245, 171, 119, 83, 58, 40, 28, 19, 13, 9, 6, 4, 2 and 1, so repeats
            // speed up until the timer ticks every millisecond.
            tmrIncrement.Interval *= 7;
            int interval = (int)tmrIncrement.Interval / 10;
            // At 1 ms, 7 / 10 gives 0, which a System.Timers.Timer rejects as an interval, so the
            // value is clamped to 1.
            if (interval < 1)
                interval = 1;
            tmrIncrement.Interval = interval;
		}

		#endregion
	}
}
