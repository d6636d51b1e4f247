/*
 * Draws an optional image and a composed string (prefix + text + suffix) itself, and can size
 * itself to fit that string. The Text, Prefix and Suffix setters rebuild base.Text from the stored
 * parts. When AutoSize is on, Text, Font and Padding changes call AutoSizeControl, which measures
 * the composed string with GetStringFormat and stores the result in autosizedSize; SetBoundsCore
 * then forces every bounds change to that size. AutoSize and Anchor depend on each other: turning
 * AutoSize on removes stretching anchors, and setting stretching anchors turns AutoSize off. The
 * data-binding members accept only string values, and any option the label cannot honour throws
 * NotSupportedException.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using AlneTia.Common;
using AlneTia.Data;
using AlneTia.Utils;

namespace AlneTia.Controls
{
	/// <summary>
	/// Zeigt einen Text und/oder ein Bild an.
	/// </summary>
	public class AOLabel : Control, IDataControl, IAOControl
	{
		#region internal fields

		const int LEFT_TEXT_OFFSET = 1;
		const int RIGHT_TEXT_OFFSET = 0; 
		/// <summary>
		/// Pixel gaps between the image and the left or right edge, added on top of Padding in
		/// OnPaint's left and right image placements.
		/// </summary>
		const int LEFT_IMAGE_OFFSET = 3;
		const int RIGHT_IMAGE_OFFSET = 3; 

		/// <summary>
		/// Stores the BackColor seen by the last SetValidationState(false) call, so that
		/// SetValidationState(true) can put it back.
		/// </summary>
		Color originalBackColor;
		Image image; 
		string suffix;
		string prefix; 

		DynamicDataDescription dynamicDataDescription = null; 
		string dataObjectClassName = null;
		string dataObjectPropertyName = null;

		/// <summary>
		/// Holds only the caller's text, without Prefix and Suffix; base.Text holds the composed
		/// string that is drawn and measured.
		/// </summary>
		string text = null;
		ContentAlignment textAlign = ContentAlignment.TopLeft;
		ContentAlignment imageAlign = ContentAlignment.TopLeft;
		/// <summary>
		/// oldSize is the manual size to return to when AutoSize is switched off. autosizedSize is
		/// the last measured fit, which SetBoundsCore enforces while AutoSize is true.
		/// </summary>
		Size oldSize = Size.Empty;
		Size autosizedSize = Size.Empty;
		#endregion 

		# region public properties

		/// <summary>
		/// Gibt den Text des Labels an
		/// </summary>
		[
			Localizable(false),
			Description("Gibt den Text des Labels an"),
			DefaultValue(null)
		]
		public override string Text 
		{
			get
			{
				return text;
			}
			set
			{
				// Text changes only when the value differs, so assigning the same string neither
				// repaints nor resizes.
				if (text != value)
				{
					text = value;

					// In C#, null parts concatenate as empty strings, so a null prefix, text "Hi"
					// and suffix ":" give "Hi:".
					base.Text = prefix + text + suffix; 
					this.Invalidate();
					base.OnTextChanged(new EventArgs()); 

					// Runs after base.Text is updated, because AutoSizeControl measures the
					// composed string built from the fields.
					if (this.AutoSize)
						AutoSizeControl ();  
				}
			}
		}

		/// <summary>
		/// Bild, das auf dem Label gezeichnet werden soll
		/// </summary>
		[Description("Bild, das auf dem Label gezeichnet werden soll")]
		public Image Image
		{
			get
			{
				return image;
			}

			set
			{
				if (image != value)
				{
					image = value;
					this.Invalidate(); 
				}
			}
		}

		/// <summary>
		/// Gibt einen String an, der automatisch (bei jeder Textänderung) hinter den Text des Label geschrieben wird.
		/// Wird hauptsächlich von der AlneTia-Datenbindung verwendet. 
		/// </summary>
		[ 
			Description("Gibt einen String an, der automatisch (bei jeder Textänderung) hinter den Text des Label geschrieben wird. Wird hauptsächlich von der AlneTia-Datenbindung verwendet")
		]
		public string Suffix
		{
			get
			{
				return suffix;
			}
			set
			{
				if (suffix != value)
				{
					suffix = value;
					// Rebuilds the composed string from the stored parts, so the caller does not
					// need to set Text again after changing the suffix.
					base.Text = prefix + text + suffix;
					base.OnTextChanged(new EventArgs());
				}
			}
		}

		/// <summary>
		/// Gibt einen String an, der automatisch (bei jeder Textänderung) vor den Text des Label geschrieben wird.
		/// Wird hauptsächlich von der AlneTia-Datenbindung verwendet. 
		/// </summary>
		[
			Description("Gibt einen String an, der automatisch (bei jeder Textänderung) vor den Text des Label geschrieben wird. Wird hauptsächlich von der AlneTia-Datenbindung verwendet."),
		]	
		public string Prefix
		{
			get
			{
				return prefix;
			}
			set
			{
				if (prefix != value)
				{
					prefix = value;
					base.Text = prefix + text + suffix;
					base.OnTextChanged(new EventArgs());
				}
			}
		}

		/// <summary>
		/// Gibt die Ausrichtung des Textes an
		/// </summary>
		[	
			Description("Gibt die Ausrichtung des Textes an"),
			DefaultValue(typeof(ContentAlignment),"TopLeft"),
			Category("Appearance")			
		]	
		public ContentAlignment TextAlign
		{
			get
			{
				return textAlign;
			}
			set
			{
				if (textAlign != value)
				{
					textAlign = value;
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Gibt die Ausrichtung des Bildes an
		/// </summary>
		[	
			Description("Gibt die Ausrichtung des Bildes an"),
			DefaultValue(typeof(ContentAlignment),"TopLeft"),
			Category("Appearance")			
		]	
		public ContentAlignment ImageAlign
		{
			get
			{
				return imageAlign;
			}
			set
			{
				if (imageAlign != value)
				{
					imageAlign = value;
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Gibt an, ob das Label seine Größe automatisch nach dem Text berechnet
		/// </summary>
		[
			Description("Gibt an, ob das Label seine Größe automatisch nach dem Text berechnet"),
			DefaultValue(false),
			EditorBrowsable(EditorBrowsableState.Always),
			Category("Layout"),					
			Browsable(true),
			RefreshProperties(RefreshProperties.All),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
		]
		public new bool AutoSize
		{
			get
			{
				return base.AutoSize;
			}
			set
			{
				if (base.AutoSize != value)
				{
					base.AutoSize = value;

					if (AutoSize)
					{
						// Keeps the current manual size so that switching AutoSize off later can
						// restore it.
						oldSize = this.Size;

						// A left-plus-right anchor would stretch the control, which conflicts with
						// a fixed measured width, so the XOR clears only Right; for example
						// Left|Right|Top becomes Left|Top. base.AutoSize is already true here, and
						// the Anchor setter sees no stretching pair left, so it does not switch
						// AutoSize back off.
						if ( (this.Anchor & (AnchorStyles.Left | AnchorStyles.Right) ) == (AnchorStyles.Left | AnchorStyles.Right)  )
							Anchor = Anchor ^ AnchorStyles.Right;

						if ( (this.Anchor & (AnchorStyles.Top | AnchorStyles.Bottom) ) == (AnchorStyles.Top | AnchorStyles.Bottom)  )
							Anchor = Anchor ^ AnchorStyles.Bottom;

						AutoSizeControl();
					}
					else
					{
						// AutoSize is already false, so SetBoundsCore passes this size through
						// unchanged.
						this.Size = oldSize;
						autosizedSize = Size.Empty;
					}
				}
			}
		}		


		[
			RefreshProperties(RefreshProperties.All),
			Description("Ruft die Ränder des Containers ab, an die ein Steuerelement gebunden ist, oder legt diese fest und bestimmt, wie die Größe des Steuerelements mit dessen übergeordnetem Element geändert wird."),
			DefaultValue(5),
			Category("Layout")
 		]
		public override AnchorStyles Anchor
		{
			get
			{
				return base.Anchor;
			}
			set
			{
				// Setting a stretching pair (Left and Right, or Top and Bottom) turns AutoSize off
				// through its setter, which restores oldSize. For example, Top|Bottom|Left
				// disables AutoSize.
				base.Anchor = value;

				if ( (Anchor & (AnchorStyles.Left | AnchorStyles.Right)) == (AnchorStyles.Left | AnchorStyles.Right)  )
							AutoSize = false;

				if ( (Anchor & (AnchorStyles.Top | AnchorStyles.Bottom)) == (AnchorStyles.Top | AnchorStyles.Bottom)  )
							AutoSize = false;
			}
		}

		/// <summary>
		/// Gibt den Innenabstand zwischen Rahmen und innerhalb des Rahmens angezeigtem Inhalt an.
		/// </summary>
		public new Padding Padding
		{
			get
			{
				return base.Padding;
			}
			set
			{
				base.Padding = value;
				
				// Padding is part of the measured size, so an auto-sized label must be measured
				// again.
				if (AutoSize)
					AutoSizeControl ();

				Invalidate (); 
			}
		}

		#endregion 

		#region Nicht zugelassene Properties zurücksetzen

		/// <summary>
		/// Verwaltet die Schriftart des Textes
		/// </summary>
		[
			Description("Verwaltet die Schriftart des Textes"),
			Category("Appearance"),
			DefaultValue(typeof(Font), "Tahoma, 8pt"),  
 			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
 			Browsable(false)
		]
		public override Font Font
		{
			get
			{
				return base.Font; 
			}
			set
			{
				if (this.Font != value)
				{
					// A new font changes the text metrics, so an auto-sized label is measured
					// again.
					base.Font = value;
					if (AutoSize)
						AutoSizeControl ();  
				}
			}
		}

		/// <summary>
		/// Gibt die Farbe der Textausgaben an
		/// </summary>
		[
			Description("Gibt die Farbe der Textausgaben an"),
			Category("Appearance"),
			DefaultValue(typeof(Color), "3D3D42"),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
			Browsable(false)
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

		/// <summary>
		/// Gibt die Hintergrundfarbe an
		/// </summary>
		[
			Description("Gibt die Hintergrundfarbe an"),
			Category("Appearance"),
			DefaultValue(typeof(Color), "Transparent"),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
			Browsable(false)
		]
		public override Color BackColor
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

		/// <summary>
		/// Gibt das Hintergrundbild an
		/// </summary>
		[
			EditorBrowsable(EditorBrowsableState.Never),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
			Browsable(false)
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

		/// <summary>
		/// Gibt den Layout-Typ des Hintergrundbildes an
		/// </summary>
		[
			EditorBrowsable(EditorBrowsableState.Never),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
			Browsable(false)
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

		#endregion 

		#region Constructor

		/// <summary>
		///  AOLabel - Konstruktor
		/// </summary>
		public AOLabel() : base()
		{		
			// Styles setzen
			SetStyle(ControlStyles.UserPaint, true);
			// UserPaint with AllPaintingInWmPaint and DoubleBuffer makes OnPaint do all drawing
			// into a buffer. Selectable=false keeps the label out of focus. ResizeRedraw repaints
			// on resize because alignment depends on the client size.
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.Selectable, false);
			SetStyle(ControlStyles.ResizeRedraw, true);
			// Needed before the transparent BackColor below can be accepted.
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);

			// Set default property values that shadow base Control property values
			prefix = null; 
			suffix = null; 

			base.BackColor = Color.Transparent;
			base.ForeColor = Globals.DefaultLabelForeColor; 
			// This goes through the overridden Font setter; AutoSize is still false at this point,
			// so no measuring happens.
			Font = Globals.DefaultFont; 
			base.AutoSize = false; 

            using (Graphics g = CreateGraphics())
            {
                // Starts with the height of one line of the current font, measured for the single
                // character "X"; the width keeps the base default.
                Height = (int)g.MeasureString("X", Font, 0, GetStringFormat()).Height;
            }

            // This initial size is what switching AutoSize off returns to if AutoSize was never
            // on.
            oldSize = Size;
        }

		#endregion

		#region Zeichenmethoden

		/// <summary>
		/// Malt Text und Bild in das Typdefinitionssteuerelement
		/// </summary>
		protected override void OnPaint (PaintEventArgs e)
		{
			Graphics g = e.Graphics; 

			// These starting values are overwritten by whichever of the nine ContentAlignment
			// cases matches.
			float xPos = LEFT_IMAGE_OFFSET + Padding.Left;
			float yPos = Padding.Top;

			if (image != null)
			{
				switch (imageAlign)
				{
					case ContentAlignment.BottomCenter:
						// Centred horizontally; for example, a client width of 100 and an image
						// width of 20 give x = 40.
						xPos = (ClientRectangle.Width - image.Width) / 2f;
						yPos = ClientRectangle.Height - image.Height;
					break;
					case ContentAlignment.BottomLeft :
						xPos = LEFT_IMAGE_OFFSET + Padding.Left;
						yPos =  ClientRectangle.Height - image.Height;
					break;
					case ContentAlignment.BottomRight:
						// Right-aligned inside the offset and padding; for example, width 100,
						// image 16 and Padding.Right 2 give 100 - 16 - 3 - 2 = 79.
						xPos = ClientRectangle.Width - image.Width - RIGHT_IMAGE_OFFSET - Padding.Right;
						yPos = ClientRectangle.Height - image.Height;
					break;
					case ContentAlignment.MiddleCenter:
						xPos = (ClientRectangle.Width - image.Width) / 2f;
						yPos = (ClientRectangle.Height - image.Height) / 2f;
					break;
					case ContentAlignment.MiddleLeft:
						xPos = LEFT_IMAGE_OFFSET + Padding.Left;
						yPos = (ClientRectangle.Height - image.Height) / 2f;
					break;
					case ContentAlignment.MiddleRight:
						yPos = (ClientRectangle.Height - image.Height) / 2f;
						xPos = ClientRectangle.Width - image.Width - RIGHT_IMAGE_OFFSET - Padding.Right; 
					break;
					case ContentAlignment.TopCenter:
						xPos = (ClientRectangle.Width - image.Width) / 2f;
						yPos = 0;
					break;
					case ContentAlignment.TopLeft:
						xPos = LEFT_IMAGE_OFFSET + Padding.Left;
						yPos = 0;
					break;
					case ContentAlignment.TopRight:
						xPos = ClientRectangle.Width - image.Width - RIGHT_IMAGE_OFFSET;
						yPos = 0;
					break;								
				}
				// The image is drawn before the text, so the text paints over it where they
				// overlap.
				g.DrawImage (image, xPos, yPos);
			}

			using (StringFormat sf = GetStringFormat())
			{
                // This local string shadows the field and is the same composed string that
                // AutoSizeControl measures.
                string text = prefix + this.text + suffix;

                SizeF textSize = g.MeasureString(text, Font, 0, sf);

				// Enabled labels use ForeColor; disabled labels use the shared disabled text
				// colour.
				Color color = Enabled ? ForeColor : Constants.DISABLED_CONTROL_TEXTCOLOR;

                using (Brush brush = new SolidBrush(color))
                { 
                    // The text is laid out in the client area minus Padding, aligned by the
                    // StringFormat. The image position is not taken into account, so the image and
                    // the text can share space.
                    g.DrawString(text, Font, brush, new RectangleF(Padding.Left, Padding.Top, ClientRectangle.Width - Padding.Left - Padding.Right, ClientRectangle.Height - Padding.Top - Padding.Bottom), sf);
                }
			} 
		}

		#endregion 

		#region Verwaltung der Größe

		/// <summary>
		/// Verwaltet die Größe (nur wichtig, wenn AutoSize = true)
		/// </summary>
		/// <summary>
		/// Text may be null; the window caption must not be (Mono's X11 driver fails on null).
		/// </summary>
		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams cp = base.CreateParams;
				if (cp.Caption == null) cp.Caption = "";
				return cp;
			}
		}

		/// <summary>
		/// While AutoSize is true, every requested width and height (from the designer, layout or
		/// Size) is replaced by autosizedSize, so only the position can change; AutoSizeControl
		/// stores that value before it assigns Size.
		/// </summary>
		protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified) 
		{ 
			if (AutoSize)
			{
				width  = autosizedSize.Width; 
				height = autosizedSize.Height;
			}

			base.SetBoundsCore(x, y, width, height, specified);
		}


		#region Dynamic Mnemonic Handling
		/// <summary>
		/// Handles the label's own hotkey by moving focus to the next focusable control in tab
		/// order.
		/// </summary>
		protected override bool ProcessMnemonic(char charCode)
		{
			// The label itself is never selectable (Selectable is turned off in the constructor),
			// so this check uses Enabled and Visible instead of CanSelect; when no sibling
			// qualifies the hotkey is still reported as handled.
			if (Enabled && Visible && IsMnemonic(charCode, Text))
			{
				if (Parent != null)
				{
					Control nextControl = null; 

					// Picks the sibling with the smallest TabIndex above this label's TabIndex;
					// for example, with the label at 3 and siblings at 7, 4 and 5, the one at 4
					// gets focus. With equal TabIndex values, the first one found is kept because
					// the comparison is strict.
					foreach (Control control in Parent.Controls)
					{
						if (control != this && control.TabIndex > this.TabIndex && control.CanFocus)
						{
							if (nextControl != null)
							{
								if (control.TabIndex < nextControl.TabIndex)
									nextControl = control; 
							}
							else 
							{
								nextControl = control; 
							}
						}
					} 

					if (nextControl != null)
						nextControl.Focus(); 
				}

				return true; 
			}

			return false; 
		}
		#endregion
	
		StringFormat GetStringFormat()
		{
			// Builds a new StringFormat on each call from the label's current TextAlign, for
			// OnPaint and AutoSizeControl to use.
			StringFormat sf = new StringFormat(StringFormat.GenericDefault);

			switch (textAlign) 
			{	
				case ContentAlignment.BottomCenter:
					sf.Alignment = StringAlignment.Center; 
					sf.LineAlignment = StringAlignment.Far; 
					break;
				case ContentAlignment.BottomLeft :
					sf.Alignment = StringAlignment.Near; 
					sf.LineAlignment = StringAlignment.Far; 
					break;
				case ContentAlignment.BottomRight:
					sf.Alignment = StringAlignment.Far; 
					sf.LineAlignment = StringAlignment.Far; 
					break;
				case ContentAlignment.MiddleCenter:
					sf.Alignment = StringAlignment.Center; 
					sf.LineAlignment = StringAlignment.Center; 
					break;
				case ContentAlignment.MiddleLeft:
					sf.Alignment = StringAlignment.Near; 
					sf.LineAlignment = StringAlignment.Center; 
					break;
				case ContentAlignment.MiddleRight:
					sf.Alignment = StringAlignment.Far; 
					sf.LineAlignment = StringAlignment.Center; 
					break;
				case ContentAlignment.TopCenter:
					sf.Alignment = StringAlignment.Center; 
					sf.LineAlignment = StringAlignment.Near; 
					break;
				case ContentAlignment.TopLeft:
					sf.Alignment = StringAlignment.Near;
					sf.LineAlignment = StringAlignment.Near; 
					break;
				case ContentAlignment.TopRight:
					sf.Alignment = StringAlignment.Far; 
					sf.LineAlignment = StringAlignment.Near; 
					break;								
			}

            // Show hides each '&' and underlines the character after it, matching the hotkey that
            // ProcessMnemonic detects with IsMnemonic. Drawing and measuring use the same setting.
            sf.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show; 

			return sf; 
		}

		/// <summary>
		/// Berechnet die Größe des Label, so dass der Text gerade hinein passt, falls AutoSize true ist
		/// </summary>
		void AutoSizeControl ()
		{
			StringFormat format = GetStringFormat();

			using (Graphics g = this.CreateGraphics())
			{
                string text = prefix + this.text + suffix; 

  				// A layout width of 0 gives no wrapping width, so multi-line text gets its height
  				// only from explicit line breaks.
  				SizeF textSize = g.MeasureString(text, Font, 0, format);

				// Casting to int truncates, and one pixel is added to the width. For example, a
				// measurement of 52.7 x 13.8 with Padding 2 on every side gives 52 + 1 + 4 = 57 by
				// 13 + 4 = 17.
				autosizedSize = new Size((int)textSize.Width + 1 + Padding.Left + Padding.Right, (int)textSize.Height + Padding.Top + Padding.Bottom); 

				// Goes through SetBoundsCore, which applies the autosizedSize just stored.
				Size = autosizedSize;
			}
		}
		#endregion 

		#region Dynamic

		[
			Description("Verwaltet den Wert des Steuerelements"),
			Category("AlneTia-Datenbindung"), 
			Browsable(false),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public object Value
		{
			get
			{
				// An empty string and a null text both come back as null; any other text is
				// returned unchanged.
				if (text == "")
					return null; 
				else
					return text; 
			}
			set
			{
				// Non-null values are stored as their ToString() form, so 42 becomes "42"; the
				// Text setter handles repainting and resizing.
				if (value == null)
					Text = null;
				else
					Text = value.ToString();
			}
		}

		/// <summary>
		/// The explicit interface members here only store values; they are reachable only through
		/// an IDataControl reference.
		/// </summary>
		DynamicDataDescription IDataControl.DynamicDataDescription
		{
			get { return dynamicDataDescription; }
			set { dynamicDataDescription = value; }
		}

		bool isDynamic = false; 

		bool IDataControl.IsDynamic
		{
			get { return isDynamic; }
			set { isDynamic = value; }
		}

		bool inputRequired = false;

		[
			Category("AlneTia-Datenbindung"), 
			DefaultValue(false),
			Browsable(false)
		]
		public bool InputRequired
		{
			get 
			{
				return inputRequired;
			}
			set
			{
				inputRequired = value;
			}
		}

		bool inputConditionallyRequired = false; 
			
		bool IDataControl.InputConditionallyRequired
		{
			get { return inputConditionallyRequired; }
			set { inputConditionallyRequired = value; }
		}

		/// <summary>
		/// Gibt an, ob null als Wert zugelässig ist
		/// </summary>
		[
			Category("AlneTia-Datenbindung"), 
			DefaultValue(true),
			Browsable(false),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public bool Nullable
		{
			get 
			{
				return true;
			}
			set 
			{
				// Nullable is always true, and assigning any value, true included, throws.
				throw new NotSupportedException(GetType().Name + " unterstützt Nullable nicht, da ein String verwaltet wird"); 
			}
		}

		[
			Description("Gibt einen Minimalwert für das Steuerelement an"),
			DefaultValue(null),
			Browsable(false)
		]
		public object Minimum
		{
			get { return null; }
			set
			{
				// Minimum accepts only null; any other value throws with a localized message.
				// Maximum, MaximumLength, InputValidationRegularExpression and CaptionLabel below
				// follow the same rule.
				if (value != null)
					throw new NotSupportedException(Globals.ResourceHandler.GetString("exception_NotSupportedProperty", "Minimum", GetType().Name));
			}
		}

		[
			Description("Gibt einen Maximalwert für das Steuerelement an"),
			DefaultValue(null),
			Browsable(false)
		]
		public object Maximum
		{
			get	{ return null; }
			set
			{
				if (value != null)
					throw new NotSupportedException(Globals.ResourceHandler.GetString("exception_NotSupportedProperty", "Maximum", GetType().Name));
			}
		}

		[
			Description("Gibt eine Maximal-Länge für das Steuerelement an"),
			DefaultValue(null),
			Browsable(false)
		]
		public virtual object MaximumLength
		{
			get	{ return null; }
			set
			{
				if (value != null)
				{
					throw new NotSupportedException(Globals.ResourceHandler.GetString("exception_NotSupportedProperty", "MaximumLength", GetType().Name));
				}
			}
		}

		/// <summary>
		/// Eingaberegulärer Ausdruck; wird von diesem Steuerelement nicht unterstützt.
		/// </summary>
		[
			DefaultValue(null),
			Browsable(false)
		]
		public string InputValidationRegularExpression
		{
			get
			{
				return null; 
			} 
			set
			{
				if (value != null)
					throw new NotSupportedException(Globals.ResourceHandler.GetString("exception_NotSupportedProperty", "InputValidationRegularExpression", this.GetType().Name));
			}
		}

		bool autoValidate = false; 
		
		[
			Category("AlneTia-Datenbindung"), 
			DefaultValue(false),
			Browsable(false)
		]
		public bool AutoValidate
		{
			get 
			{
				return autoValidate;
			}
			set
			{
				autoValidate = value;
			}
		}

		bool autoCheckValidity = false; 

		[
			Category("AlneTia-Datenbindung"), 
			DefaultValue(false)
		]
		public bool AutoCheckValidity
		{
			get 
			{
				return autoCheckValidity;
			}
			set
			{
				autoCheckValidity = value;
			}
		}

		/// <summary>
		/// Prüft die Eingabe
		/// </summary>
		public virtual ValidationResult ValidateInput (ErrorInfos errorInfos)
		{
			// Only a ValidatingInput handler can make the label invalid; without handlers the
			// result is always Valid.
			if (ValidatingInput != null)
			{
				ValidatingInputEventArgs e = new ValidatingInputEventArgs ();

				ValidatingInput (this, e); 

				if (!e.IsValid)
				{
					// errorInfos may be null, in which case the message from the handler is not
					// recorded.
					if (errorInfos != null)
						errorInfos.Add (new ErrorInfo (e.InvalidMessage, this)); 
					
					// Returns without touching errorProvider or the background colour; callers use
					// SetValidationState for that.
					return ValidationResult.Invalid_BackEnd; 
				}				
			}

			// On success, any error icon this label holds in the assigned provider is cleared.
			if (errorProvider != null)
				errorProvider.SetError (this, null); 

			return ValidationResult.Valid; 
		}

		/// <summary>
		/// Validierung der Eingabe. Diese Methode wird von ValidateInput des Steuerelements aufgerufen.
		/// </summary>
		[
			Category("AlneTia-Datenbindung"),
			Description("Wird von ValidateInput (u.a. über die AlneTia-Datenbindung) aufgerufen um spezielle Validierungen der Daten des Steuerelements im Programm zu ermöglichen")
		]
		public event ValidatingInputEventHandler ValidatingInput = null; 

		bool validateContentInValue = true; 

		bool IDataControl.ValidateContentInValue
		{
			get	
			{ 
				return this.validateContentInValue; 
			}
			set 
			{ 
				this.validateContentInValue = value; 
			}
		}

		[
			Category("AlneTia-Datenbindung"),
			DefaultValue(null),
			Browsable(false)
		]
		public Control CaptionLabel
		{
			get { return null; }
			set
			{
				if (value != null)
					throw new NotSupportedException(Globals.ResourceHandler.GetString("exception_NotSupportedProperty", "CaptionLabel", GetType().Name));
			}
		}

		[
			Description("Verwaltet den Namen der Klasse des Objekts, das über die spezielle AlneTia-Datenbindung an dieses Steuerelement gebunden werden kann"),
			Category("AlneTia-Datenbindung"),
			DefaultValue(null)
		]
		public string DataObjectClassName
		{
		    get
			{
			    return dataObjectClassName;
		    }
			set
			{
				dataObjectClassName = value;
			}
		}

		[
			Description("Verwaltet den Namen der Eigenschaft des Objekts, das über die spezielle AlneTia-Datenbindung an dieses Steuerelement gebunden werden kann"),
			Category("AlneTia-Datenbindung"),
			DefaultValue(null)
		]
		public string DataObjectPropertyName
		{
			get
			{
				return dataObjectPropertyName;
			}
			set
			{
				dataObjectPropertyName = value;
			}
		}


		/// <summary>
		/// Gibt den Typ des vom Steuerelement verwalteten Objekts zurück.
		/// </summary>
		[
			Description ("Gibt den Typ zurück, der vom Steuerelement (u. a. über IAOControl.Value) verwaltet wird"),
			Browsable(false)			
		]
		public virtual Type BaseType
		{
			get
			{
				return typeof(string);
			}
		}

		Color invalidBackColor = Globals.DefaultInvalidBackColor; 

		[
			DefaultValue(typeof(Color), "Red"),
			Category("Appearance"),
			Browsable(false),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public Color InvalidBackColor
		{
			get { return invalidBackColor; }
			set	{ invalidBackColor = value; }
		}

		public void SetValidationState (bool valid)
		{
			if (valid)
			{
				// Restores the colour saved by the last invalid call and clears this label's error
				// in the provider, if one is assigned.
				BackColor = originalBackColor; 

				if (errorProvider != null) 
					errorProvider.SetError (this, null); 
			}
			else
			{
				// Saves the current BackColor before the invalid colour is applied, so a later
				// valid call can restore it.
				originalBackColor = BackColor;
				BackColor = invalidBackColor; 
			}	      
		}


		AlneTia.Data.ErrorProvider errorProvider = null;
		
		[
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), 
			DefaultValue(null)
		]
		public AlneTia.Data.ErrorProvider ErrorProvider
		{
			get
			{
				return errorProvider;
			}
			set 
			{ 
				errorProvider = value; 
			}
		}

		/// <summary>
		/// Verwaltet den Typ, der vom Steuerelement verwaltet wird. 
		/// Hat keine wirkliche Bedeutung, da immer als String verwaltet wird (immer DataType.String)
		/// </summary>
		[
			Browsable(false),
			DefaultValue(ValueTypeEnum.String)	
		]
		public ValueTypeEnum ValueType
		{
			get
			{
				return ValueTypeEnum.String;
			}
			set
			{
				// Only ValueTypeEnum.String is accepted; any other value throws a localized
				// message naming the rejected type and String as the supported one.
				if (value != ValueTypeEnum.String)
					throw new NotSupportedException(Globals.ResourceHandler.GetString("exception_dataTypeNotSupported", Enum.GetName(typeof(ValueTypeEnum), value), "ValueType", GetType().Name, "String")); 
			}
		}

		DataBindingBase dataObject;
		
		/// <summary>
		/// Stores the binding object passed in through IDataControl; the label itself does nothing
		/// else with it.
		/// </summary>
		DataBindingBase IDataControl.DataObject
		{
			get { return dataObject; }
			set { dataObject = value; }
		}

		#endregion
	} 
}
