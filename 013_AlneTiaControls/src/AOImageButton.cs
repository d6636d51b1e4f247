/*
 * An image button that draws one of five bitmaps, chosen by enabled state, focus, default status
 * and a three-value internal state. Mouse and keyboard handlers move that state between Normal,
 * Pressed and MouseOver and invalidate the control so OnPaint picks the matching bitmap. With
 * OnOffButton set, a press toggles the state and raises CheckedChanged. With RadioControl also
 * set, pressing releases the other such buttons under the same parent, and a pressed radio cannot
 * be released by clicking it. The control sizes itself to NormalBitmap, and as an IButtonControl a
 * click copies a non-None DialogResult to the owning form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using AlneTia.Utils;

namespace AlneTia.Controls
{
	/// <summary>
	/// Schalter, der verschiedene Bitmaps für verschiedene Zustände annehmen kann.
	/// </summary>
	public class AOImageButton : Control, IButtonControl
	{
		#region Interne Struktur
		/// <summary>
		/// Pressed covers both the short-lived press of a plain button and the latched on state of
		/// a toggle button; MouseOver shares focussedBitmap when painted.
		/// </summary>
		internal enum State
		{
			/// <summary>Normal (nicht betätigt).</summary>
			Normal,

			/// <summary>Betätigt (gepresst).</summary>
			Pressed,

			/// <summary>Der Mauszeiger befindet sich über dem Schalter.</summary>
			MouseOver
		}
		#endregion

		#region Eigenschaft Enabled
		[Description("Legt fest, ob das Steuerelement aktiviert ist"),
		DefaultValue(true),
		Category("Behavior")]
		new public bool Enabled
		{
			get
			{
				return base.Enabled;
			}
			set
			{
				base.Enabled = value;
				// Repaints so OnPaint switches between disabledBitmap and the state-based bitmaps.
				this.Invalidate();
			}
		}
		#endregion

		#region Interne Kommunikation mit dem Elternobjekt
		/// <summary>
		/// Set true only while SetSize writes Width and Height, so the Resize those writes trigger
		/// does not make OnResize call SetSize again.
		/// </summary>
		private bool dontWork = false;
		#endregion

		/// <summary>
		/// The single value read by OnPaint and the Pressed getter; for toggle buttons it survives
		/// mouse up and key up.
		/// </summary>
		private State state = State.Normal;

		#region Bitmaps
		private System.Drawing.Bitmap normalBitmap;
		private System.Drawing.Bitmap pressedBitmap;
		/// <summary>
		/// Drawn both when the control has keyboard focus in Normal state and while the mouse
		/// hovers over it.
		/// </summary>
		private System.Drawing.Bitmap focussedBitmap;
		private System.Drawing.Bitmap defaultBitmap;
		private System.Drawing.Bitmap disabledBitmap;

		/// <summary>
		/// Definiert das Bitmap, das im normalen Zustand gezeichnet wird.
		/// </summary>
		[Description(" Definiert das Bitmap, das im normalen Zustand gezeichnet wird")]
		public System.Drawing.Bitmap NormalBitmap
		{
			get 
			{ 
				return normalBitmap;
			}
			set
			{
				normalBitmap = value;
				// Only the normal bitmap sets the control size; the other bitmaps are stretched
				// into ClientRectangle, so a 64x48 pressed bitmap on a 32x24 normal one is drawn
				// at half scale.
				this.SetSize();
				this.Invalidate();
			}
		}
		
		/// <summary>
		/// Definiert das Bitmap, das im gepressten Zustand gezeichnet wird.
		/// </summary>
		[Description("Definiert das Bitmap, das im gepressten Zustand gezeichnet wird")]
		public System.Drawing.Bitmap PressedBitmap
		{
			get 
			{ 
				return pressedBitmap;
			}
			set
			{
				pressedBitmap = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Definiert das Bitmap, das im fokussierten Zustand gezeichnet wird.
		/// </summary>
		[Description("Definiert das Bitmap, das im fokussierten Zustand gezeichnet wird")]
		public System.Drawing.Bitmap FocussedBitmap
		{
			get 
			{ 
				return focussedBitmap;
			}
			set
			{
				focussedBitmap = value;
				this.Invalidate();
			}
		}
		
		/// <summary>
		/// Definiert das Bitmap, das im gezeichnet wird, wenn der Schalter der Default-Schalter ist.
		/// </summary>
		[Description("Definiert das Bitmap, das im gezeichnet wird, wenn der Schalter der Default-Schalter ist")]
		public System.Drawing.Bitmap DefaultBitmap
		{
			get 
			{ 
				return defaultBitmap;
			}
			set
			{
				defaultBitmap = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Definiert das Bitmap, das im deaktivierten Zustand gezeichnet wird.
		/// </summary>
		[Description("Definiert das Bitmap, das im deaktivierten Zustand gezeichnet wird")]
		public System.Drawing.Bitmap DisabledBitmap
		{
			get 
			{ 
				return disabledBitmap;
			}
			set
			{
				disabledBitmap = value;
				this.Invalidate();
			}
		}
		#endregion

		#region Eigenschaft OnOffButton
		private bool onOffButton;
		
		/// <summary>
		/// Die Property besagt, ob es sich bei diesem Schalter um einen normalen (false) oder einen
		/// Schalter handelt, dessen Zustand umgeschaltet werden kann.
		/// </summary>
		[Description("Legt fest, ob es sich bei diesem Schalter um einen normalen (false) oder einen Schalter handelt, dessen Zustand umgeschaltet werden kann"),
		DefaultValue(false),
		Category("Behavior")]
		public bool OnOffButton
		{
			get 
			{ 
				return onOffButton;
			}
			set
			{
				// Read by the mouse, key and Pressed handlers; the Pressed setter throws unless
				// this is true.
				onOffButton = value;
			}
		}
		#endregion

		#region Eigenschaft Pressed
		/// <summary>
		/// Diese Property gibt zurück, ob ein Schalter mit OnOffButton = true
		/// sich gerade im betätigten Zustand befindet.
		/// </summary>
		[Description("Gibt zurück, ob ein Schalter mit OnOffButton = true sich gerade im betätigten Zustand befindet"),
		DefaultValue(false),
		Category("Behavior")]
		public bool Pressed
		{
			get 
			{ 
				// Works for any button; for a plain button it is true only while a mouse or key
				// press is held.
				return (state == State.Pressed);
			}
			set
			{
				// Setting the current value does nothing and raises no event; setting on a plain
				// button, or setting false on a radio button, throws ArgumentException.
				if(onOffButton)
				{
					if(value)
					{
						if(state != State.Pressed)
						{
							state = State.Pressed;
							if(radioControl)
							{
								// Siblings are released first, each raising its own
								// CheckedChanged, before this button raises its event.
								UncheckOtherRadioButtons();
							}
							this.Invalidate();
							if(CheckedChanged != null)
							{
								CheckedChanged(this, new EventArgs());
							}
						}
					}
					else
					{
						if(!radioControl)
						{
							if(state == State.Pressed)
							{
								state = State.Normal;
								this.Invalidate();
								if(CheckedChanged != null)
								{
									CheckedChanged(this, new EventArgs());
								}
							}
						}
						else
						{
							// A radio button is only released by another radio button pressing,
							// through uncheck.
							throw new ArgumentException(Globals.ResourceHandler.GetString("exception_AOImageButton_Pressed_NoOffRadio"), "Pressed");
						}
					}
				}
				else
				{
					throw new ArgumentException(Globals.ResourceHandler.GetString("exception_AOImageButton_Pressed_NoOnOff"), "Pressed");
				}
			}
		}
		#endregion

		#region Eigenschaft RadioControl

		/// <summary>
		/// Has an effect only when onOffButton is also true.
		/// </summary>
		private bool radioControl;
		/// <summary>
		/// Gibt an, ob das Verhalten eines Schalters mit OnOffButton = true dem
		/// eines OptionButton entspricht.
		/// </summary>
		[Description("Gibt an, ob das Verhalten eines Schalters mit OnOffButton = true dem eines OptionButton entspricht"),
		DefaultValue(false),
		Category("Behavior")]
		public bool RadioControl
		{
			get 
			{ 
				return radioControl;
			}
			set
			{
				radioControl = value;
			}
		}
		#endregion

		#region Eigenschaft HandleCursorKeysAsInputKeys
		/// <summary>
		/// Bestimmt, ob die Cursortasten als Eingabetasten behandelt werden
		/// </summary>
		[Description("Bestimmt, ob die Cursortasten als Eingabetasten behandelt werden"),
		DefaultValue(false) ]
		public bool HandleCursorKeysAsInputKeys
		{
			get { return handleCursorKeysAsInputKeys; }
			set { handleCursorKeysAsInputKeys = value; }
		}
		/// <summary>
		/// Consulted by IsInputKey to decide whether arrow keys reach the key handlers.
		/// </summary>
		private bool handleCursorKeysAsInputKeys = false;
		#endregion 

		#region verbotene Eigenschaften
		#region Eigenschaft Font
		/// <summary>
		/// Verwaltet die Schriftart des Textes. Die Eigenschaft ist im Formeditor ausgeblendet.
		/// </summary>
		[
			Category("Appearance"),
			Description("Verwaltet die Schriftart des Textes"),
			DefaultValue(typeof(Font), "Tahoma, 8pt"),
			EditorBrowsable(EditorBrowsableState.Never),
			Browsable(false),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public override Font Font
		{
			// These overrides only forward to the base and hide the property from the designer;
			// OnPaint draws no text or font.
			get { return base.Font; }
			set    { base.Font = value; }
		}
		#endregion

		#region Eigenschaft ForeColor
		/// <summary>
		/// Gibt die Farbe der Textausgaben an.
		/// </summary>
		[
			Category("Appearance"),
			Description("Gibt die Farbe der Textausgaben an"),
			DefaultValue(typeof(Color), "Black" ) ,
			EditorBrowsable(EditorBrowsableState.Never),
			Browsable(false),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public override Color ForeColor
		{
			get { return base.ForeColor; }
			set
			{
				// Repaints only when the colour actually changes.
				if( base.ForeColor != value )
				{
					base.ForeColor = value;
					this.Invalidate();
				}
			}
		}
		#endregion

		#region Eigenschaft BackColor
		/// <summary>
		/// Gibt die Hintergrundfarbe an.
		/// </summary>
		[
			Category("Appearance"),
			Description("Gibt die Hintergrundfarbe an"),
			DefaultValue(typeof( Color), "Transparent" ),
			EditorBrowsable(EditorBrowsableState.Never),
			Browsable(false),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public override Color BackColor
		{
			get { return base.BackColor; }
			set
			{
				if( base.BackColor != value )
				{
					base.BackColor = value;
					this.Invalidate();
				}
			}
		}
		#endregion

		#region Eigenschaft BackgroundImage
		[
			EditorBrowsable(EditorBrowsableState.Never),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
			Browsable(false)
		]
		public override Image BackgroundImage
		{
			get { return base.BackgroundImage; }
			set { base.BackgroundImage = value; }
		}
		#endregion

		#region Eigenschaft BackgroundImageLayout
		[
			EditorBrowsable(EditorBrowsableState.Never),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
			Browsable(false)
		]
		public override ImageLayout BackgroundImageLayout
		{
			get { return base.BackgroundImageLayout; }
			set { base.BackgroundImageLayout = value; }
		}
		#endregion

		#region Eigenschaft Padding
		[
			EditorBrowsable(EditorBrowsableState.Never),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
			Browsable(false)
		]
		new public Padding Padding
		{
			get { return base.Padding; }
			set { base.Padding = value; }
		}
		#endregion

		#region Eigenschaft Text
		[
			EditorBrowsable(EditorBrowsableState.Never),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
			Browsable(false)
		]
		public override string Text
		{
			get { return base.Text; }
			set { base.Text = value; }
		}
		#endregion
		#endregion

		#region Zusätzliche Ereignisse
		/// <summary>
		/// Das Ereignis wird immer dann geworfen, wenn ein Schalter mit der OnOffButton-Eigenschaft
		/// auf true sich gerade im betätigten Zustand befindet.
		/// </summary>
		public event EventHandler CheckedChanged;
		#endregion

		#region Sonstige Methoden
		private void SetSize()
		{
			// Without a normal bitmap, size is left as set from outside, for example in the
			// constructor.
			if(normalBitmap != null)
			{
				dontWork = true;
				this.Width = normalBitmap.Width;
				this.Height = normalBitmap.Height;
				dontWork = false;
			}
		}

		private void UncheckOtherRadioButtons()
		{
			if(this.Parent != null)
			{
				// Only direct siblings in Parent.Controls are scanned, so radio buttons in another
				// container are unaffected.
				for(int i = 0; i < this.Parent.Controls.Count; i++)
				{
					if(this.Parent.Controls[i] is AOImageButton)
					{
						AOImageButton button = (AOImageButton) this.Parent.Controls[i];
						if(button != this)
						{
							// Plain buttons and non-radio toggles are skipped.
							if(button.OnOffButton && button.radioControl)
							{
								if(button.Pressed)
								{
									// Uses uncheck instead of Pressed = false, because the setter
									// throws for radio buttons.
									button.uncheck();
								}
							}
						}
					}
				}  
			}
		}

		#endregion

		#region Ereignisbehandlung
		#region OnMouseDown
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown (e);
			// Tested as a bit mask, while OnMouseUp compares for equality.
			if((e.Button & MouseButtons.Left) == System.Windows.Forms.MouseButtons.Left)
			{
				// Toggle buttons change on press, not on release, and do not take focus here.
				if(onOffButton)
				{
					if(state != State.Pressed)
					{
						state = State.Pressed;
						if(radioControl)
						{
							UncheckOtherRadioButtons();
						}
						this.Invalidate();
						// Raised only when the state actually changes.
						if (CheckedChanged != null) CheckedChanged(this, new EventArgs());
					}
					else
					{
						// Clicking an already pressed radio button leaves it pressed and raises
						// nothing.
						if(!radioControl)
						{
							state = State.Normal;
							this.Invalidate();
							if (CheckedChanged != null) CheckedChanged(this, new EventArgs());
						}
					}
				}
				else
				{
					if(state != State.Pressed)
					{
						state = State.Pressed;
						// Focus lets the button receive Return and Space afterwards.
						if(this.CanFocus) this.Focus();
						this.Invalidate();
					}
				}
			}
		}
		#endregion

		#region OnResize
		protected override void OnResize(EventArgs e)
		{
			// Any outside resize is undone by snapping back to the bitmap size when one is set.
			if(!dontWork) SetSize();
			base.OnResize (e);
		}
		#endregion

		#region OnMouseUp
		protected override void OnMouseUp(MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Left)
			{
				// Only plain buttons revert; a toggle keeps its latched state. Reverting goes to
				// Normal even if the cursor is still inside, so hover shows again only on the next
				// enter.
				if(!onOffButton)
				{
					if(state != State.Normal)
					{
						state = State.Normal;
						this.Invalidate();
					}
				}
			}
			base.OnMouseUp (e);
		}
		#endregion

		#region OnMouseEnter
		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter (e);
			// Hover never replaces Pressed, so a latched toggle keeps its pressed image, and a
			// disabled control shows no hover.
			if(state != State.Pressed && Enabled)
			{
				if(state != State.MouseOver)
				{
					state = State.MouseOver;
					this.Invalidate();
				}
			}
		}
		#endregion

		#region OnMouseLeave
		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave (e);
			// Only hover is cleared; a plain button held down and dragged out stays Pressed until
			// mouse up.
			if(state == State.MouseOver)
			{
				state = State.Normal;
				this.Invalidate();
			}
		}
		#endregion

		#region OnPaint
		protected override void OnPaint(PaintEventArgs e)
		{
			GraphicUtils.SetGraphicsQuality(e.Graphics, true);
			Bitmap bitmap = null;
			// Example: enabled, Normal, unfocused and isDefault gives defaultBitmap; focus takes
			// priority over default status.
			if(this.Enabled)
			{
				switch(state)
				{
					case State.Normal:
						if(this.Focused)
						{
							bitmap = focussedBitmap;
						}
						else
						{
							if(isDefault) bitmap = defaultBitmap;
							else bitmap = normalBitmap;
						}
						break;
					case State.Pressed:
						bitmap = pressedBitmap;
						break;
					case State.MouseOver:
						bitmap = focussedBitmap;
						break;
				}
				
			}
			else
			{
				bitmap = disabledBitmap;
			}

			// A null bitmap for the chosen case draws nothing on top of the background.
			if(bitmap != null)
			{
				// The whole source bitmap is stretched to the client area.
				e.Graphics.DrawImage(bitmap, this.ClientRectangle, 0, 0, bitmap.Width, bitmap.Height, System.Drawing.GraphicsUnit.Pixel);
			}
			base.OnPaint (e);
		}
		#endregion

		#region OnTextChanged
		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged (e);
			// Text is never drawn, so this repaint leaves the image unchanged.
			this.Invalidate();
		}
		#endregion

		#region OnGotFocus
		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus (e);
			// The Normal-state bitmap depends on Focused, so focus changes need a repaint.
			this.Invalidate();
		}
		#endregion

		#region OnLostFocus
		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus (e);
			this.Invalidate();
		}
		#endregion

		#region OnKeyDown
		protected override void OnKeyDown(KeyEventArgs e)
		{
			switch(e.KeyCode)
			{
				case Keys.Return:
				case Keys.Space:
					// Only plain buttons show a press on key down; toggles change on key up.
					// Marking the key handled keeps the base from processing it.
					if(!onOffButton && state != State.Pressed)
					{
						state = State.Pressed;
						this.Invalidate();
					}
					e.Handled = true;
					break;
				default:
					base.OnKeyDown (e);
					break;
			}
		}
		#endregion
		#endregion

		#region OnKeyUp
		protected override void OnKeyUp(KeyEventArgs e)
		{
			switch(e.KeyCode)
			{
				case Keys.Return:
				case Keys.Space:
					if(onOffButton)
					{
						// A toggle flips through the Pressed setter, which raises CheckedChanged
						// and, for radios, releases siblings; false is never assigned to a radio,
						// since the setter would throw.
						if(state != State.Pressed) this.Pressed = true;
						else if(!radioControl) this.Pressed = false;
						// Click is raised on every Return or Space release of a toggle, even when
						// a pressed radio stays unchanged.
						this.OnClick(new EventArgs());
					}
					else if(state != State.Normal)
					{
						// Clicks only if a key down pressed the button; a button in MouseOver is
						// reset to Normal without a click.
						bool click = (state == State.Pressed);
						state = State.Normal;
						this.Invalidate();
						if(click) this.OnClick(new EventArgs());
					}
					e.Handled = true;
					break;
				default:
					base.OnKeyUp (e);
					break;
			}
		}
		#endregion

		#region IsInputKey
		/// <summary>
		/// Gibt an, ob eine bestimmte Taste als Eingabetaste angesehen wird.
		/// </summary>
		/// <param name="key">Die Taste, dessen Status bestimmt werden soll.</param>
		/// <returns>True, wenn die Taste als Eingabetaste behandelt wird.</returns>
		protected override bool IsInputKey(Keys key)
		{
			// Reporting arrow keys as input keys delivers them to the key handlers instead of
			// using them for focus navigation.
			if( handleCursorKeysAsInputKeys )
			{
				switch( key )
				{
					case Keys.Left :
					case Keys.Up :
					case Keys.Right :
					case Keys.Down :
						return true;
					default :
						break;
				}
			}

			return base.IsInputKey( key );
		}
		#endregion

		#region IButtonControl-Member
		/// <summary>
		/// Liefert bzw. setzt das DialogResult des Buttons
		/// </summary>
		public DialogResult DialogResult
		{
			get
			{
				return this.dialogResult;
			}
			set
			{
				this.dialogResult =  value;
			}
		}

		protected override void OnClick(EventArgs e)
		{
			Form form = this.FindForm();
			// The form result is set before base raises Click, so handlers already see it; on a
			// modally shown form this closes it. None leaves the form's result untouched.
			if(form != null && dialogResult != System.Windows.Forms.DialogResult.None) form.DialogResult = dialogResult;
			base.OnClick(e);
		}

		public void PerformClick()
		{
            // Goes straight to OnClick without changing state, repainting or checking Enabled.
            this.OnClick(new EventArgs());
		}

		public void NotifyDefault(bool value)
		{
			// Called with true when the form makes this its default button; isDefault selects
			// defaultBitmap in the unfocused Normal state.
			if(isDefault != value)
			{
				isDefault = value;
				this.Invalidate();
			}
		}
		private bool isDefault = false;
		#endregion

        #region Ersatz für entfernten Button
        private System.Windows.Forms.DialogResult dialogResult;


        #endregion

        /// <summary>
		/// Konstruktor des Schalters.
		/// </summary>
		public AOImageButton()
		{
			// User painting into a double buffer lets OnPaint draw the whole control at once,
			// ResizeRedraw repaints on every size change, and Selectable allows focus.
			SetStyle(ControlStyles.UserPaint|ControlStyles.AllPaintingInWmPaint|ControlStyles.DoubleBuffer, true);
			// SupportsTransparentBackColor must be on before BackColor is set to Transparent
			// below, otherwise WinForms rejects the colour.
			SetStyle(ControlStyles.ResizeRedraw | ControlStyles.Selectable|ControlStyles.SupportsTransparentBackColor, true);

			this.onOffButton = false;
			this.radioControl = false;

			this.BackColor = System.Drawing.Color.Transparent;
			this.Text = null;

            dialogResult = System.Windows.Forms.DialogResult.None;

			// normalBitmap is still null at this point, so this call leaves the size unchanged.
			SetSize();
		}

		/// <summary>
		/// Setzt einen betätigten Schalter in den normalen Zustand zurück.
		/// </summary>
		internal void uncheck()
		{
			// Bypasses the Pressed setter's radio rule so siblings can be released; raises
			// CheckedChanged only if the button was pressed.
			if(state == State.Pressed)
			{
				state = State.Normal;
				this.Invalidate();
				if(CheckedChanged != null)
				{
					CheckedChanged(this, new EventArgs());
				}
			}
		}
	}
}
