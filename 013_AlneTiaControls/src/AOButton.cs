/*
 * Draws a Windows Forms button from three-part bitmaps (left cap, stretched middle, right cap),
 * with optional icon and text centred on top. The bitmaps are loaded once per height from embedded
 * resources. A single state field (Normal, MouseOver, Pressed) is driven by the mouse, key and
 * focus overrides. OnPaint uses that state, Enabled, focus and the default-button flag to choose
 * the bitmap set, icon, text offset and text colour. Preset sizes from ButtonSize set width and
 * height through SetSize, and OnResize maps a manual size back onto a preset or UserDefined. With
 * OnOffButton the button toggles and raises CheckedChanged, and with RadioControl as well,
 * pressing one clears the other radio buttons under the same parent.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Resources;

using System.Runtime.InteropServices;

using AlneTia.Common;

namespace AlneTia.Controls
{    
    /// <summary>
    /// Diese Klasse implementiert einen Schalter, der mit den gleichen Buttons
    /// kombiniert werden kann.
    /// </summary>
    public class AOButton : Control, IAOControl, IButtonControl, IExtendedInputControl, ISpecialEffects
    {
        #region Enumerationen und Strukturen

        /// <summary>
        /// Enthält die Bitmaps, aus denen das Aussehen des Buttons gezeichnet wird
        /// </summary>
        internal struct ButtonBitmaps
        {
            /// <summary>
            /// Each visual state has a left cap, a middle piece and a right cap. OnPaint draws the
            /// caps at their natural size and stretches the middle piece over the width between
            /// them.
            /// </summary>
            public Bitmap NormalLeft;		                // False, Focus = false
            public Bitmap NormalMiddle;						// False, Focus = false
            public Bitmap NormalRight;						// False, Focus = false
            public Bitmap ClickedLeft;						// True,  Focus = false or true
            public Bitmap ClickedMiddle;					// True,  Focus = false or true
            public Bitmap ClickedRight;						// True,  Focus = false or true
            public Bitmap FocusedLeft;						// False, Focus = true
            public Bitmap FocusedMiddle;					// False, Focus = true
            public Bitmap FocusedRight;						// False, Focus = true
            /// <summary>
            /// Used only when the button is enabled, in Normal state, not focused, and
            /// NotifyDefault(true) has set isDefault. Focus takes precedence over the default look.
            /// </summary>
            public Bitmap DefaultLeft;
            public Bitmap DefaultMiddle;
            public Bitmap DefaultRight;
            public Bitmap DisabledLeft;		                // Not enabled
            public Bitmap DisabledMiddle;					// Not enabled
            public Bitmap DisabledRight;					// Not enabled
        }

        #endregion

        #region Konstanten

        /// <summary>
        /// Height for AOButtonHeights.Small. OnResize treats a user-set height of exactly 19 as
        /// Small and any other height as Normal.
        /// </summary>
        private const int SMALL_HEIGHT					= 19;

        /// <summary>
        /// SetSize applies this height for every preset except XXSmall and XSmall, and for
        /// UserDefined buttons whose buttonHeight is Normal.
        /// </summary>
        internal const int NORMAL_HEIGHT				= 28;

        /// <summary>
        /// Preset widths. SetSize applies them, and OnResize compares a width against them exactly
        /// to recognise a preset. XXSmall and XSmall pair with the Small height, and Small through
        /// XLarge pair with the Normal height.
        /// </summary>
        private const int XXSMALL_WIDTH					= 54;
        
        private const int XSMALL_WIDTH					= 78;
        
        internal const int SMALL_WIDTH					= 95;

        internal const int MEDIUM_WIDTH					= 125;
        
        private const int LARGE_WIDTH					= 165;
        
        private const int XLARGE_WIDTH					= 195;

        #endregion

        #region Statische Felder

        /// <summary>
        /// One bitmap set per height, indexed by (int)AOButtonHeights, so both Small and Normal
        /// must cast to 0 or 1. The static constructor fills it once and every instance shares it.
        /// </summary>
        internal static ButtonBitmaps[] Images;

        #endregion
        
        #region Interoperabilitäts-Funktionen

        [DllImport("user32.dll")]
        static extern short GetAsyncKeyState(Keys key);

        /// <summary>
        /// The returned short has its sign bit set while the key is down, which is why IsKeyDown
        /// tests for a negative value.
        /// </summary>
        [DllImport("user32.dll")]
        static extern short GetKeyState(Keys key);

        /// <summary>
        /// Where user32 is not available (Mono on Linux), no key counts as held.
        /// </summary>
        static bool IsKeyDown(Keys key)
        {
            // When either catch fires, PerformClick never takes its held-Return path and always
            // raises Click directly.
            try { return GetKeyState(key) < 0; }
            catch (DllNotFoundException) { return false; }
            catch (EntryPointNotFoundException) { return false; }
        }

        #endregion

        #region Eigenschaften

        /// <summary>
        /// Assigning a preset recalculates width and height through SetSize, which may also
        /// overwrite ButtonHeight. Assigning UserDefined matches no width case in SetSize, so only
        /// the height is reapplied from the current ButtonHeight.
        /// </summary>
        [Description("Definiert, welche Größe der Schalter besitzt")]
        [Category("Appearance")]
        [DefaultValue(typeof(AOButtonSizes), "Medium")]
        public AOButtonSizes ButtonSize
        {
            get
            {
                return this.buttonSize;
            }
            set
            {
                this.buttonSize = value;
                
                this.SetSize();

                this.Invalidate();
            }
        }

        /// <summary>
        /// SetSize runs after the store. For any preset other than UserDefined, the preset's own
        /// height therefore wins and overwrites the value just set. Only with UserDefined does this
        /// choose between 19 and 28 pixels.
        /// </summary>
        [Description("Definiert die Höhe des Button mit voreingestellten Werten")]
        [DefaultValue(typeof(AOButtonHeights), "Normal")]
        public AOButtonHeights ButtonHeight
        {
            get
            {
                return this.buttonHeight;
            }
            set
            {
                this.buttonHeight = value;
                
                this.SetSize();

                this.Invalidate();
            }
        }

        /// <summary>
        /// Hidden from designer serialization, but assigning it still sets base.Height, which fires
        /// OnResize and snaps the height. Example: Height = 40 on a Medium button gives Normal
        /// height (40 is not 19); width 125 with Normal still matches Medium, so SetSize restores
        /// 28.
        /// </summary>
        [Description("Definiert die Höhe des Button")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new int Height
        {
            get
            {
                return base.Height;
            }
            set
            {
                base.Height = value;
            }
        }
        
        /// <summary>
        /// OnPaint picks one of the four icons by pressed or not pressed and enabled or disabled. A
        /// null icon leaves that state showing text only; no other icon is used in its place.
        /// </summary>
        [Description("Icon, das im normalen Zustand (ggf. zusätzlich zum Text) auf der Schaltfläche gezeichnet wird")]
        public Bitmap IconForNormalState
        {
            get
            {
                return this.iconForNormalState;
            }
            set
            {
                this.iconForNormalState = value;
                
                this.Invalidate();
            }
        }
        
        [Description("Icon, das im betätigten Zustand (ggf. zusätzlich zum Text) auf der Schaltfläche gezeichnet wird")]
        public Bitmap IconForPressedState
        {
            get
            {
                return this.iconForPressedState;
            }
            set
            {
                this.iconForPressedState = value;
                
                this.Invalidate();
            }
        }
        
        /// <summary>
        /// Used when Enabled is false and the state is not Pressed. A disabled toggle that is
        /// pressed uses IconForPressedDisabledState instead.
        /// </summary>
        [Description("Icon, das im normalen, deaktivierten Zustand (ggf. zusätzlich zum Text) auf der Schaltfläche gezeichnet wird")]
        public Bitmap IconForNormalDisabledState
        {
            get
            {
                return this.iconForNormalDisabledState;
            }
            set
            {
                this.iconForNormalDisabledState = value;
                
                this.Invalidate();
            }
        }
        
        [Description("Icon, das im betätigten, deaktivierten Zustand (ggf. zusätzlich zum Text) auf der Schaltfläche gezeichnet wird")]
        public Bitmap IconForPressedDisabledState
        {
            get
            {
                return this.iconForPressedDisabledState;
            }
            set
            {
                this.iconForPressedDisabledState = value;
                
                this.Invalidate();
            }
        }
        
        /// <summary>
        /// Adds a repaint after the base assignment, because OnPaint reads Enabled to pick the
        /// disabled bitmaps, the disabled icons and the disabled text colour.
        /// </summary>
        [Description("Legt fest, ob das Steuerelement aktiviert ist")]
        [DefaultValue(true)]
        [Category("Behavior")]
        public new bool Enabled
        {
            get
            {
                return base.Enabled;
            }
            set
            {
                base.Enabled = value;

                this.Invalidate();
            }
        }

        /// <summary>
        /// Changing this does not touch state. A push button that is already pressed returns to
        /// Normal on the next left mouse-up or focus loss.
        /// </summary>
        [Description("Legt fest, ob es sich bei diesem Schalter um einen normalen (false) oder einen Schalter handelt, dessen Zustand umgeschaltet werden kann")]
        [DefaultValue(false)]
        [Category("Behavior")]
        public bool OnOffButton
        {
            get
            {
                return this.onOffButton;
            }
            set
            {
                this.onOffButton = value;
            }
        }

        /// <summary>
        /// Reading works for any button, but writing requires OnOffButton, otherwise it throws
        /// ArgumentException. Writing false to a radio button also throws, since a radio member is
        /// only cleared when another member is pressed. Writing true does not check the current
        /// state, so it raises CheckedChanged and clears the siblings even if the button was
        /// already pressed.
        /// </summary>
        [Description("Gibt zurück, ob ein Schalter mit OnOffButton = true sich gerade im betätigten Zustand befindet")]
        [DefaultValue(false)]
        [Category("Behavior")]
        public bool Pressed
        {
            get
            {
                return this.state == ButtonState.Pressed;
            }
            set
            {
                if(this.onOffButton)
                {
                    if(value)
                    {
                        this.state = ButtonState.Pressed;
                        
                        if(this.radioControl)
                        {
                            // Siblings are reset before this button repaints and before
                            // CheckedChanged fires, so handlers see the group already updated. The
                            // reset siblings raise no CheckedChanged of their own.
                            this.UncheckOtherRadioButtons();
                        }

                        this.Invalidate();

                        if(this.CheckedChanged != null)
                        {
                            this.CheckedChanged(this, new EventArgs());
                        }
                    }
                    else
                    {
                        if(!this.radioControl)
                        {
                            this.state = ButtonState.Normal;

                            this.Invalidate();

                            if(this.CheckedChanged != null)
                            {
                                this.CheckedChanged(this, new EventArgs());
                            }
                        }
                        else
                        {
                            throw new ArgumentException(Globals.ResourceHandler.GetString("exception_AOButton_Pressed_NoOffRadio"), "Pressed");
                        }
                    }
                }
                else
                {
                    throw new ArgumentException(Globals.ResourceHandler.GetString("exception_AOButton_Pressed_NoOnOff"), "Pressed");
                }
            }
        }

        /// <summary>
        /// Only takes effect together with OnOffButton. Group membership means sharing the same
        /// Parent, because UncheckOtherRadioButtons scans Parent.Controls.
        /// </summary>
        [Description("Gibt an, ob das Verhalten eines Schalters mit OnOffButton = true dem eines OptionButton entspricht")]
        [DefaultValue(false)]
        [Category("Behavior")]
        public bool RadioControl
        {
            get
            {
                return this.radioControl;
            }
            set
            {
                this.radioControl = value;
            }
        }

        /// <summary>
        /// Hidden from browsing and serialization, so a designer-created button shows the font the
        /// constructor takes from Globals.DefaultFont unless code assigns another.
        /// </summary>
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
        [DefaultValue(typeof(Color), "52,52,52")]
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
        [DefaultValue(typeof(Color), "White")]
        [EditorBrowsable(EditorBrowsableState.Never)]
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
            }
        }
        
        /// <summary>
        /// The brush is rebuilt only when the colour actually changes, and the old brush is
        /// disposed first. The constructor's assignment creates the first brush, provided the
        /// colour differs from the field's default value. OnPaint draws the text once more with
        /// this brush one pixel lower, and Transparent turns that copy off.
        /// </summary>
        [Description("Gibt die Farbe der Lichtkante an")]
        [DefaultValue(typeof(Color), "250,250,250")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Color ContourEdgeColor
        {
            get
            {
                return this.contourEdgeColor;
            }
            set
            {
                if(this.contourEdgeColor != value)
                {
                    this.contourEdgeColor = value;

                    if(this.contourEdgeBrush != null)
                    {
                        this.contourEdgeBrush.Dispose();
                    }

                    this.contourEdgeBrush = new SolidBrush(this.contourEdgeColor);
                    
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// These overrides pass straight through to the base and only change designer and editor
        /// visibility.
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
        /// OnPaint does not read Padding. Text spacing comes from MarginAmongVerticalBorderAndText
        /// and the two offset properties.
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
        /// Shifts the text while the state is Normal or MouseOver. For fixed sizes both X and Y
        /// apply. For UserDefined only X applies, and X also narrows the wrap width.
        /// </summary>
        [Description("Bestimmt den Offset des Textes auf dem Schalter")]
        [Category("Appearance")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Point TextOffset
        {
            get
            {
                return this.textOffset;
            }
            set
            {
                this.textOffset = value;

                this.Invalidate();
            }
        }
        
        /// <summary>
        /// The default (1,1) moves the text one pixel right and down while pressed. The icon moves
        /// by PressedTextOffset minus TextOffset, so with the defaults both move by one pixel.
        /// </summary>
        [Description("Bestimmt den Offset des Textes auf dem Schalter wenn dieser betätigt ist")]
        [Category("Appearance")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Point PressedTextOffset
        {
            get
            {
                return this.pressedTextOffset;
            }
            set
            {
                this.pressedTextOffset = value;

                this.Invalidate();
            }
        }
        
        /// <summary>
        /// Only used for UserDefined size, where text is wrapped into the client width minus this
        /// margin on both sides. Changing it triggers no repaint.
        /// </summary>
        [Description("Definiert den Rand zwischen dem vertikalen Rand des Schalters und dem Text")]
        [DefaultValue(6)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int MarginAmongVerticalBorderAndText
        {
            get
            {
                return this.marginAmongVerticalBorderAndText;
            }
            set
            {
                this.marginAmongVerticalBorderAndText = value;
            }
        }
        
        /// <summary>
        /// Gap added between icon height and text height when OnPaint computes the height of the
        /// stacked icon and text. Example: a 16-pixel icon, the default 4 and 13-pixel text give
        /// 33.
        /// </summary>
        [Description("Bestimmt den Rand zwischen auf der Schaltfläche gezeichneten Icons und dem Text falls Icons und Text gleichzeitig ausgegeben werden")]
        [DefaultValue(4)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int MarginAmongIconAndText
        {
            get
            {
                return this.marginAmongIconAndText;
            }
            set
            {
                this.marginAmongIconAndText = value;
            }
        }
        
        #endregion

        #region Events

        /// <summary>
        /// Raised from the Pressed setter and from left-click toggling of OnOffButton buttons, only
        /// for the button whose state changed directly. Siblings reset by UncheckOtherRadioButtons
        /// do not raise it.
        /// </summary>
        public event EventHandler CheckedChanged;

        #endregion
        
        #region Felder

        /// <summary>
        /// SetSize sets this around its own Width and base.Height assignments, so the OnResize
        /// calls they cause return at once instead of calling SetSize again.
        /// </summary>
        private bool dontHandleResizeEvents = false;

        /// <summary>
        /// Pressed means held down for a push button and checked for an OnOffButton. MouseOver is
        /// only entered when ShowHoverEffect is on and the button is enabled and not pressed.
        /// </summary>
        private ButtonState state = ButtonState.Normal;
        /// <summary>
        /// Changed only through NotifyDefault, and read by OnPaint to choose the default bitmaps.
        /// </summary>
        private bool isDefault = false;

        private Bitmap iconForNormalState = null;
        private Bitmap iconForPressedState = null;
        private Bitmap iconForNormalDisabledState = null;
        private Bitmap iconForPressedDisabledState = null;

        private bool onOffButton = false;
        private bool radioControl = false;

        private Point textOffset = new Point(0, 0);
        /// <summary>
        /// Defaults to one pixel right and down of TextOffset, so pressed text appears pushed in.
        /// </summary>
        private Point pressedTextOffset = new Point(1, 1);

        private int marginAmongVerticalBorderAndText = 6;
        private int marginAmongIconAndText = 4;

        /// <summary>
        /// No initializer here; the constructor sets Medium through ButtonSize. UserDefined marks a
        /// size that matches no preset.
        /// </summary>
        private AOButtonSizes buttonSize;
        /// <summary>
        /// Kept in step by SetSize for presets and by OnResize for manual resizes. It indexes
        /// Images, so it also chooses which bitmap set is drawn.
        /// </summary>
        private AOButtonHeights buttonHeight;

        private Color contourEdgeColor;
        private Brush contourEdgeBrush;

        private string toolTip;
        private bool handleReturnAsTab;

        private bool showHoverEffect = true;

        private DialogResult dialogResult = DialogResult.None;

        #endregion

        #region Konstruktor und Desktruktoren

        /// <summary>
        /// UserPaint, AllPaintingInWmPaint and DoubleBuffer make the control paint itself in
        /// OnPaint into an off-screen buffer. ResizeRedraw requests a repaint on size changes.
        /// </summary>
        public AOButton()
        {
            this.SetStyle(ControlStyles.UserPaint
                | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.DoubleBuffer, true);

            this.SetStyle(ControlStyles.ResizeRedraw
                | ControlStyles.Selectable
                | ControlStyles.SupportsTransparentBackColor, true);

            // Transparent is accepted only because SupportsTransparentBackColor was set just
            // above. WinForms rejects a transparent BackColor without that style.
            this.BackColor = Color.Transparent;
            this.ForeColor = Globals.DefaultButtonForeColor;
            this.Text = null;
            // Going through the property rather than the field applies the Medium preset via
            // SetSize: 125 by 28 pixels with Normal height.
            this.ButtonSize = AOButtonSizes.Medium;
            this.Font = Globals.DefaultFont;
            this.ContourEdgeColor = Globals.DefaultContourEdgeColor;

            this.SetSize();
        }

        /// <summary>
        /// Runs once before the first AOButton is used. A file name missing from a resource set
        /// makes GetObject return null, and the cast keeps that null in the struct. OnPaint skips
        /// the background when the left piece is null.
        /// </summary>
        static AOButton()
        {
            ResourceManager imagesSmallResourceManager = new ResourceManager("AlneTia.Controls.Resources.Images_AOButton_Small", typeof(AOButton).Assembly);
            ResourceManager imagesNormalResourceManager = new ResourceManager("AlneTia.Controls.Resources.Images_AOButton_Normal", typeof(AOButton).Assembly);

            // The struct is a value type, so the assignments below write straight into the array
            // elements rather than into copies.
            Images = new ButtonBitmaps[2];

            Images[(int)AOButtonHeights.Small].NormalLeft = (Bitmap)imagesSmallResourceManager.GetObject("normal-left.png");
            Images[(int)AOButtonHeights.Small].NormalMiddle = (Bitmap)imagesSmallResourceManager.GetObject("normal-middle.png");
            Images[(int)AOButtonHeights.Small].NormalRight = (Bitmap)imagesSmallResourceManager.GetObject("normal-right.png");
            Images[(int)AOButtonHeights.Small].ClickedLeft = (Bitmap)imagesSmallResourceManager.GetObject("clicked-left.png");
            Images[(int)AOButtonHeights.Small].ClickedMiddle = (Bitmap)imagesSmallResourceManager.GetObject("clicked-middle.png");
            Images[(int)AOButtonHeights.Small].ClickedRight = (Bitmap)imagesSmallResourceManager.GetObject("clicked-right.png");
            Images[(int)AOButtonHeights.Small].FocusedLeft = (Bitmap)imagesSmallResourceManager.GetObject("focused-left.png");
            Images[(int)AOButtonHeights.Small].FocusedMiddle = (Bitmap)imagesSmallResourceManager.GetObject("focused-middle.png");
            Images[(int)AOButtonHeights.Small].FocusedRight = (Bitmap)imagesSmallResourceManager.GetObject("focused-right.png");
            Images[(int)AOButtonHeights.Small].DefaultLeft = (Bitmap)imagesSmallResourceManager.GetObject("default-left.png");
            Images[(int)AOButtonHeights.Small].DefaultMiddle = (Bitmap)imagesSmallResourceManager.GetObject("default-middle.png");
            Images[(int)AOButtonHeights.Small].DefaultRight = (Bitmap)imagesSmallResourceManager.GetObject("default-right.png");
            Images[(int)AOButtonHeights.Small].DisabledLeft = (Bitmap)imagesSmallResourceManager.GetObject("disabled-left.png");
            Images[(int)AOButtonHeights.Small].DisabledMiddle = (Bitmap)imagesSmallResourceManager.GetObject("disabled-middle.png");
            Images[(int)AOButtonHeights.Small].DisabledRight = (Bitmap)imagesSmallResourceManager.GetObject("disabled-right.png");
            
            // Same file names as above but from the Normal resource set, so both heights share one
            // naming scheme.
            Images[(int)AOButtonHeights.Normal].NormalLeft = (Bitmap)imagesNormalResourceManager.GetObject("normal-left.png");
            Images[(int)AOButtonHeights.Normal].NormalMiddle = (Bitmap)imagesNormalResourceManager.GetObject("normal-middle.png");
            Images[(int)AOButtonHeights.Normal].NormalRight = (Bitmap)imagesNormalResourceManager.GetObject("normal-right.png");
            Images[(int)AOButtonHeights.Normal].ClickedLeft = (Bitmap)imagesNormalResourceManager.GetObject("clicked-left.png");
            Images[(int)AOButtonHeights.Normal].ClickedMiddle = (Bitmap)imagesNormalResourceManager.GetObject("clicked-middle.png");
            Images[(int)AOButtonHeights.Normal].ClickedRight = (Bitmap)imagesNormalResourceManager.GetObject("clicked-right.png");
            Images[(int)AOButtonHeights.Normal].FocusedLeft = (Bitmap)imagesNormalResourceManager.GetObject("focused-left.png");
            Images[(int)AOButtonHeights.Normal].FocusedMiddle = (Bitmap)imagesNormalResourceManager.GetObject("focused-middle.png");
            Images[(int)AOButtonHeights.Normal].FocusedRight = (Bitmap)imagesNormalResourceManager.GetObject("focused-right.png");
            Images[(int)AOButtonHeights.Normal].DefaultLeft = (Bitmap)imagesNormalResourceManager.GetObject("default-left.png");
            Images[(int)AOButtonHeights.Normal].DefaultMiddle = (Bitmap)imagesNormalResourceManager.GetObject("default-middle.png");
            Images[(int)AOButtonHeights.Normal].DefaultRight = (Bitmap)imagesNormalResourceManager.GetObject("default-right.png");
            Images[(int)AOButtonHeights.Normal].DisabledLeft = (Bitmap)imagesNormalResourceManager.GetObject("disabled-left.png");
            Images[(int)AOButtonHeights.Normal].DisabledMiddle = (Bitmap)imagesNormalResourceManager.GetObject("disabled-middle.png");
            Images[(int)AOButtonHeights.Normal].DisabledRight = (Bitmap)imagesNormalResourceManager.GetObject("disabled-right.png");
        }

        #endregion

        #region Privat

        /// <summary>
        /// Applies the preset held in buttonSize. XXSmall and XSmall force Small height and the
        /// other presets force Normal; the height is then taken from buttonHeight. UserDefined
        /// matches no case in the first switch, so the width stays free and only the height snaps
        /// to 19 or 28. Example: Large sets width 165, buttonHeight Normal and height 28.
        /// </summary>
        private void SetSize()
        {
            try
            {
                // The Width and base.Height assignments below each fire OnResize, and this flag
                // makes those calls do nothing.
                this.dontHandleResizeEvents = true;

                switch(this.buttonSize)
                {
                    case AOButtonSizes.XXSmall:
                        this.buttonHeight = AOButtonHeights.Small;
                        this.Width = XXSMALL_WIDTH;
                        break;
                    case AOButtonSizes.XSmall:
                        this.buttonHeight = AOButtonHeights.Small;
                        this.Width = XSMALL_WIDTH;
                        break;
                    case AOButtonSizes.Small:
                        this.buttonHeight = AOButtonHeights.Normal;
                        this.Width = SMALL_WIDTH;
                        break;
                    case AOButtonSizes.Medium:
                        this.buttonHeight = AOButtonHeights.Normal;
                        this.Width = MEDIUM_WIDTH; 
                        break;
                    case AOButtonSizes.Large:
                        this.buttonHeight = AOButtonHeights.Normal;
                        this.Width = LARGE_WIDTH;
                        break;
                    case AOButtonSizes.XLarge:
                        this.buttonHeight = AOButtonHeights.Normal;
                        this.Width = XLARGE_WIDTH;
                        break;
                }

                switch(this.buttonHeight)
                {
                    case AOButtonHeights.Small:
                        base.Height = SMALL_HEIGHT;
                        break;
                    case AOButtonHeights.Normal:
                        base.Height = NORMAL_HEIGHT;
                        break;
                }
            }
            finally
            {
                // The finally block clears the flag even if a size assignment throws. Otherwise
                // every later resize would be ignored.
                this.dontHandleResizeEvents = false;
            }
        }

        /// <summary>
        /// Walks the siblings in Parent.Controls and resets only other AOButtons that are
        /// OnOffButton, RadioControl and currently pressed. It writes their state field directly,
        /// which bypasses the Pressed setter (it would throw for false on a radio button) and
        /// raises no CheckedChanged. Without a parent nothing is cleared.
        /// </summary>
        private void UncheckOtherRadioButtons()
        {
            if(this.Parent != null)
            {
                for(int i=0; i<this.Parent.Controls.Count; i++)
                {
                    if(this.Parent.Controls[i] is AOButton)
                    {
                        AOButton b = (AOButton)this.Parent.Controls[i];

                        if(b != this)
                        {
                            if(b.OnOffButton && b.radioControl)
                            {
                                if(b.Pressed)
                                {
                                    b.state = ButtonState.Normal;
                                    b.Invalidate();                                
                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion
        
        #region Protected

        /// <summary>
        /// Only the left button acts. OnOffButtons toggle here on press, not on release. Push
        /// buttons only enter Pressed and take focus, and OnMouseUp returns them to Normal.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            if((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                if(this.onOffButton)
                {
                    if(this.state != ButtonState.Pressed)
                    {
                        this.state = ButtonState.Pressed;

                        if(this.radioControl)
                        {
                            this.UncheckOtherRadioButtons();
                        }
                    
                        this.Invalidate();
                    
                        if(this.CheckedChanged != null)
                        {
                            this.CheckedChanged(this, new EventArgs());
                        }
                    }
                    else
                    {
                        // Same toggle rule as the Pressed setter, except that clicking an already
                        // pressed radio button does nothing here instead of throwing, so it stays
                        // checked.
                        if(!this.radioControl)
                        {
                            this.state = ButtonState.Normal;

                            this.Invalidate();

                            if(this.CheckedChanged != null)
                            {
                                this.CheckedChanged(this, new EventArgs());
                            }
                        }
                    }
                }
                else
                {
                    if(this.state != ButtonState.Pressed)
                    {
                        this.state = ButtonState.Pressed;

                        // CanFocus guards the Focus call. Taking focus goes through OnGotFocus,
                        // and OnLostFocus later resets a push button that is still pressed.
                        if (this.CanFocus)
                        {
                            this.Focus();
                        }

                        this.Invalidate();
                    }
                }
            }
        }

        /// <summary>
        /// Ignored while SetSize runs. For a preset size, the height picks Small only at exactly 19
        /// pixels, and buttonSize becomes UserDefined unless the width matches a preset of that
        /// height exactly. Example: a Medium button resized to 125 by 19 gets Small height; 125 is
        /// not a Small-height preset, so it becomes UserDefined with height 19.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            if(!this.dontHandleResizeEvents)
            {
                if(this.buttonSize != AOButtonSizes.UserDefined)
                {
                    // Externe Höhe prüfen - wenn diese sich geändert hat, bedeutet dies, daß der Benutzer die Höhe geändert hat.
                    // In diesem Fall wird die voreingestellte Höhe geändert, indem die zugrunde liegende Datenstruktur modifiziert wird.
                    // Allerdings wird nur die Höhe geändert, die Breite bleibt unverändert.
                    if(this.Height == AOButton.SMALL_HEIGHT)
                    {
                        this.buttonHeight = AOButtonHeights.Small;
                    }
                    else
                    {
                        this.buttonHeight = AOButtonHeights.Normal;
                    }

                    // "Voreingestellte" Größe wird aufgehoben, damit beim nächsten Methodenaufruf die Breite nicht automatsich
                    // an die voreingestellte Breite angepaßt wird
                    this.buttonSize = AOButtonSizes.UserDefined;

                    switch(this.Width)
                    {
                        case XXSMALL_WIDTH:
                            if(this.buttonHeight == AOButtonHeights.Small)
                            { 
                                this.buttonSize = AOButtonSizes.XXSmall;
                            }
                            break;
                        case XSMALL_WIDTH:
                            if(this.buttonHeight == AOButtonHeights.Small)
                            { 
                                this.buttonSize = AOButtonSizes.XSmall;
                            }
                            break;
                        case SMALL_WIDTH:
                            if(this.buttonHeight == AOButtonHeights.Normal)
                            { 
                                this.buttonSize = AOButtonSizes.Small;
                            }
                            break;
                        case MEDIUM_WIDTH:
                            if(this.buttonHeight == AOButtonHeights.Normal)
                            { 
                                this.buttonSize = AOButtonSizes.Medium;
                            }
                            break;
                        case LARGE_WIDTH:
                            if(this.buttonHeight == AOButtonHeights.Normal)
                            { 
                                this.buttonSize = AOButtonSizes.Large;
                            }
                            break;
                        case XLARGE_WIDTH:
                            if(this.buttonHeight == AOButtonHeights.Normal)
                            { 
                                this.buttonSize = AOButtonSizes.XLarge;
                            }
                            break;
                    }
                }
                else
                {
                    // Only this branch calls base.OnResize, which raises the Resize event. For a
                    // UserDefined button buttonHeight is not re-derived, so a manual height change
                    // snaps back to the current ButtonHeight.
                    base.OnResize(e);
                }

                // Runs in both modes, so a resize can never leave a height other than 19 or 28.
                this.SetSize();
            }
        }

        /// <summary>
        /// Releases only push buttons, and OnOffButtons keep the state set in OnMouseDown. The
        /// state is reset before base.OnMouseUp raises MouseUp.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            if(e.Button == MouseButtons.Left)
            {
                if(!this.onOffButton)
                {
                    if(this.state != ButtonState.Normal)
                    {
                        this.state = ButtonState.Normal;
                        this.Invalidate();
                    }
                }
            }

            base.OnMouseUp(e);
        }

        /// <summary>
        /// Hover is suppressed while pressed, so a toggled-on button keeps its clicked bitmaps. The
        /// inner check avoids a repaint when the state is already MouseOver.
        /// </summary>
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            
            if(this.showHoverEffect && this.state != ButtonState.Pressed && this.Enabled)
            {
                if(this.state != ButtonState.MouseOver)
                {
                    this.state = ButtonState.MouseOver;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Only MouseOver returns to Normal. A Pressed state survives the pointer leaving the
        /// control and is reset only by mouse-up, focus loss or a key release.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            
            if(this.showHoverEffect && this.state == ButtonState.MouseOver)
            {
                this.state = ButtonState.Normal;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Paints in this order: background pieces, then text (the contour copy one pixel lower,
        /// then the real text), then the icon, so the icon lies over any overlapping text. The icon
        /// and text form one stack of height icon plus margin plus text, centred vertically with
        /// the icon on top. Nearest-neighbour interpolation stretches the middle piece without
        /// smoothing its pixels.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Attribute des zu zeichnenden Objekts umstellen
            e.Graphics.SmoothingMode = SmoothingMode.None;
            e.Graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
            e.Graphics.PixelOffsetMode = PixelOffsetMode.None;
            
            // Bitmaps zur Ausgabe bestimmen
            Bitmap iconImage = null;

            // Only Pressed uses the pressed icons. MouseOver and Normal both use the normal ones.
            if(this.state == ButtonState.Pressed)
            {
                if(this.Enabled)
                {
                    if(this.iconForPressedState != null)
                    {
                        iconImage = this.iconForPressedState;
                    }
                }
                else
                {
                    if(this.iconForPressedDisabledState != null)
                    {
                        iconImage = this.iconForPressedDisabledState;
                    }
                }
            }
            else
            {
                if(this.Enabled)
                {
                    if(this.iconForNormalState != null)
                    {
                        iconImage = this.iconForNormalState;
                    }
                }
                else
                {
                    if(this.iconForNormalDisabledState != null)
                    {
                        iconImage = this.iconForNormalDisabledState;
                    }
                }
            }

            // Textoffset bestimmen - abhängig von Normal/Hover oder Pressed
            bool normalTextMargin = (this.state == ButtonState.Normal || this.state == ButtonState.MouseOver);

            // These two values hold TextOffset or PressedTextOffset for the current state. They
            // shift the text rather than pad it.
            int xMarginAmongVerticalBorderAndText = normalTextMargin ?
                                        this.textOffset.X :
                                        this.pressedTextOffset.X;

            int yMarginAmongVerticalBorderAndText = normalTextMargin ?
                                        this.textOffset.Y :
                                        this.pressedTextOffset.Y;

            // Textgröße bestimmen
            SizeF textSize = new SizeF(0.0f, 0.0f);
                        
            Font actualFont = this.Font;

            // Textausgabe fixieren
            StringFormat stringFormat = new StringFormat(StringFormat.GenericDefault); 
            stringFormat.FormatFlags = StringFormatFlags.MeasureTrailingSpaces;
            stringFormat.Alignment = StringAlignment.Center;
            
            if(!string.IsNullOrEmpty(this.Text))
            {
                // UserDefined buttons measure with a wrap width of the client width minus both
                // margins and the X offset. Example: a 100-pixel-wide button with margin 6 wraps
                // at 88 pixels, or 87 when pressed with the default offset of 1. Preset sizes pass
                // -1 instead of a layout width.
                if(this.buttonSize == AOButtonSizes.UserDefined)
                {
                    textSize = e.Graphics.MeasureString(Text, actualFont, this.ClientRectangle.Width - 2 * marginAmongVerticalBorderAndText - xMarginAmongVerticalBorderAndText, stringFormat);
                }
                else
                {
                    textSize = e.Graphics.MeasureString(Text, actualFont, -1, stringFormat);
                }
            }
            // Bestimmung der Größe des auszugebenden Elements aus Text und Icon(s)
            float outputElementHeight;

            if(iconImage != null)
            {
                // Example: a 16-pixel icon, margin 4 and 13-pixel text give 33. Without an icon
                // this is just the text height, which stays 0 when there is no text.
                outputElementHeight = iconImage.Height + this.marginAmongIconAndText + textSize.Height;
            }
            else
            {
                outputElementHeight = textSize.Height;	
            }

            Bitmap left = null;
            Bitmap middle = null;
            Bitmap right = null;

            // In Normal state, focus beats the default look. MouseOver reuses the focused bitmaps,
            // so hovering and focus look the same. A disabled button ignores state entirely.
            if(Enabled)
            {
                switch(state)
                {
                    case ButtonState.Normal:
                        if(Focused)
                        {
                            left   = AOButton.Images[(int)this.buttonHeight].FocusedLeft;
                            middle = AOButton.Images[(int)this.buttonHeight].FocusedMiddle;
                            right  = AOButton.Images[(int)this.buttonHeight].FocusedRight;
                        }
                        else
                        {
                            if(this.isDefault)
                            {
                                left   = AOButton.Images[(int)this.buttonHeight].DefaultLeft;
                                middle = AOButton.Images[(int)this.buttonHeight].DefaultMiddle;
                                right  = AOButton.Images[(int)this.buttonHeight].DefaultRight;
                            }
                            else
                            {
                                left   = AOButton.Images[(int)this.buttonHeight].NormalLeft;
                                middle = AOButton.Images[(int)this.buttonHeight].NormalMiddle;
                                right  = AOButton.Images[(int)this.buttonHeight].NormalRight;
                            }
                        }
                        break;
                    case ButtonState.Pressed:
                        left   = AOButton.Images[(int)this.buttonHeight].ClickedLeft;
                        middle = AOButton.Images[(int)this.buttonHeight].ClickedMiddle;
                        right  = AOButton.Images[(int)this.buttonHeight].ClickedRight;
                        break;
                    case ButtonState.MouseOver:
                        left   = AOButton.Images[(int)this.buttonHeight].FocusedLeft;
                        middle = AOButton.Images[(int)this.buttonHeight].FocusedMiddle;
                        right  = AOButton.Images[(int)this.buttonHeight].FocusedRight;
                        break;
                }
            }
            else
            {
                left   = AOButton.Images[(int)this.buttonHeight].DisabledLeft;
                middle = AOButton.Images[(int)this.buttonHeight].DisabledMiddle;
                right  = AOButton.Images[(int)this.buttonHeight].DisabledRight;
            }

            // Hintergrund zeichnen
            if(left != null)
            {
                // Locks are taken on the shared static bitmaps in the order left, right, middle.
                // Any other code that locks them must use the same order.
                lock(left)
                {
                    e.Graphics.DrawImage(left, 0, 0);

                    lock(right)
                    {
                        e.Graphics.DrawImage(right, this.Width - right.Width, 0);
                        
                        lock(middle)
                        {
                            // For XSmall the middle piece is one pixel wider, and because it is
                            // drawn after the right cap it covers that cap's first column. Other
                            // sizes fill exactly the gap between the caps, e.g. 125 - 5 - 5 = 115
                            // for 5-pixel caps.
                            if(this.buttonSize == AOButtonSizes.XSmall)
                            {
                                e.Graphics.DrawImage(
                                    middle, 
                                    left.Width, 
                                    0, 
                                    this.Width - left.Width - right.Width + 1, 
                                    this.Height);
                            }
                            else
                            {
                                e.Graphics.DrawImage(
                                    middle, 
                                    left.Width, 
                                    0, 
                                    this.Width - left.Width - right.Width, 
                                    this.Height);
                            }
                        }
                    }
                }
            }
            
            if(!string.IsNullOrEmpty(this.Text))
            {
                // X-Position des Strings bestimmen
                float textPosX = ((float)ClientRectangle.Width - textSize.Width) / 2f;

                // Y-Position des Strings bestimmen
                float textPosY;

                if(iconImage != null)
                {
                    // With an icon, the text sits at the bottom of the centred stack. For height
                    // 28, stack 33 and text 13: (28 + 33) / 2 - 13 = 17.5.
                    textPosY = (ClientRectangle.Height + outputElementHeight) / 2 - textSize.Height;
                }
                else
                {
                    // Without an icon the text is centred on its own, e.g. (28 - 13) / 2 = 7.5.
                    textPosY = ((float)ClientRectangle.Height - textSize.Height) / 2f;
                }

                if(this.buttonSize == AOButtonSizes.UserDefined)
                {
                    // The rectangle starts after the left margin plus the X offset and ends at the
                    // client width minus the right margin. This is the same width used for
                    // measuring, so the wrapping matches. The Y offset is not applied in this
                    // branch.
                    RectangleF textLayout = new RectangleF(
                        xMarginAmongVerticalBorderAndText + this.marginAmongVerticalBorderAndText, 
                        textPosY,
                        this.ClientRectangle.Width - (2 * this.marginAmongVerticalBorderAndText) - xMarginAmongVerticalBorderAndText,
                        this.ClientRectangle.Height - textPosY);

                    if(this.contourEdgeColor != Color.Transparent)
                    {
                        // Same rectangle one pixel lower and one pixel shorter, so the contour
                        // copy wraps the same way and shows one pixel below the text drawn next.
                        RectangleF contourEdgeLayout = new RectangleF(
                            textLayout.X,
                            textLayout.Y + 1,
                            textLayout.Width,
                            textLayout.Height - 1);

                        e.Graphics.DrawString(this.Text, actualFont, this.contourEdgeBrush, contourEdgeLayout, stringFormat);
                    }

                    if(this.Enabled)
                    {
                        // A new brush is made per paint for the foreground colour and disposed by
                        // the using block. The contour brush is instead kept in a field and
                        // rebuilt by ContourEdgeColor.
                        using(Brush textBrush = new SolidBrush(this.ForeColor))
                        {
                            e.Graphics.DrawString(this.Text, actualFont, textBrush, textLayout, stringFormat);        
                        }
                    }
                    else
                    {
                        using(Brush textBrush = new SolidBrush(Constants.DISABLED_CONTROL_TEXTCOLOR))
                        {
                            e.Graphics.DrawString(this.Text, actualFont, textBrush, textLayout, stringFormat);        
                        }
                    }
                }
                else
                {
                    if(this.contourEdgeColor != Color.Transparent)
                    {
                        // Fixed-size text is drawn at a point without the StringFormat, so it is
                        // not wrapped and is centred only by textPosX. Both offsets apply here.
                        e.Graphics.DrawString(this.Text, actualFont, this.contourEdgeBrush, textPosX+xMarginAmongVerticalBorderAndText, textPosY + 1 + yMarginAmongVerticalBorderAndText);
                    }

                    if(this.Enabled)
                    {
                        using(Brush textBrush = new SolidBrush(this.ForeColor))
                        {
                            e.Graphics.DrawString(this.Text, actualFont, textBrush, textPosX+xMarginAmongVerticalBorderAndText, textPosY + yMarginAmongVerticalBorderAndText);        
                        }
                    }
                    else
                    {
                        using(Brush textBrush = new SolidBrush(Constants.DISABLED_CONTROL_TEXTCOLOR))
                        {
                            e.Graphics.DrawString(this.Text, actualFont, textBrush, textPosX+xMarginAmongVerticalBorderAndText, textPosY + yMarginAmongVerticalBorderAndText);        
                        }
                    }
                }
            }

            if(iconImage != null)
            {
                float imagePosX;
                float imagePosY;

                if(state == ButtonState.Pressed)
                {
                    // The icon follows the text's press movement by the difference of the two
                    // offsets, (1,1) with the defaults. X uses integer division, so a 16-pixel
                    // icon on a 125-wide button lands at 54, not 54.5.
                    imagePosX = (ClientRectangle.Width - iconImage.Width)/2 + (pressedTextOffset.X - textOffset.X);
                    imagePosY = ((float)ClientRectangle.Height - outputElementHeight) / 2f + (pressedTextOffset.Y - textOffset.Y);
                }
                else
                {
                    imagePosX = (ClientRectangle.Width - iconImage.Width)/2;
                    // Top of the centred stack. With the earlier numbers, (28 - 33) / 2 = -2.5.
                    imagePosY = ((float)ClientRectangle.Height - outputElementHeight) / 2f;
                }

                e.Graphics.DrawImage(iconImage, imagePosX, imagePosY);
            }
		}

        /// <summary>
        /// A repaint is needed because text size and position are computed only in OnPaint.
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);

            this.Invalidate();
        }

        /// <summary>
        /// Repaints so a Normal button switches to its focused bitmaps.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            
            this.Invalidate();
        }

        /// <summary>
        /// A push button still Pressed when focus leaves is reset, for example after a press whose
        /// release never reaches this control. OnOffButtons keep their state. The final Invalidate
        /// covers the change from focused to unfocused bitmaps.
        /// </summary>
        protected override void OnLostFocus(EventArgs e)
        {
            if(!this.onOffButton)
            {
                if(this.state == ButtonState.Pressed)
                {
                    this.state = ButtonState.Normal;
                    this.Invalidate();
                }
            }

            base.OnLostFocus(e);
            
            this.Invalidate();
        }

        /// <summary>
        /// Space and Return only show the pressed look here; the click happens in OnKeyUp. Return
        /// with HandleReturnAsTab calls Utils.SimulateTab instead and leaves the state unchanged,
        /// so the matching key-up finds no Pressed state and raises no click.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
			switch(e.KeyCode)
			{
				case Keys.Space:
                    if(this.state != ButtonState.Pressed)
                    {
                        this.state = ButtonState.Pressed;
                        this.Invalidate();
                    }
					
					break;

                case Keys.Return:
                    if(this.handleReturnAsTab)
                    {
                        Utils.SimulateTab(this);
                    }
                    else
                    {
                        if(this.state != ButtonState.Pressed)
                        {
                            this.state = ButtonState.Pressed;
                            this.Invalidate();
                        }
                    }

                    break;
			}
        }

        /// <summary>
        /// Click is raised only if the key release finds Pressed. A MouseOver state is simply reset
        /// to Normal without a click. Radio OnOffButtons go through the Pressed setter, so siblings
        /// are cleared and CheckedChanged fires before Click.
        /// </summary>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            switch(e.KeyCode)
            {
                case Keys.Return:
                case Keys.Space:
                    if(this.state != ButtonState.Normal)
                    {
                        bool doClick = (state == ButtonState.Pressed);

                        if(doClick && this.onOffButton && this.radioControl)
                        {
                            this.Pressed = true;
                        }
                        else
                        {
                            this.state = ButtonState.Normal;
                        }

                        this.Invalidate();

                        if(doClick)
                        {
                            base.OnClick(new EventArgs());
                        }
                    }
                    break;
            }
        }

        #endregion

        #region Öffentliche Eigenschaften

        /// <summary>
        /// Maps between Text and an object. Empty text reads as null, and any non-null value is
        /// stored through ToString, so reading back gives that string, or null when it is empty.
        /// </summary>
        [Description("Verwaltet den Wert des Steuerelements")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("AlneTia-Datenbindung")]
        public virtual object Value
        {
            get
            {
                if(this.Text == "")
                {
                    return null;
                }
                else
                {
                    return this.Text;
                }
            }
            set
            {
                if(value != null)
                {
                    this.Text = value.ToString();
                }
                else
                {
                    this.Text = null;
                }
            }
        }

        [Description("Gibt den Text an, der als ToolTip im Steuerelement erscheinen soll.")]
        [Category("Data")]
        [DefaultValue(null)]
        public string ToolTip
        {
            get
            {
                return this.toolTip;
            }
            set
            {
                // Registers the text with the shared Globals.toolTip before storing it in the
                // field.
                Globals.toolTip.SetToolTip(this, value);
                this.toolTip = value;
            }
        }

        [Description("Legt fest, ob eine Betätigung der Return-Taste als Betätigung der TAB-Taste umgesetzt wird")]
        [DefaultValue(false)]
        [Category("Behavior")]
        public bool HandleReturnAsTab
        {
            get
            {
                return this.handleReturnAsTab;
            }
            set
            {
                this.handleReturnAsTab = value;
            }
        }

        /// <summary>
        /// Always reads false. Assigning false is accepted and does nothing, while assigning true
        /// throws NotSupportedException.
        /// </summary>
        [Browsable(false)]
        [DefaultValue(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ShowWideTextsInToolTip
        {
            get
            {
                return false;
            }
            set
            {
                if (value)
                {
                    throw new NotSupportedException("ShowWideTextsInToolTip is not supported by the AOButton");
                }
            }
        }

        /// <summary>
        /// OnMouseEnter and OnMouseLeave check this flag. Changing it does not repaint or change
        /// the current state.
        /// </summary>
        [DefaultValue(true)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ShowHoverEffect
        {
            get
            {
                return this.showHoverEffect;
            }
            set
            {
                this.showHoverEffect = value;
            }
        }

        #endregion

        #region Interface IButtonControl

        public DialogResult DialogResult
        {
            get
            {
                return this.dialogResult;
            }
            set
            {
                this.dialogResult = value;
            }
        }

        /// <summary>
        /// Disabled buttons ignore the call. If Return is held and this button has focus, it acts
        /// like OnKeyDown's Return: either Utils.SimulateTab, or only the pressed look, leaving the
        /// click to OnKeyUp. Any other call raises Click at once.
        /// </summary>
        public void PerformClick()
        {
            if(this.Enabled)
            {
                if(IsKeyDown(Keys.Return) && this.Focused)
                {
                    if (this.handleReturnAsTab)
                    {
                        Utils.SimulateTab(this);
                    }
                    else
                    {
                        if(this.state != ButtonState.Pressed)
                        {
                            this.state = ButtonState.Pressed;
                            this.Invalidate();
                        }
                    }
                }
                else
                {
                    base.OnClick(new EventArgs());
                }
            }
        }

        /// <summary>
        /// WinForms calls this when the button becomes or stops being the form's default button.
        /// Only an actual change repaints, and the default bitmaps show only when the button is
        /// enabled, Normal and unfocused.
        /// </summary>
        public void NotifyDefault(bool value)
        {
            if(this.isDefault != value)
            {
                this.isDefault = value;
                this.Invalidate();
            }
        }
        #endregion
    }
}
