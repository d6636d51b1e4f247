using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using AlneTia.Data;


namespace AlneTia.Controls
{
    /// <summary>
    /// Stellt ein neu konzipiertes Checkbox-Steuerelement dar, insbesondere mit Unterstützung von speziell definierten Datenbindungsfunktionen.
    /// Anstelle der Standarddarstellung wird je nach Zustand (aktiviert/deaktiviert, fokussiert/unfokussiert, Prüfzustand) ein passendes Bitmap gezeichnet.
    /// </summary>
    [DefaultEvent("CheckedChanged")]
    public class AOCheckBox : System.Windows.Forms.Control, AlneTia.Data.IDataControl, AlneTia.Common.IAOControl, IExtendedInputControl, ISpecialEffects, IReadOnlySupport, ITabTrapable
    {
        /// <summary>
        /// Erlaubt das Unterdrücken des Refeshs der Anzeige. Wird z. B. von der Methode ApplyResource der Klasse Globals verwendet.
        /// </summary>
		internal static bool DontRefresh = false;
		/// <summary>
		/// Vom Anwender festgelegte Hintergrundfarbe des Steuerelements.
		/// </summary>
        private System.Drawing.Color originalBackColor;
		/// <summary>
		/// Vom Anwender festgelegte Vordergrundfarbe des Steuerelements.
		/// </summary>
        private System.Drawing.Color originalForeColor;
        private System.Drawing.Color borderColor;

		/// <summary>
		/// Snapshot der tatsächlichen Vordergrundfarbe, wenn die Checkbox ausgefüllt wird.
		/// </summary>
		private System.Drawing.Color actualForeColor = Color.Empty;

        private static Bitmap normalBitmap;
        private static Bitmap indeterminateBitmap;
        private static Bitmap checkedBitmap;
        private static Bitmap normalFocussedBitmap;
        private static Bitmap indeterminateFocussedBitmap;
        private static Bitmap checkedFocussedBitmap;
        private static Bitmap normalDisabledBitmap;
        private static Bitmap indeterminateDisabledBitmap;
        private static Bitmap checkedDisabledBitmap;

        /// <summary>
		/// Gets or sets the Text displayed on the AOCheckBox.
        /// </summary>
        [DescriptionAttribute("Verwaltet den Text der CheckBox")]
        [CategoryAttribute("Data")]
        public override string Text
		{
			get 
			{
				return base.Text;
			} 
			set 
			{
				base.Text = value;
				// Width follows the new text only when AutoSize is on.
				if (base.AutoSize) SetWidth();
				if (!DontRefresh) Invalidate();
			}
		}
       
		/// <summary>
		/// Gets or sets the checked status of the AOCheckBox.
		/// </summary>
		/// <example>
		/// This example checks the CheckBox.
		/// <code>
		/// public AOCheckBox AOCheckBox1 = new AOCheckBox
		/// AOCheckBox1.Text = "Visibility";
		/// AOCheckBox1.Checked = true;
		/// </code>
		/// </example>
		[DescriptionAttribute("Definiert, ob die ChecBox ein- oder ausgeschaltet ist")]
        [DefaultValue(false)]
        [CategoryAttribute("Data")]
        public bool Checked
		{
			get
			{
                return checkState == CheckState.Checked;
			}
			set
			{
				// true always ends in Checked and false always ends in Unchecked, including when
				// coming from Indeterminate. The repaint below happens even when nothing changed.
				if (value)
                {
                    if (checkState != CheckState.Checked)
						CheckState = CheckState.Checked;
				}
				else
                    if (checkState != CheckState.Unchecked)
						CheckState = CheckState.Unchecked;
				if (!DontRefresh) 
					Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets a value indicating if the AOCheckBox allows three states rather than two.
		/// </summary>
        /// <example>
        /// This code sets the ThreeState to True.
        /// <code>
        /// public AOCheckBox AOCheckBox1 = new AOCheckBox;
        /// AOCheckBox1.ThreeState = True;
        /// </code>
        /// </example>
		[DescriptionAttribute("Gibt an, ob der Anwender den unbestimmten Zustand der CheckBox auswählen darf")]
		[DefaultValue(false)]
        public bool ThreeState
		{
			get 
			{
				return threeState;
			} 
			set 
			{
				// Changing this does not alter the current state. An existing Indeterminate state
				// stays until the next toggle.
				threeState = value;
			}
		}
        private bool threeState = false;
       
		/// <summary>
		/// Determines the current CheckState of the AOCheckBox        
		/// </summary>
		[DescriptionAttribute("Gibt den Status der CheckBox an")]
		[DefaultValue(System.Windows.Forms.CheckState.Unchecked)]
		public CheckState CheckState
		{
			get 
			{
				return checkState;
			}

			set 
			{
				if (checkState != value) 
				{
					// Raised only on a real change, and flagged as not caused by the user. User
					// input goes through NextCheckState and raises the event with true instead.
					checkState = value;
					OnCheckedChanged(false);     
					Invalidate();
				}
			}
        }
        private CheckState checkState = CheckState.Unchecked;

		/// <summary>
		/// Gets or sets a value indicating whether draw a focus rectangle if the control has input focus.
		/// If false, it won't draw a dotted rectangle and the color of background will change.
		/// </summary>
        /// <example>
        /// This code sets the DrawFocusRectangle to True.
        /// <code>
        /// public AOCheckBox AOCheckBox1 = new AOCheckBox;
        /// AOCheckBox1.DrawFocusRectangle = True;
        /// </code>
        /// </example>
		[DescriptionAttribute("Definiert, ob beim Fokuserhalt ein spezielles Fokus-Rechteck gezeichnet wird")]
		[DefaultValue(false)]
		[CategoryAttribute("Appearance")]
		public bool DrawFocusRectangle 
		{
			get 
			{
                return drawFocusRectangle;
			} 
			set 
			{
                if (drawFocusRectangle != value) 
				{
					drawFocusRectangle = value;
                    if (!DontRefresh) Invalidate();
				}
			}
        }
        private bool drawFocusRectangle = false;

        /// <summary>
		/// Gets or sets a value indicating the control is enabled or not.
        /// </summary>
        /// <remarks>
        /// If the control is not able to accept input from the user, it is considered to be 'disabled'. This property is set to True by default.
        /// If the property is False, the text is drawn in the disabled text color.
        /// </remarks>
		/// <example>
        /// This code sets the Enabled property to False and the control appears grayed out. 
		/// <code>
        /// public AOCheckBox AOCheckBox1 = new AOCheckBox;
        /// AOCheckBox1.Enabled = false;
        /// </code>
        /// </example>
		[DescriptionAttribute("Legt fest, ob das Steuerelement aktiviert ist")]
        [DefaultValue(true)]
        [CategoryAttribute("Behavior")]
        public bool Enabled
		{
			get 
			{
				return base.Enabled;
			}

			set 
			{
				base.Enabled = value;
                if (!DontRefresh)
                    Invalidate();
			}
        }

        /// <summary>
        /// Bestimmt, ob die Breite des Steuerelement an den Text angepasst wird.
        /// </summary>
        [DescriptionAttribute("Bestimmt, ob die Breite des Steuerelement automatisch an den Text angepasst wird")]
        [DefaultValue(false)]
        [CategoryAttribute("Layout")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(true)]
        [RefreshProperties(RefreshProperties.All)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool AutoSize
        {
            get
            {
                return base.AutoSize;
            }
            set
            {
                base.AutoSize = value;
                if (base.AutoSize)
                    SetWidth();
                if (!DontRefresh)
                    Invalidate();
            }
        }

        /// <summary>
        /// Gets the font of the text display on the AOCheckBox.
        /// </summary>
        [DescriptionAttribute("Verwaltet die Schriftart des Textes")]
        [CategoryAttribute("Appearance")]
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
                if (base.AutoSize)
                    SetWidth();
                if (!DontRefresh)
                    Invalidate();
            }
        }

        /// <summary>
        /// Gibt die Vordergrundfarbe des Steuerelement an.
        /// </summary>
        [DescriptionAttribute("Gibt die Farbe der Textausgaben an")]
        [CategoryAttribute("Appearance")]
        [DefaultValue(typeof(Color), "3D3D42")]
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
                // While read-only the gray stays visible. The new color is only remembered and
                // becomes visible once read-only ends.
                if (!this.readOnly)
                    base.ForeColor = value;
                originalForeColor = value;
                actualForeColor = value;
            }
        }

        /// <summary>
        /// Gibt die Hintergrundfarbe des Steuerelement an.
        /// </summary>
        [DescriptionAttribute("Gibt die Hintergrundfarbe an")]
        [CategoryAttribute("Appearance")]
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
                base.BackColor = value;
                originalBackColor = value;
            }
        }

        /// <summary>
        /// Gibt die Farbe des Rahmens des Steuerelement an.
        /// </summary>
        [DescriptionAttribute("Gibt die Farbe des Rahmens an")]
        [CategoryAttribute("Appearance")]
        [DefaultValue(typeof(System.Drawing.Color), "Transparent")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Color BorderColor
        {
            get
            {
                return borderColor;
            }
            set
            {
                borderColor = value;
                if (!DontRefresh)
                    Invalidate();
            }
        }

        /// <summary>
        /// Bestimmt den Abstand zwischen dem linken Rand des Steuerelement und dem Bitmap.
        /// </summary>
        [DescriptionAttribute("Bestimmt den Abstand zwischen dem linken Rand und dem Bitmap")]
        [DefaultValue(2)]
        [CategoryAttribute("Appearance")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int LeftPadding
        {
            get
            {
                return leftPadding;
            }
            set
            {
                leftPadding = value;
                if (!DontRefresh)
                    Invalidate();
            }
        }
        private int leftPadding = 2;

		/// <summary>
		/// Gibt den Abstand zwischen dem in der Mitte angezeigten Bitmap und dem Text an.
		/// </summary>
        [DescriptionAttribute("Bestimmt den Abstand zwischen dem Bitmap und dem Text")]
        [DefaultValue(3)]
		[CategoryAttribute("Appearance")]
		[Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int InnerMargin
		{
			get 
			{
				return innerMargin;
			} 
			set 
			{
				innerMargin = value;
				if(!DontRefresh) 
                    Invalidate();
			}
		}
        private int innerMargin = 3;

		/// <summary>
		/// Gibt das Hintergrundbild des Steuerelements an; wird im Designer nicht angeboten.
		/// </summary>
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

        /// <summary>
        /// Gibt das Layout des dem Steuerelement zugewiesenen Hintergrundbilds an.
        /// </summary>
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

        /// <summary>
        /// Ermöglicht das Festlegen des inneren Abstands des Steuerelement.
        /// </summary>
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

		/// <summary>
		/// Verwaltet das Bitmap, das im normalen (unchecked, unfokussierten) Zustand gezeichnet wird 
		/// </summary>
		[DescriptionAttribute("Verwaltet das Bitmap, das im normalen (unchecked, unfokussierten) Zustand gezeichnet wird ")]
		[Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public static Bitmap NormalBitmap
        {
            get { return normalBitmap; }
            // Shared by all instances, so assigning replaces the image for every checkbox.
            // Controls already shown change only at their next repaint.
            set { normalBitmap = value; }
        }

		/// <summary>
		/// Verwaltet das Bitmap, das im unfokussierten Zwischenzustand gezeichnet wird 
		/// </summary>
		[DescriptionAttribute("Verwaltet das Bitmap, das im unfokussierten Zwischenzustand gezeichnet wird ")]
		[Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public static Bitmap IndeterminateBitmap
        {
            get { return indeterminateBitmap; }
            set { indeterminateBitmap = value; }
        }

		/// <summary>
		/// Verwaltet das Bitmap, das im gecheckten, unfokussierten Zustand gezeichnet wird
		/// </summary>
		[DescriptionAttribute("Verwaltet das Bitmap, das im gecheckten, unfokussierten Zustand gezeichnet wird")]
		[Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public static Bitmap CheckedBitmap
        {
            get { return checkedBitmap; }
            set { checkedBitmap = value; }
        }

		/// <summary>
		/// Verwaltet das Bitmap, das im normalen (unchecked), fokussierten Zustand gezeichnet wird 
		/// </summary>
		[DescriptionAttribute("Verwaltet das Bitmap, das im normalen (unchecked), fokussierten Zustand gezeichnet wird ")]
		[Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public static Bitmap NormalFocussedBitmap
        {
            get { return normalFocussedBitmap; }
            set { normalFocussedBitmap = value; }
        }

		/// <summary>
		/// Verwaltet das Bitmap, das im fokussierten Zwischenzustand gezeichnet wird 
		/// </summary>
		[DescriptionAttribute("Verwaltet das Bitmap, das im fokussierten Zwischenzustand gezeichnet wird ")]
		[Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public static Bitmap IndeterminateFocussedBitmap
        {
            get { return indeterminateFocussedBitmap; }
            set { indeterminateFocussedBitmap = value; }
        }

		/// <summary>
		/// Verwaltet das Bitmap, das im gecheckten fokussierten Zustand gezeichnet wird
		/// </summary>
		[DescriptionAttribute("Verwaltet das Bitmap, das im gecheckten fokussierten Zustand gezeichnet wird")]
		[Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public static Bitmap CheckedFocussedBitmap
        {
            get { return checkedFocussedBitmap; }
            set { checkedFocussedBitmap = value; }
        }

		/// <summary>
		/// Verwaltet das Bitmap, das im deaktivierten, normalen (unchecked) Zustand gezeichnet wird
		/// </summary>
		[DescriptionAttribute("Verwaltet das Bitmap, das im deaktivierten, normalen (unchecked) Zustand gezeichnet wird")]
		[Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public static Bitmap NormalDisabledBitmap
        {
            get { return normalDisabledBitmap; }
            set { normalDisabledBitmap = value; }
        }

		/// <summary>
		/// Verwaltet das Bitmap, das im deaktivierten Zwischenzustand gezeichnet wird 
		/// </summary>
		[DescriptionAttribute("Verwaltet das Bitmap, das im deaktivierten Zwischenzustand gezeichnet wird ")]
		[Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public static Bitmap IndeterminateDisabledBitmap
        {
            get { return indeterminateDisabledBitmap; }
            set { indeterminateDisabledBitmap = value; }
        }

		/// <summary>
		/// Verwaltet das Bitmap, das im deaktivierten, gechecketen Zustand gezeichnet wird
		/// </summary>
		[DescriptionAttribute("Verwaltet das Bitmap, das im deaktivierten, gechecketen Zustand gezeichnet wird")]
		[Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public static Bitmap CheckedDisabledBitmap
        {
            get { return checkedDisabledBitmap; }
            set { checkedDisabledBitmap = value; }
        }

		/// <summary>
		/// Occurs when the Checked property of the AOCheckBox has changed.
		/// </summary>
		public event CheckedChangedEventHandler CheckedChanged;

		/// <summary>
		/// Raises the Chekced Changed event.
		/// </summary>
		protected virtual void OnCheckedChanged(bool changedByUser) 
		{
			// changedByUser is true for mouse, keyboard and mnemonic toggles. It is false for
			// changes through CheckState, Checked or Value.
			if(CheckedChanged != null) 
				CheckedChanged(this, new CheckedChangedEventArgs(changedByUser));
        }

        /// <summary>
        /// Width is LeftPadding + checked bitmap width + InnerMargin + measured text width. For
        /// example, a 16-pixel bitmap and 80-pixel text give 2 + 16 + 3 + 80 = 101. The checked
        /// bitmap stands in for all state images, so their widths are assumed equal. CreateGraphics
        /// creates the window handle if there is none yet.
        /// </summary>
        private void SetWidth()
        {
            using (System.Drawing.Graphics g = CreateGraphics())
            {
                int finalWidth = (int)g.MeasureString(Text, Font).Width;
                // The static bitmaps are shared by all instances, and access to them is serialised
                // by locking the bitmap object itself, as OnPaint does.
                Bitmap bm = checkedBitmap;
                if (bm == null)
                    Width = leftPadding + finalWidth;
                else
                    lock (bm)
                    {
                        Width = leftPadding + bm.Width + innerMargin + finalWidth;
                    }
            }
        }

        /// <summary>
        /// Advances the state the way one user click does. With ThreeState the cycle is Unchecked →
        /// Checked → Indeterminate → Unchecked. Without it, Checked and Indeterminate both go to
        /// Unchecked, so an Indeterminate state set from code or Value leaves after one click. The
        /// field is written directly, bypassing the CheckState setter, so nothing is raised or
        /// repainted here; every caller invalidates and raises OnCheckedChanged(true) itself.
        /// </summary>
        private void NextCheckState()
        {
            if (threeState)
            {
                switch (checkState)
                {
                    case CheckState.Unchecked: checkState = CheckState.Checked; break;
                    case CheckState.Indeterminate: checkState = CheckState.Unchecked; break;
                    case CheckState.Checked: checkState = CheckState.Indeterminate; break;
                }
            }
            else
            {
                switch (checkState)
                {
                    case CheckState.Unchecked: checkState = CheckState.Checked; break;
                    case CheckState.Indeterminate: checkState = CheckState.Unchecked; break;
                    case CheckState.Checked: checkState = CheckState.Unchecked; break;
                }
            }
        }

        #region IDataControl-Implementation

        /// <summary>
        /// Verwaltet den Wert des Steuerelements
        /// </summary>
        [Description("Verwaltet den Wert des Steuerelements")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [CategoryAttribute("AlneTia-Datenbindung")]
        public object Value
        {
            get
            {
                // The boxed type depends on Nullable: with Nullable a NullableBoolean is returned,
                // otherwise a plain bool. Indeterminate reads as an empty NullableBoolean, or as
                // false when Nullable is off, so a non-nullable binding cannot tell Indeterminate
                // from Unchecked.
                switch (CheckState)
                {
                    case CheckState.Checked:
                        if (this.nullable)
                            return new AlneTia.Common.NullableTypes.NullableBoolean(true);
                        else
                            return true;

                    case CheckState.Unchecked:
                        if (this.nullable)
                            return new AlneTia.Common.NullableTypes.NullableBoolean(false);
                        else
                            return false;
                }
                // Indeterminate
                if (nullable)
                    return new AlneTia.Common.NullableTypes.NullableBoolean((object)null);
                else
                    return false;
            }
            set
            {
                try
                {
                    // An empty NullableBoolean and null are treated alike: Indeterminate when
                    // Nullable, else Unchecked. Indeterminate is set here whatever ThreeState
                    // says.
                    if (value is Common.NullableTypes.NullableBoolean)
                    {
                        if (((Common.NullableTypes.NullableBoolean)value).HasValue)
                            Checked = Convert.ToBoolean(((Common.NullableTypes.NullableBoolean)value).Value);
                        else
                            if (Nullable)
                                CheckState = CheckState.Indeterminate;
                            else
                                CheckState = CheckState.Unchecked;
                    }
                    else
                    {
                        if (value == null)
                        {
                            if (Nullable)
                                CheckState = CheckState.Indeterminate;
                            else
                                CheckState = CheckState.Unchecked;
                        }
                        else
                            Checked = Convert.ToBoolean(value);
                    }
                }
                catch
                {
                    // Any failure during conversion, such as an unconvertible type or string,
                    // surfaces as ArgumentOutOfRangeException carrying the rejected value.
                    throw new ArgumentOutOfRangeException("Value", value, Globals.ResourceHandler.GetString("exception_InvalidValueValue_CheckBox"));
                }
            }
        }

        /// <summary>
        /// Prüft die Validität des aktuellen Wertes. Für AOCheckBox wird immer True zurückgegeben.
        /// </summary>
        public bool Validate()
        {
            return true;
        }

        /// <summary>
        /// Gibt den Text an, der als ToolTip im Steuerelement erscheinen soll.
        /// </summary>
        [Description("Gibt den Text an, der als ToolTip im Steuerelement erscheinen soll.")]
        [CategoryAttribute("Data")]
        [DefaultValue(null)]
        public string ToolTip
        {
            get { return toolTip; }
            set
            {
                toolTip = value;
                // A non-null tooltip switches off wide-text tooltips, since OnMouseMove would
                // otherwise overwrite or clear it. Setting null does not switch them back on.
                if (value != null)
                    this.showWideTextsInToolTip = false;
                Globals.toolTip.SetToolTip(this, value);
            }
        }
        string toolTip;

        /// <summary>
        /// Legt fest, ob eine Betätigung der Return-Taste als Betätigung der TAB-Taste umgesetzt wird.
        /// </summary>
        [DescriptionAttribute("Legt fest, ob eine Betätigung der Return-Taste als Betätigung der TAB-Taste umgesetzt wird")]
        [DefaultValue(false)]
        [CategoryAttribute("Behavior")]
        public bool HandleReturnAsTab
        {
            get { return this.handleReturnAsTab; }
            set { this.handleReturnAsTab = value; }
        }
        private bool handleReturnAsTab = false;


        #endregion

        /// <summary>
        /// Loads the nine state images once per process from the embedded resource. GetObject
        /// returns null for a missing name; OnPaint then draws no image and starts the text at
        /// LeftPadding.
        /// </summary>
        static AOCheckBox()
		{
            System.Resources.ResourceManager mgr = new System.Resources.ResourceManager("AlneTia.Controls.Resources.Images_AOCheckBox", typeof(AOCheckBox).Assembly);
            normalBitmap = (System.Drawing.Bitmap)(mgr.GetObject("unchecked.png"));
            indeterminateBitmap = (System.Drawing.Bitmap)(mgr.GetObject("undefined.png"));
            checkedBitmap = (System.Drawing.Bitmap)(mgr.GetObject("checked.png"));
            normalFocussedBitmap = (System.Drawing.Bitmap)(mgr.GetObject("unchecked-focused.png"));
            indeterminateFocussedBitmap = (System.Drawing.Bitmap)(mgr.GetObject("undefined-focused.png"));
            checkedFocussedBitmap = (System.Drawing.Bitmap)(mgr.GetObject("checked-focused.png"));
            normalDisabledBitmap = (System.Drawing.Bitmap)(mgr.GetObject("unchecked-disabled.png"));
            indeterminateDisabledBitmap = (System.Drawing.Bitmap)(mgr.GetObject("undefined-disabled.png"));
            checkedDisabledBitmap = (System.Drawing.Bitmap)(mgr.GetObject("checked-disabled.png"));
		}

		/// <summary>
		/// Initializes a new instance of the AOCheckBox class.
		/// </summary>
		public AOCheckBox()
		{
            Size = new Size(150, 20);
            // Full owner drawing: no background erase outside WM_PAINT, plus double buffering,
            // avoids flicker when bitmap and text are redrawn.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            // ResizeRedraw is needed because image and text are centred vertically on Height.
            // SupportsTransparentBackColor must be set before BackColor becomes Transparent below;
            // otherwise Control rejects a transparent back color.
            SetStyle(System.Windows.Forms.ControlStyles.ResizeRedraw | System.Windows.Forms.ControlStyles.SupportsTransparentBackColor, true);
            // By default the control is its own caption. The CaptionLabel setter ignores null, so
            // this can be replaced but never cleared.
            captionLabel = this;
            // Goes through the override so that originalForeColor and actualForeColor get the same
            // start value. LostFocus and ReadOnly restore colors from these.
            ForeColor = Globals.DefaultLabelForeColor;
            BackColor = Color.Transparent;
            borderColor = Color.Transparent;
            // Replaces the field initializer's Globals.DefaultInvalidBackColor for every new
            // instance.
            invalidBackColor = Color.Red;

            Font = Globals.DefaultFont;

            // Set through base so the AutoSize override does not run and triggers no SetWidth or
            // repaint.
            base.AutoSize = false;
        }

        /// <summary>
        /// With TrapTab, a Tab key-down becomes a KeyDown event carrying the current modifiers, so
        /// Shift+Tab arrives as Tab | Shift. Returning true marks the message as handled, so the
        /// form's own focus navigation does not run. ProcessTabKey lets handlers perform that
        /// navigation themselves.
        /// </summary>
        public override bool PreProcessMessage(ref Message msg)
        {
            // Betätigung der Tab-Taste mit Setzen der e.Handled-Eigenschaft des KeyDown-Ereignisses abfangen
            if (trapTab)
            {
                if (msg.Msg == Win32.WM_KEYDOWN)
                {
                    Keys key = (Keys)msg.WParam.ToInt32();
                    if (key == Keys.Tab)
                    {
                        OnKeyDown(new KeyEventArgs(Keys.Tab | ModifierKeys));
                        return true;
                    }
                }
            }

            return base.PreProcessMessage(ref msg);
        }
        
        /// <summary>
		/// Processes the specified paint message.
		/// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;

            // Hohe Qualität für Grafikausgaben einstellen
            AlneTia.Utils.GraphicUtils.SetGraphicsQuality(g, true);

            // Color equality also compares the name, so only the named Color.Transparent skips
            // this branch. A transparent color built with FromArgb still enters it.
            if (borderColor != Color.Transparent)
            {
                // Rand zeichnen
                using (Pen pen = new Pen((Color)BorderColor, 2))
                    g.DrawRectangle(pen, 0, 0, Width, Height);
            }

			if (Focused && DrawFocusRectangle)
			{
                ControlPaint.DrawFocusRectangle(g, ClientRectangle, Color.Black, Color.Tomato);
			}

            // Image choice: disabled or read-only controls use the disabled images. Focused
            // controls, or hovered ones with ShowHoverEffect, use the focused images. All others
            // use the normal image.
            Bitmap bm = null;
            switch(checkState)
            {
                case CheckState.Unchecked:
                    if (!Enabled || this.readOnly)
                        bm = normalDisabledBitmap;
                    else
                        if (Focused || (mouseOver && this.showHoverEffect))
                            bm = normalFocussedBitmap;
                        else
                            bm = normalBitmap;
                    break;
                case CheckState.Indeterminate:
                    if (!Enabled || this.readOnly)
                        bm = indeterminateDisabledBitmap;
                    else
                        if (Focused || (mouseOver && this.showHoverEffect))
                            bm = indeterminateFocussedBitmap;
                        else
                            bm = indeterminateBitmap;
                    break;
                case CheckState.Checked:
                    if (!Enabled || this.readOnly)
                        bm = checkedDisabledBitmap;
                    else
                        if (Focused || (mouseOver && this.showHoverEffect))
                            bm = checkedFocussedBitmap;
                        else
                            bm = checkedBitmap;
                    break;
            }

            float x = leftPadding;
            float y = 0;
            if (bm != null)
            {
                lock (bm)
                {
                    // Integer division. With the default Height 20 and a 15-pixel image, y = 5 / 2
                    // = 2.
                    y = (Height - bm.Height) / 2;
                    g.DrawImage(bm, x, y);
                    x += bm.Width + innerMargin;
                }
            }

            // Measuring "X" instead of Text keeps the vertical position the same for any label,
            // including an empty one.
            SizeF textSize = g.MeasureString("X", Font);
            // Float division here, so the text may sit on a fractional row, e.g. (20 - 14.5) / 2 =
            // 2.75.
            y = (Height - textSize.Height) / 2;

            System.Drawing.StringFormat textFormat = new System.Drawing.StringFormat();
            // Draws the '&' mnemonic as an underline, matching what ProcessMnemonic reacts to.
            textFormat.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;

            // The read-only gray arrives through base.ForeColor, as set by ReadOnly. A disabled
            // control uses the fixed disabled color whatever ForeColor is.
            if (Enabled)
            {
                using (Brush brush = new SolidBrush(base.ForeColor))
                    g.DrawString(Text, Font, brush, x, y, textFormat);
            }
            else
            {
                using (Brush brush = new SolidBrush(Constants.DISABLED_CONTROL_TEXTCOLOR))
                    g.DrawString(Text, Font, brush, x, y, textFormat);
            }
        }


        /// <summary>
        /// Processes the specified OnMouseDown message.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
		    // A click first clears an invalid marking, which restores the original background. A
		    // read-only control still takes focus but keeps its state.
		    if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
		    {
                if (invalidValidation)
                    SetValidationState(true);

                if (CanFocus) Focus();
                if (!readOnly)
                {
                    NextCheckState();
                    if (!DontRefresh) Invalidate();
                    OnCheckedChanged(true);
                }
		    }

            base.OnMouseDown(e); 
        }
        
        /// <summary>
		/// Member ruft dann OnMouseEnter auf, der für die nachfortlaufenden Objekte bestimmt ist, wenn der Mauszeiger in den sichtbaren Teil der Steuerung eintritt.
		/// </summary>
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            // Hover is tracked only while enabled. The flag check avoids a repaint on repeated
            // enters.
            if (Enabled)
            {
                if (!this.mouseOver)
                {
                    mouseOver = true;
                    Invalidate();
                }
            }
        }
		
        /// <summary>
		/// Member ruft dann OnMouseMove auf, um zu aktualisieren.
		/// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            // Runs on every move. The full text is shown as a tooltip only while its typographic
            // width exceeds the client width, and is cleared otherwise. GenericTypographic
            // measures without the extra padding of the default MeasureString format.
            if (showWideTextsInToolTip)
            {
                if (this.Text != null)
                {
                    // Darstellungsbreite des Textes ermitteln
                    using (Graphics g = this.CreateGraphics())
                    {
                        int textWidth = (int)g.MeasureString(this.Text, this.Font, 0, System.Drawing.StringFormat.GenericTypographic).Width;
                        if (textWidth > this.ClientRectangle.Width)
                            Globals.toolTip.SetToolTip(this, this.Text);
                        else
                            Globals.toolTip.SetToolTip(this, null);
                    }

                }
                else
                    Globals.toolTip.SetToolTip(this, null);
            }
        }
		
        /// <summary>
		/// Member ruft dann OnMouseLeave auf, um zu aktualisieren.
		/// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (mouseOver)            
            {
                mouseOver = false;
                Invalidate();
            }
            // Clears only wide-text tooltips; an explicit ToolTip has already switched this mode
            // off.
            if (showWideTextsInToolTip)
                Globals.toolTip.SetToolTip(this, null);
        }
		
        /// <summary>
		/// Member ruft dann OnKeyPress auf, um zu aktualisieren.
		/// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            // With HandleReturnAsTab, Enter moves focus and does not toggle; without it, Enter
            // toggles like Space. base runs first, so KeyPress handlers see the key before the
            // toggle, and Handled set by them is not checked.
            if (e.KeyChar == '\r')
            {
                if (handleReturnAsTab)
                {
                    Utils.SimulateTab(this);
                    e.Handled = true;
                    return;
                }
            }

            if ((e.KeyChar == '\r') ||
                (e.KeyChar == ' '))
            {
                if (!readOnly)
                {
                    NextCheckState();
                    if (!DontRefresh) Invalidate();
                    OnCheckedChanged(true);
                }
            }
        }

        /// <summary>
		/// Raises the GotFocus event.
		/// </summary>
		/// <param name="e">An EventArgs that contains the event data.</param>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            // Repaint so the focused image replaces the normal one.
            Invalidate();
        }

        /// <summary>
		/// Raises the LostFocus event.
		/// </summary>
		/// <param name="e">An EventArgs that contains the event data.</param>
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);

            // Nur Farben der Checkbox wieder auf die von außen festgelegten Eigenschaften setzen
            // wenn sie vorher nicht aufgrund eines ungültigen Zustands gesetzt wurden
            if (!invalidValidation)
            {
                // While marked invalid, nothing is restored here, so the invalid background
                // survives focus loss. A read-only control keeps its gray text; only the
                // remembered color is reset.
                if (!readOnly)
                {
                    base.ForeColor = originalForeColor;
                    base.BackColor = originalBackColor;
                    if (!DontRefresh)
                        Invalidate();
                }
                actualForeColor = originalForeColor;
            }
        }

        /// <summary>
		/// Processes the specified mnemonic message.
		/// </summary>
		/// <param name="charCode">A System.Char that indicate the mnemonic message.</param>
        protected override bool ProcessMnemonic(char charCode)
        {
            // Requires CanSelect and a matching '&'-marked character in Text. Returning true
            // consumes the mnemonic so no other control receives it.
            if (CanSelect && (Control.IsMnemonic(charCode, this.Text)))
            {
                Focus();
                if (!readOnly)
                {
                    NextCheckState();
                    if (!DontRefresh) Invalidate();
                    OnCheckedChanged(true);
                }
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Prüfe Steuerelementinhalt bei Validif OnValidating
        /// </summary>
        protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            // Validation runs only with AutoValidate or AutoCheckValidity set, and never while
            // read-only.
            if ((autoValidate || this.autoCheckValidity) && !readOnly)
            {
                ErrorInfos errors = new ErrorInfos();
                ValidationResult result = this.ValidateInput(errors);
                if (result != ValidationResult.Valid)
                {
                    if (this.autoCheckValidity)
                        SetValidationState(false);
                    if (autoValidate)
                    {
                        // errors[0] exists here because ValidateInput adds an entry for every
                        // non-Valid result when given a list. AutoValidate shows that message and
                        // cancels, which keeps focus on the control.
                        Forms.AOMessageDialog.ShowInputError(errors[0].ErrorMessage, 0);
                        e.Cancel = true;
                    }
                    // Leaving early skips base.OnValidating, so Validating subscribers are not
                    // raised for invalid input.
                    return;
                }
                else
                    if (this.autoCheckValidity)
                        SetValidationState(true);
            }
            base.OnValidating(e);
        }


        #region IDataControl-Implementation

        AlneTia.Data.DynamicDataDescription IDataControl.DynamicDataDescription
        {
            get { return dynamicDataDescription; }
            set { dynamicDataDescription = value; }
        }
        Data.DynamicDataDescription dynamicDataDescription;

        bool IDataControl.IsDynamic
        {
            get { return isDynamic; }
            set { isDynamic = value; }
        }
        private bool isDynamic = false;

        // muss neben Text auch immer inputRequired und inputConditionallyRequired unterstützen
        bool IDataControl.InputRequired { get { return true; } set { /* nichts */ } }
        bool IDataControl.InputConditionallyRequired { get { return true; } set { /* nichts */ } }

        /// <summary>
        /// Bestimmt, ob als Wert null zugelassen ist.
        /// </summary>
        [Browsable(false)]
        [CategoryAttribute("AlneTia-Datenbindung")]
        [DefaultValue(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool Nullable
        {
            get
            {
                return nullable;
            }

            set
            {
                nullable = value;
            }
        }
        private bool nullable = false;

        /// <summary>
        /// Gibt einen Minimalwert für das Steuerelement an.
        /// </summary>
        [Description("Gibt einen Minimalwert für das Steuerelement an")]
        [DefaultValue(null)]
        [Browsable(false)]
        public object Minimum
        {
            get { return null; }
            set 
            {
                // Only null is accepted; any other value throws NotSupportedException.
                if (value != null)
                    throw new NotSupportedException(Globals.ResourceHandler.GetString("exception_NotSupportedProperty", "Minimum", this.GetType().Name)); 
            }
        }

        /// <summary>
        /// Gibt einen Maximalwert für das Steuerelement an.
        /// </summary>
        [Description("Gibt einen Maximalwert für das Steuerelement an")]
        [DefaultValue(null)]
        [Browsable(false)]
        public object Maximum
        {
            get { return null; }
            set 
            {
                if (value != null)
                    throw new NotSupportedException(Globals.ResourceHandler.GetString("exception_NotSupportedProperty", "Maximum", this.GetType().Name)); 
            }
        }

		/// <summary>
		/// Gibt eine Maximal-Länge für das Steuerelement an.
		/// </summary>
        [Description("Gibt eine Maximal-Länge für das Steuerelement an")]
        [DefaultValue(null)]
        [Browsable(false)]
        public virtual object MaximumLength
        {
            get { return null; }
            set 
            {
                if (value != null)
                    throw new NotSupportedException(Globals.ResourceHandler.GetString("exception_NotSupportedProperty", "MaximumLength", this.GetType().Name)); 
            }
        }

        /// <summary>
        /// Gibt einen regulären Ausdruck für die erlaubten Eingaben des Steuerelements an.
        /// </summary>
        [Browsable(false)]
        public string InputValidationRegularExpression
        {
            get { return null; }
            set
            {
                if (value != null)
                    throw new NotSupportedException(Globals.ResourceHandler.GetString("exception_NotSupportedProperty", "InputValidationRegularExpression", this.GetType().Name));
            }
        }


        /// <summary>
        /// Hintergrundfarbe des Controllable bei ungültiger Eingabe.
        /// </summary>
        [DefaultValue(typeof(Color), "Red")]
        [CategoryAttribute("Appearance")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Color InvalidBackColor
        {
            get { return invalidBackColor; }
            set { invalidBackColor = value; }
        }
        System.Drawing.Color invalidBackColor = Globals.DefaultInvalidBackColor;

		/// <summary>
		/// Definiert, ob nach der Eingabe einer ungültigen Eingabe sofort eine Prüfung erfolgt
		/// und bei nicht Gültigkeit der Fokus an das Steuerelement zurückgegeben wird.
		/// </summary>
		/// <remarks>
		/// Diese Eigenschaft löst so die gleiche Validierung aus wie die Eigenschaft IDataControl.AutoCheckValidity. 
		/// Im Gegensatz zur letzteren Eigenschaft wird aber bei einer automatischen Validierung immer der Fokus zurückgegeben, 
		/// wenn keine gültige Eingabe vorhanden ist.
		/// </remarks>
		[Browsable(false)]
		[CategoryAttribute("AlneTia-Datenbindung")]
		[DefaultValue(false)]
        public bool AutoValidate
        {
            get { return autoValidate; }
            set { autoValidate = value; }
        }
        private bool autoValidate = false;

        /// <summary>
        /// Definiert, ob nach einer ungültigen Eingabe das Steuerelement mit der InvalidBackColor-Eigenschaft dargestellt wird.
        /// </summary>
        [DefaultValue(false)]
        [CategoryAttribute("AlneTia-Datenbindung")]
        public bool AutoCheckValidity
        {
            get { return autoCheckValidity; }
            set { autoCheckValidity = value; }
        }
        private bool autoCheckValidity = false;

        /// <summary>
        /// Führt einen Gültigkeitstest aus und setzt die Eigenschaft invalidValidation entsprechend
        /// </summary>
        public virtual ValidationResult ValidateInput(ErrorInfos errorInfos)
        {
            // Without ValidatingInput handlers the result is always Valid, since the checkbox
            // itself has no rule. An invalid result is always reported as ValueOutOfRange.
            if (ValidatingInput != null)
            {
                ValidatingInputEventArgs args = new ValidatingInputEventArgs();
                ValidatingInput(this, args);
                if (!args.IsValid)
                {
                    if (errorInfos != null)
                        errorInfos.Add(new ErrorInfo(args.InvalidMessage, this));
                    if (errorProvider != null)
                        errorProvider.SetError(this, args.InvalidMessage);
                    return ValidationResult.ValueOutOfRange;
                }
            }

            // Reached only on Valid, so a stale error from an earlier run is cleared.
            if (errorProvider != null)
                errorProvider.SetError(this, null);

            return ValidationResult.Valid;
        }

        /// <summary>
        /// Wird von ValidateInput (u.a. über die AlneTia-Datenbindung) aufgerufen um spezielle Validierungen der Daten des Steuerelements im Programm zu ermöglichen.
        /// </summary>
        [DescriptionAttribute("Wird von ValidateInput (u.a. über die AlneTia-Datenbindung) aufgerufen um spezielle Validierungen der Daten des Steuerelements im Programm zu ermöglichen")]
        [CategoryAttribute("AlneTia-Datenbindung")]
        public event ValidatingInputEventHandler ValidatingInput;

        bool IDataControl.ValidateContentInValue
        {
            get { return this.validateContentInValue; }
            set { this.validateContentInValue = value; }
        }
        private bool validateContentInValue = true;

        /// <summary>
        /// Steuerelement, das als Beschriftung für das Controllable behandelt wird
        /// </summary>
        [CategoryAttribute("AlneTia-Datenbindung")]
        [DefaultValue(null)]
        public Control CaptionLabel
        {
            get { return captionLabel; }
            set
            {
                // null is ignored, so the caption can be replaced but not removed.
                if (value != null)
                    captionLabel = value;
            }
        }
        private Control captionLabel;

        /// <summary>
        /// Klasse des Objekts, an welches das Steuerelement gebunden werden kann 
        /// </summary>
        [DescriptionAttribute("Verwaltet den Namen der Klasse des Objekts, das über die spezielle AlneTia-Datenbindung an dieses Steuerelement gebunden werden kann")]
        [CategoryAttribute("AlneTia-Datenbindung")]
        public string DataObjectClassName
        {
            get { return dataObjectClassName; }
            set { dataObjectClassName = value; }
        }
        string dataObjectClassName = null;

        /// <summary>
        /// Name der Objekteigenschaft, an welcher das Steuerelement gebunden werden kann 
        /// </summary>
        [DescriptionAttribute("Verwaltet den Namen der Eigenschaft des Objekts, das über die spezielle AlneTia-Datenbindung an dieses Steuerelement gebunden werden kann")]
        [CategoryAttribute("AlneTia-Datenbindung")]
        public string DataObjectPropertyName
        {
            get { return dataObjectPropertyName; }
            set { dataObjectPropertyName = value; }
        }
        string dataObjectPropertyName = null;

        /// <summary>
        /// Typ, der vom Steuerelement (u. a. über IAOControl.Value) verwaltet wird
        /// </summary>
        [DescriptionAttribute("Gibt den Typ zurück, der vom Steuerelement (u. a. über IAOControl.Value) verwaltet wird")]
        [Browsable(false)]
        public virtual System.Type BaseType { get { return typeof(bool); } }

        /// <summary>
        /// Setzt den Validätszustand des Steuerelements auf einen als Parameter übergebenen Wert.
        /// In Abhängigkeit vom Wert dieses Parameters wird eine invalide Hintergrundfarbe gesetzt oder die vorher vorhandene wiederhergestellt.
        /// </summary>
        public void SetValidationState(bool valid)
        {
            // Acts only on a change. Valid restores the user-set background and clears the error
            // provider; invalid swaps in InvalidBackColor. The fore color is left untouched in
            // both cases.
            if (invalidValidation != !valid)
            {
                invalidValidation = !valid;
                if (valid)
                {
                    base.BackColor = originalBackColor;
                    if (errorProvider != null)
                        errorProvider.SetError(this, null);
                }
                else
                {
                    base.BackColor = invalidBackColor;
                }
                Invalidate();
            }
        }

        /// <summary>
        /// Fehleranzeige, in der das Ergebnis einer Validierung angezeigt wird.
        /// </summary>
        [DefaultValue(null)]
        [Browsable(false)]
        public Data.ErrorProvider ErrorProvider
        {
            get { return errorProvider; }
            set { errorProvider = value; }
        }
        private Data.ErrorProvider errorProvider = null;

        /// <summary>
        /// Verwaltet den zugrundeliegenden Datentyp
        /// </summary>
        [Browsable(false)]
        [DefaultValue(Data.ValueTypeEnum.Boolean)]
        public Data.ValueTypeEnum ValueType
        {
            get { return Data.ValueTypeEnum.Boolean; }
            set
            {
                // Only Boolean is accepted; any other type throws.
                if (value != Data.ValueTypeEnum.Boolean)
                    throw new System.NotSupportedException(Globals.ResourceHandler.GetString("exception_dataTypeNotSupported", 
                        Enum.GetName(typeof(Data.ValueTypeEnum), value), "ValueType", this.GetType().Name, "Boolean"));                    
            }
        }

        /// <summary>
        /// Daten-Objekt, mit dem das Steuerelement verknüpft ist
        /// </summary>
        /// <remarks>
        /// Diese Eigenschaft wird verwendet, wenn mehrere DataObjects dem Steuerelement zugewiesen werden und beim Safe über die Collection verwendet werden sollen
        /// (z. B. für eine einheitliche Validierung und Überführung aller Eingaben aller Steuerelemente ins DataObject).
        /// </remarks>
        Data.DataBindingBase IDataControl.DataObject { get; set; }

        /// <summary>
        /// Gibt an, ob Einträge, über denen die Maus liegt, und die breiter sind als der Clientbereich des Steuerelements, als Tooltip angezeigt werden.
        /// </summary>
        [Description("Gibt an, ob Einträge, über denen die Maus liegt, und die breiter sind als der Clientbereich des Steuerelements, als Tooltip angezeigt werden")]
        [DefaultValue(true)]
        public bool ShowWideTextsInToolTip
        {
            get { return showWideTextsInToolTip; }
            set 
            { 
                showWideTextsInToolTip = value;
                // Also clears an explicit ToolTip text from the shared tooltip, while the ToolTip
                // property still returns it.
                if (!value)
                    Globals.toolTip.SetToolTip(this, null);
            }
        }
        bool showWideTextsInToolTip = true;

        #endregion

        /// <summary>
        /// Gibt an, ob das Steuerelement seine Farben entsprechend den Farben für ein selektiertes Steuerelement verändert, wenn der Anwender die Maus darüber bewegt.
        /// </summary>
		[DefaultValue(true)]
        [DescriptionAttribute("Gibt an, ob das Steuerelement seine Farben entsprechend den Farben für ein selektiertes Steuerelement verändert, wenn der Anwender die Maus darüber bewegt")]
        [CategoryAttribute("Appearance")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ShowHoverEffect
        {
            get
            {
                return showHoverEffect;
            }
            set
            {
                showHoverEffect = value;
            }
        }
        private bool showHoverEffect = true; 
        private bool mouseOver = false;

		/// <summary>
		/// gibt an, ob der Validierungsstatus gerade invalid ist
		/// </summary>
        private bool invalidValidation = false;



        #region ReadOnly support

        /// <summary>
        /// Bestimmt, ob das Steuerelement schreibgeschützt ist.
        /// </summary>
        [DescriptionAttribute("Bestimmt, ob das Steuerelement schreibgeschützt ist")]
        [CategoryAttribute("Behavior")]
        [DefaultValue(false)]
        public bool ReadOnly
        {
            get { return this.readOnly; }
            set
            {
                // With gray enabled, entering read-only stores the current color once (if none is
                // stored) and grays the text. Leaving read-only restores the stored color.
                if (readOnly != value)
                {
                    readOnly = value;

                    if (grayForeColorIfReadOnly)
                    {
                        if (readOnly)
                        {
                            if (actualForeColor == Color.Empty)
                                actualForeColor = this.ForeColor;
                            base.ForeColor = Constants.DISABLED_CONTROL_TEXTCOLOR;
                        }
                        else
                            base.ForeColor = actualForeColor;
                    }
                }
            }
        }
        private bool readOnly = false;

        /// <summary>
        /// Bestimmt, ob das Steuerelement im ReadOnly-Modus mit einer grauen Vordergrundfarbe dargestellt wird.
        /// </summary>
        [DescriptionAttribute("Bestimmt, ob das Steuerelement im ReadOnly-Modus mit einer grauen Vordergrundfarbe dargestellt wird")]
        [DefaultValue(true)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool GrayForeColorIfReadOnly
        {
            get { return this.grayForeColorIfReadOnly; }
            set
            {
                grayForeColorIfReadOnly = value;

                // Only the true case touches the color; setting false leaves the current fore
                // color as it is.
                if (grayForeColorIfReadOnly)
                {
                    if (readOnly)
                    {
                        if (actualForeColor == Color.Empty)
                            actualForeColor = this.ForeColor;
                        base.ForeColor = Constants.DISABLED_CONTROL_TEXTCOLOR;
                    }
                    else
                        base.ForeColor = actualForeColor;
                }
            }
        }
        private bool grayForeColorIfReadOnly = true;

        #endregion

        #region KeyDown-Event abfangen

        /// <summary>
        /// Bestimmt, ob das Steuerelement die Betätigung der Tab-Taste abfängt und das KeyDown-Ereignis aufruft wenn die Tab-Taste betätigt wird. Standard: False.
        /// </summary>
        [Description("Bestimmt, ob das Steuerelement die Betätigung der Tab-Taste abfängt und das KeyDown-Ereignis aufruft wenn die Tab-Taste betätigt wird")]
        [DefaultValue(false)]
        public bool TrapTab
        {
            get { return trapTab; }
            set { trapTab = value; }
        }
        private bool trapTab = false;

        #endregion


        #region ITabTrapable-Implementation

        /// <summary>
        /// Führt die Tabulatorverarbeitung aus, die bei der Betätigung der Tab-Taste im Steuerelement erfolgen würde.
        /// </summary>
        /// <param name="forward">Gibt an ob nachwärts (forward=true) oder rückwärts (forward=false) navigiert wird.</param>
        public void ProcessTabKey(bool forward)
        {
            // Performs the navigation a Tab would have done, for handlers of a Tab swallowed by
            // TrapTab.
            Utils.ProcessTabKey(this, forward);
        }

        #endregion

    }
}
