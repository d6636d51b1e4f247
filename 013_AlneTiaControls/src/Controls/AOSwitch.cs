/*
 * Draws a boolean on/off switch: a box bitmap with a knob bitmap at its left end for off and its
 * right end for on, the off text left of the box and the on text right of it. A four-value state
 * enum drives both painting and Checked, which is true only in the On state. Clicks, Space and
 * Return go through ChangeStatus, which either jumps straight to the new state or starts a
 * background thread that moves currentSwitchPosition in steps and then raises CheckedChanged on
 * the UI thread through Invoke. A ManualResetEvent is reset while that thread runs, and
 * CalculatePositions, ChangeStatus and SetChecked wait on it before touching positions or state.
 * The data-binding members convert Value to and from bool, report errors through the
 * ValidatingInput event and an ErrorProvider, and pin most interface properties to fixed values,
 * throwing NotSupportedException when set to anything else.
 */
using System;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Threading;

using AlneTia.Common;
using AlneTia.Data;
using AlneTia.Utils;

namespace AlneTia.Controls.Controls
{
    /// <summary>
    /// Stellt ein Ein/Aus-Schalter-Steuerelement des Typs bool dar.
    /// </summary>
    [DefaultEvent("CheckedChanged")]
    public class AOSwitch : Control, IAOControl, IReadOnlySupport, IExtendedInputControl, IDataControl
    {
        #region Enumerationen
        /// <summary>
        /// Enthält die möglichen Zustände des Schalters
        /// </summary>
        private enum SwitchState
        {
            /// <summary>
            /// Schalter ist eingeschaltet
            /// </summary>
            On,
            /// <summary>
            /// Schalter wird durch Animation gerade ausgeschaltet und sendet erst das Ereignis CheckedChanged
            /// wenn die Animation abgeschlossen ist
            /// </summary>
            SwitchingToOff,
            /// <summary>
            /// Schalter ist ausgeschaltet
            /// </summary>
            Off,
            /// <summary>
            /// Schalter wird durch Animation gerade eingeschaltet und sendet erst das Ereignis CheckedChanged 
            /// wenn die Animation abgeschlossen ist
            /// </summary>
            SwitchingToOn
        }
        #endregion

        #region Standardvariablen

        #region Objektvariablen

        #region statische Grafiken
        /// <summary>
        /// Shared by all instances and loaded once by the static constructor; the instance
        /// constructor and OnPaint dereference them, so each named resource entry must exist.
        /// </summary>
        private static Bitmap boxBitmap;
        private static Bitmap disabledBoxBitmap;
        private static Bitmap focusedBoxBitmap;
        private static Bitmap switchLeftBitmap;
        private static Bitmap switchRightBitmap;
        private static Bitmap switchInMotionBitmap;
        private static Bitmap switchDisabledBitmap;
        #endregion

        #region allgemeine Grafikvariablen
        /// <summary>
        /// Used only for MeasureString in CalculatePositions; the DrawString calls in OnPaint pass
        /// no format.
        /// </summary>
        private static StringFormat stringFormat = StringFormat.GenericDefault;
        /// <summary>
        /// Box area centred in the client area by CalculatePositions; OnPaint draws the box here
        /// and OnMouseDown uses it as the toggle hit area.
        /// </summary>
        private RectangleF boxRectangle;
        /// <summary>
        /// Set to RectangleF.Empty when the matching text is null; an empty rectangle has zero
        /// width, so Contains is false and clicks there never switch.
        /// </summary>
        private RectangleF offTextRectangle;
        private RectangleF onTextRectangle;
        /// <summary>
        /// The two end positions of the knob: off sits one pixel inside the left edge of the box,
        /// on puts the knob's right edge one pixel inside the right edge; the animation moves
        /// between them.
        /// </summary>
        private float switchOffXPosition; // linke Position
        private float switchOnXPosition;  // rechte Position
        #endregion
        #region spezielle Grafikvariablen
        /// <summary>
        /// Null means the side is neither measured nor drawn; the OnText and OffText setters mirror
        /// both values into base.Text as "off|on".
        /// </summary>
        private string onText = "On";
        private string offText = "Off";
        /// <summary>
        /// Read when a switch starts; false makes StartSwitchThread jump straight to the final
        /// state.
        /// </summary>
        private bool useSwitchAnimation = true;
        /// <summary>
        /// Applied to the on text only while Checked is true; Color.Empty falls back to ForeColor
        /// in OnPaint.
        /// </summary>
        private Color onForeColor = Color.FromArgb(22, 130, 79);
        private Color offForeColor = Color.FromArgb(237, 27, 44);
        /// <summary>
        /// Gap in pixels between the box and each text rectangle.
        /// </summary>
        private int textOffset = 2;
        // Animationsvariablen
        private int switchAnimationIncrement = 5;
        /// <summary>
        /// Milliseconds slept after each animation step; with the default step of 5 pixels and a
        /// 38-pixel travel the loop draws 8 intermediate positions, about 80 ms in total.
        /// </summary>
        private int switchAnimationPause = 10;
        #endregion

        #region private Variablen
        /// <summary>
        /// Saved once when read-only graying is first applied, so switching ReadOnly back restores
        /// the colour in use before graying; Color.Empty means nothing saved yet.
        /// </summary>
        private Color actualForeColor = Color.Empty; // enthält die echte ForeColor-Property, wenn GrayForeColorIfReadOnly aktiv ist und ReadOnly gesetzt wird.
        /// <summary>
        /// Set by SetValidationState; OnMouseDown checks it so a left click resets the invalid
        /// colour.
        /// </summary>
        private bool invalidValidation = false; // bestimmt, ob die Hintergrundfarbe des Steuerelements die gültige oder ungültige Hintergrundfarbe ist
        /// <summary>
        /// The back colour saved by the first invalid call; restored and emptied again by a valid
        /// call.
        /// </summary>
        private Color validBackColor = Color.Empty; // enthält die Hintergrundfarbe vor dem Setzen der ungültigen Hintergrundfarbe
        /// <summary>
        /// Tracked by OnMouseEnter and OnMouseLeave; OnPaint shows the focused box while the mouse
        /// is over the control, if ShowHoverEffect is on.
        /// </summary>
        private bool mouseOver = false; // ist true, wenn die Maus über dem Control ist, sonst false
        #endregion

        /// <summary>
        /// Starts Off; only On counts as Checked, so both moving states read as unchecked.
        /// </summary>
        private SwitchState state = SwitchState.Off;
        /// <summary>
        /// The most recent animation thread; it is aborted when a new one is started.
        /// </summary>
        private Thread switchThread = null;
        private string toolTip;
        /// <summary>
        /// X of the knob as drawn by OnPaint; written by the animation thread, CalculatePositions,
        /// SetChecked and the non-animated path.
        /// </summary>
        private float currentSwitchPosition = 0;
        /// <summary>
        /// Signalled while no animation runs; the animation thread resets it at its start and sets
        /// it once the final position and state are written, so WaitOne callers block until then.
        /// </summary>
        private ManualResetEvent switchAnimationWaitHandle = new ManualResetEvent(true);
        private bool handleReturnAsTab = false;
        /// <summary>
        /// Blocks Space, Return and mouse toggling, but not Checked, Value or SetChecked from code.
        /// </summary>
        private bool readOnly = false;
        /// <summary>
        /// When true, ReadOnly swaps ForeColor for the disabled text colour and back.
        /// </summary>
        private bool grayForeColorIfReadOnly = true;

        #region Implementierungsvariablen
        private DynamicDataDescription dynamicDataDescription;
        private bool isDynamic = false;
        private bool inputConditionallyRequired = false;
        /// <summary>
        /// Stored only; the Value setter throws on null whatever this holds.
        /// </summary>
        private bool nullable = false;
        private bool autoValidate = false;
        private bool autoCheckValidity = false;
        private bool validateContentInValue = true;
        /// <summary>
        /// Applied as BackColor by the next SetValidationState(false).
        /// </summary>
        private Color invalidBackColor = Globals.DefaultInvalidBackColor;
        /// <summary>
        /// Receives the InvalidMessage from ValidateInput and is cleared on valid results.
        /// </summary>
        private AlneTia.Data.ErrorProvider errorProvider = null;
        private bool showWideTextsInToolTip = true;
        private string dataObjectClassName;
        private string dataObjectPropertyName;
        private bool showHoverEffect = true;
        #endregion
        #endregion






        #endregion
        #region Eigenschaften

        #region Eigenschaften aus Control Orientation
        #region spezielle Eigenschaften
        /// <summary>
        /// Definiert, ob der Schalter ein- oder ausgeschaltet ist
        /// </summary>
        [Description("Definiert, ob der Schalter ein- oder ausgeschaltet ist")]
        [DefaultValue(false)]
        [Category("Behavior")]
        public bool Checked
        {
            get
            {
                // Reads false during both SwitchingToOn and SwitchingToOff, so handlers only see
                // true after the on animation has finished.
                return this.state == SwitchState.On;
            }
            set
            {
                // Always raises CheckedChanged on a real change and jumps without animation;
                // SetChecked waits for any running animation first.
                SetChecked(value, true);
            }
        }

        /// <summary>
        /// Der Text, der für den eingeschalteten Zustand gezeichnet wird
        /// </summary>
        [Description("Der Text, der für den eingeschalteten Zustand gezeichnet wird")]
        [Category("Appearance")]
        [DefaultValue("On")]
        [RefreshProperties(RefreshProperties.All)]
        public string OnText
        {
            get
            {
                return onText;
            }
            set
            {
                this.onText = value;
                // Written to base.Text so the overridden Text setter does not split it again; for
                // OnText "Ja" with the default off text, Text becomes "Off|Ja". CalculatePositions
                // then remeasures the text rectangles.
                base.Text = offText + "|" + onText;
                CalculatePositions();
                this.Invalidate();
            }
        }

        /// <summary>
        /// Der Text, der für den ausgeschalteten Zustand gezeichnet wird
        /// </summary>
        [Description("Der Text, der für den ausgeschalteten Zustand gezeichnet wird")]
        [Category("Appearance")]
        [DefaultValue("Off")]
        [RefreshProperties(RefreshProperties.All)]
        public string OffText
        {
            get
            {
                return offText;
            }
            set
            {
                this.offText = value;
                // Same rebuild as in OnText: OffText "Aus" with the default on text gives
                // "Aus|On", and the rectangles are remeasured.
                base.Text = offText + "|" + onText;
                CalculatePositions();
                this.Invalidate();
            }
        }

        #region Werte setzen im Designmode nicht neu zeichnen

        /// <summary>
        /// Gibt an, ob beim Umschalten des Switch eine Animation verwendet wird
        /// </summary>
        [Description("Gibt an, ob beim Umschalten des Switch eine Animation verwendet wird")]
        [DefaultValue(true)]
        [Category("Behavior")]
        public bool UseSwitchAnimation
        {
            get
            {
                return useSwitchAnimation;
            }
            set
            {
                // Only consulted by StartSwitchThread, so an animation already running continues.
                useSwitchAnimation = value;
            }
        }
        #endregion
        #endregion
        #region verborgene Standardeigenschaften
        /// <summary>
        /// Überschriebene Standardeigenschaft. Soll nicht verwendet werden.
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
                // Kept for the base behaviour but hidden from the designer; OnPaint draws only the
                // bitmaps and texts on top of whatever the base paints.
                base.BackgroundImage = value;  
            }
        }

        /// <summary>
        /// Überschriebene Standardeigenschaft. Soll nicht verwendet werden.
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
        /// Überschriebene Standardeigenschaft. Soll nicht verwendet werden.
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
                // Hidden with new; CalculatePositions lays out from ClientRectangle and does not
                // read Padding.
                base.Padding = value;
            }
        }

        /// <summary>
        /// Verwaltet die Schriftart des Textes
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
                // Repaints so both texts are drawn with the new font.
                this.Invalidate();
            }
        }

        /// <summary>
        /// Gibt die Farbe der Textausgaben an
        /// </summary>
        [Description("Gibt die Farbe der Textausgaben an")]
        [Category("Appearance")]
        [DefaultValue(typeof(Color), "Black")]
        [EditorBrowsable(EditorBrowsableState.Never)]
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
                // Used for a text whenever its own colour does not apply, e.g. the on text while
                // unchecked; ReadOnly graying also writes base.ForeColor.
                base.ForeColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Gibt die Hintergrundfarbe an
        /// </summary>
        [Description("Gibt die Hintergrundfarbe an")]
        [Category("Appearance")]
        [DefaultValue(typeof(Color), "Transparent")]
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
                // The constructor sets Transparent, allowed by the SupportsTransparentBackColor
                // style; SetValidationState swaps base.BackColor for the invalid colour.
                base.BackColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Gibt die Vordergrundfarbe für den On-Text für den Fall an, dass der Switch eingeschaltet ist
        /// </summary>
        [Description("Gibt die Vordergrundfarbe für den On-Text für den Fall an, dass der Switch eingeschaltet ist")]
        [DefaultValue(typeof(Color), "22,130,79")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Color OnForeColor
        {
            get
            {
                return this.onForeColor;
            }
            set
            {
                // Repaints only when the colour actually changes.
                if (this.onForeColor != value)
                {
                    this.onForeColor = value;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Gibt die Vordergrundfarbe für den Off-Text für den Fall an, dass der Switch ausgeschaltet ist
        /// </summary>
        [Description("Gibt die Vordergrundfarbe für den Off-Text für den Fall an, dass der Switch eingeschaltet ist")]
        [DefaultValue(typeof(Color), "237,27,44")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Color OffForeColor
        {
            get
            {
                return this.offForeColor;
            }
            set
            {
                // Repaints only on a real change; OnPaint uses this colour for the off text while
                // Checked is false.
                if (this.offForeColor != value)
                {
                    this.offForeColor = value;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Standardeigenschaft
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(null)]
        [RefreshProperties(RefreshProperties.All)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                // Stored unchanged in base.Text; the two texts are derived from it below.
                base.Text = value;
                if (!string.IsNullOrEmpty(value))
                {
                    // Split at '|': the first part becomes the off text, the second the on text,
                    // further parts are ignored; "Nein|Ja|x" gives off "Nein" and on "Ja".
                    string[] split = value.Split(new char[] { '|' });
                    this.offText = split[0];
                    if (split.Length > 1)
                    {
                        this.onText = split[1];
                    }
                    else
                    {
                        // Without a '|' only the off text remains, so nothing is drawn right of
                        // the box.
                        this.onText = null;
                    }
                }
                else
                {
                    // Null or empty text removes both texts, leaving only the box and knob.
                    this.onText = null;
                    this.offText = null;
                }
                // Remeasures the rectangles since their widths depend on the new strings.
                CalculatePositions();
                Invalidate();
            }
        }


        /// <summary>
        /// Der Offset zwischen dem Ein- und Aus-Text und dem Schalter
        /// </summary>
        [Description("Der Offset zwischen dem Ein- und Aus-Text und dem Schalter")]
        [DefaultValue(2)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int TextOffset
        {
            get
            {
                return textOffset;
            }
            set
            {
                // Recalculates only on a change, since the offset shifts both text rectangles.
                if (textOffset != value)
                {
                    textOffset = value;
                    CalculatePositions();
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Definiert den Wert, um den die Position des Switch beim Animieren schrittweise erhöht wird 
        /// (gilt nur wenn durch anklicken des Schalters eine Animation erfolgt)
        /// </summary>
        [Description("Definiert den Wert, um den die Position des Switch beim Animieren schrittweise erhöht wird ")]
        [DefaultValue(5)]
        [Category("Behavior")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SwitchAnimationIncrement
        {
            get
            {
                return switchAnimationIncrement;
            }
            set
            {
                // Added to or subtracted from the knob position on each loop pass in
                // StartSwitchThread.
                switchAnimationIncrement = value;
            }
        }

        /// <summary>
        /// Definiert die Anzahl der Millisekunden, die die Animation zum Umschalten wartet, bis die nächste Position gesetzt wird
        /// </summary>
        [Description("Definiert die Anzahl der Millisekunden, die die Animation zum Umschalten wartet, bis die nächste Position gesetzt wird")]
        [DefaultValue(10)]
        [Category("Behavior")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SwitchAnimationPause
        {
            get
            {
                return switchAnimationPause;
            }
            set
            {
                // Passed to Thread.Sleep after each animation step.
                switchAnimationPause = value;
            }
        }

        #endregion
        #endregion

        #region Eigenschaften aus Data.IAOControlBase
        /// <summary>
        /// Verwaltet den Wert des Steurelements
        /// </summary>
        [Description("Verwaltet den Wert des Steuerelements")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("AlneTia-Datenbindung")]
        public virtual object Value
        {
            get
            {
                // Boxed bool taken from Checked, so reads during an animation give false.
                return this.Checked;
            }
            set
            {
                // Null is rejected before any conversion.
                if (value != null)
                {
                    try
                    {
                        // Convert.ToBoolean accepts bools, "true"/"false" strings in any case and
                        // numbers, where non-zero is true; "yes" throws FormatException. Going
                        // through Checked raises CheckedChanged on a change.
                        this.Checked = Convert.ToBoolean(value);
                    }
                    catch (Exception ex)
                    {
                        // Conversion errors are wrapped in ArgumentException at run time; in the
                        // designer they are swallowed and the state stays unchanged.
                        if (!this.DesignMode)
                        {
                            throw new ArgumentException("Value '" + value.ToString() + "' is invalid", ex);
                        }
                    }
                }
                else
                {
                    throw new ArgumentNullException("Value must not be null");
                }
            }
        }
        #endregion

        #region Eigenschaften aus Data.IAOReadOnlyControl
        /// <summary>
        /// Bestimmt, ob das Steuerelement schreibgeschützt ist
        /// </summary>
        [Description("Bestimmt, ob das Steuerelement schreibgeschützt ist")]
        [Category("Behavior")]
        [DefaultValue(false)]
        public bool ReadOnly
        {
            get
            {
                return this.readOnly;
            }
            set
            {
                // Acts only on a real change, so repeated assignments do not overwrite the saved
                // colour.
                if (this.readOnly != value)
                {
                    this.readOnly = value;
                    if (this.grayForeColorIfReadOnly)
                    {
                        if (this.readOnly)
                        {
                            // Saves the current colour only if none is stored: ForeColor Black
                            // gives saved Black and gray drawn; setting ReadOnly back to false
                            // restores Black.
                            if (this.actualForeColor == Color.Empty)
                            {
                                this.actualForeColor = base.ForeColor;
                            }
                            base.ForeColor = Constants.DISABLED_CONTROL_TEXTCOLOR;
                        }
                        else
                        {
                            // Restores the colour saved before graying; OnPaint still uses
                            // OnForeColor and OffForeColor for the active side, so only the
                            // inactive text appears gray.
                            base.ForeColor = this.actualForeColor;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Bestimmt, ob das Steuerelement im ReadOnly-Modus mit einer grauen Vordergrundfarbe dargestellt wird
        /// </summary>
        [Description("Bestimmt, ob das Steuerelement im ReadOnly-Modus mit einer grauen Vordergrundfarbe dargestellt wird")]
        [DefaultValue(true)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool GrayForeColorIfReadOnly
        {
            get
            {
                return this.grayForeColorIfReadOnly;
            }
            set
            {
                // Applied at once, so setting it true on an already read-only control grays it
                // immediately.
                this.grayForeColorIfReadOnly = value;
                if (this.grayForeColorIfReadOnly)
                {
                    if (this.readOnly)
                    {
                        if (this.actualForeColor == Color.Empty)
                        {
                            this.actualForeColor = base.ForeColor;
                        }
                        base.ForeColor = Constants.DISABLED_CONTROL_TEXTCOLOR;
                    }
                    else
                    {
                        base.ForeColor = this.actualForeColor;
                    }
                }
            }
        }
        #endregion

        #region IAOExtendedInputControl-Eigenschaften
        /// <summary>
        /// Gibt den Text an, der als ToolTip im Steuerelement erscheinen soll.
        /// </summary>
        [Description("Gibt den Text an, der als ToolTip im Steuerelement erscheinen soll.")]
        [Category("Data")]
        [DefaultValue(null)]
        public string ToolTip
        {
            get
            {
                return toolTip;
            }
            set
            {
                this.toolTip = value;
                // Uses the shared Globals.toolTip, so a null value removes the tooltip from this
                // control.
                Globals.toolTip.SetToolTip(this, value);
            }
        }

        /// <summary>
        /// Legt fest, ob eine Betätigung der Return-Taste als Betätigung der TAB-Taste umgesetzt wird
        /// </summary>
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
        #endregion

        #region IAODataControl
        #region IDataControl-Eigenschaften
        DynamicDataDescription IDataControl.DynamicDataDescription
        {
            get
            {
                // Only stored here for the data-binding code implementing IDataControl.
                return this.dynamicDataDescription;
            }
            set
            {
                this.dynamicDataDescription = value;
            }
        }
        bool IDataControl.IsDynamic
        {
            get
            {
                return this.isDynamic;
            }
            set
            {
                this.isDynamic = value;
            }
        }
        #endregion

        #region IExtendedInputControl-Eigenschaften
        /// <summary>
        /// Gibt an, ob das Control eine Eingabe benötigt
        /// </summary>
        [Browsable(false)]
        [Category("AlneTia-Datenbindung")]
        [DefaultValue(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool InputRequired
        {
            get
            {
                // A switch always holds true or false, so it always reports that an input is
                // present.
                return true;
            }
            set
            {
                // Setting true is accepted silently; only false throws.
                if (!value)
                {
                    throw new NotSupportedException(
                        Globals.ResourceHandler.GetString("exception_NotSupportedProperty", "InputRequired", this.GetType().Name));
                }
            }
        }

        bool IDataControl.InputConditionallyRequired
        {
            get
            {
                // Stored only, for the data-binding code that reads it through the interface.
                return this.inputConditionallyRequired;
            }
            set
            {
                this.inputConditionallyRequired = value;
            }
        }

        /// <summary>
        /// Verwaltet, ob für das Property Value des Steuerelemnts auch null möglich ist
        /// </summary>
        [Browsable(false)]
        [Category("AlneTia-Datenbindung")]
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

        /// <summary>
        /// Gibt einen Minimalwert für das Steuerelement an
        /// </summary>
        [Description("Gibt einen Minimalwert für das Steuerelement an")]
        [DefaultValue(null)]
        [Browsable(false)]
        public object Minimum
        {
            get
            {
                // No range applies to a bool; any non-null value throws, as for Maximum,
                // MaximumLength, InputValidationRegularExpression and CaptionLabel.
                return null;
            }
            set
            {
                if (value != null)
                {
                    throw new NotSupportedException(
                        Globals.ResourceHandler.GetString("exception_NotSupportedProperty", "Minimum", this.GetType().Name));
                }
            }
        }

        /// <summary>
        /// Gibt einen Maximalwert für das Steuerelement an
        /// </summary>
        [Description("Gibt einen Maximalwert für das Steuerelement an")]
        [DefaultValue(null)]
        [Browsable(false)]
        public object Maximum
        {
            get
            {
                return null;
            }
            set
            {
                if (value != null)
                {
                    throw new NotSupportedException(
                        Globals.ResourceHandler.GetString("exception_NotSupportedProperty", "Maximum", this.GetType().Name));
                }
            }
        }

        /// <summary>
        /// Gibt eine Maximal-Länge für das Steuerelement an
        /// </summary>
        [Description("Gibt eine Maximal-Länge für das Steuerelement an")]
        [DefaultValue(null)]
        [Browsable(false)]
        public virtual object MaximumLength
        {
            get
            {
                return null;
            }
            set
            {
                if (value != null)
                {
                    throw new NotSupportedException(
                        Globals.ResourceHandler.GetString("exception_NotSupportedProperty", "MaximumLength", this.GetType().Name));
                }
            }
        }

        /// <summary>
        /// Ein regulärer Ausdruck für die Prüfung der Inhalts
        /// </summary>
        [Browsable(false)]
        public String InputValidationRegularExpression
        {
            get
            {
                return null;
            }
            set
            {
                if (value != null)
                {
                    throw new NotSupportedException(
                        Globals.ResourceHandler.GetString("exception_NotSupportedProperty", "InputValidationRegularExpression", this.GetType().Name));
                }
            }
        }

        /// <summary>
        /// Gibt an, ob nach Eingabe der Wert im Zusammenhang mit einer Datenbindung validiert wird
        /// </summary>
        [Browsable(false)]
        [Category("AlneTia-Datenbindung")]
        [DefaultValue(false)]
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

        /// <summary>
        /// Gibt an, ob die Vordergrundfarbe des Steuerelements verändert werden soll, 
        /// wenn die Eingabe im Steuerelement ungültig ist
        /// </summary>
        [DefaultValue(false)]
        [Category("AlneTia-Datenbindung")]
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
        #endregion

        #region IDataControl-Eigenschaften
        /// <summary>
        /// Wird von ValidateInput (u.a. über die AlneTia-Datenbindung) aufgerufen 
        /// um spezielle Validierungen der Daten des Steuerelements im Programm zu ermöglichen
        /// </summary>
        [Description("Wird von ValidateInput (u.a. über die AlneTia-Datenbindung) aufgerufen um " +
    "spezielle Validierungen der Daten des Steuerelements im Programm zu ermöglichen")]
        [Category("AlneTia-Datenbindung")]
        public event ValidatingInputEventHandler ValidatingInput;

        /// <summary>
        /// Gibt an, ob das Value auf ungültigen Inhalt geprüft wird
        /// </summary>
        bool IDataControl.ValidateContentInValue
        {
            get
            {
                // Stored only, read through the IDataControl interface.
                return this.validateContentInValue;
            }
            set
            {
                this.validateContentInValue = value;
            }
        }
        #endregion

        #region IInputControl-Eigenschaften
        /// <summary>
        /// Gibt ein Control zurück, das eine Beschriftung für dieses Control darstellt oder setzt es
        /// </summary>
        [Browsable(false)]
        [Category("AlneTia-Datenbindung")]
        [DefaultValue(null)]
        public Control CaptionLabel
        {
            get
            {
                // The switch never has a caption label; only null can be assigned.
                return null;
            }
            set
            {
                if (value != null)
                {
                    throw new NotSupportedException(
                       Globals.ResourceHandler.GetString("exception_NotSupportedProperty", "CaptionLabel", this.GetType().Name));
                }
            }
        }
        #endregion

        #region ITemplateControl-Eigenschaften
        /// <summary>
        /// Gibt den Namen der Klasse des Objekts zurück, das als Datenquelle für die ObjectDataSource BindingSource 
        /// verwendet werden soll, oder setzt diesen Namen
        /// </summary>
        [Description("Verwaltet den Namen der Klasse des Objekts, das über die spezielle AlneTia-Datenbindung " +
     "an dieses Steuerelement gebunden werden kann")]
        [Category("AlneTia-Datenbindung")]
        public string DataObjectClassName
        {
            get
            {
                // Class name used by the AlneTia data binding to locate the bound object.
                return dataObjectClassName;
            }
            set
            {
                dataObjectClassName = value;
            }
        }

        /// <summary>
        /// Gibt den Namen der Eigenschaft des Objekts zurück, das als Datenquell für die ObjectDataSource BindingSource 
        /// verwendet werden soll, oder setzt diesen Namen
        /// </summary>
        [Description("Verwaltet den Namen der Eigenschaft des Objekts, das über die " +
    "spezielle AlneTia-Datenbindung an dieses Steuerelement gebunden werden kann")]
        [Category("AlneTia-Datenbindung")]
        public string DataObjectPropertyName
        {
            get
            {
                // Property of the bound object whose value is read into and written from Value.
                return dataObjectPropertyName;
            }
            set
            {
                dataObjectPropertyName = value;
            }
        }
        #endregion

        #region IErrorInformationControl-Eigenschaften
        /// <summary>
        /// Gibt den zugeteilten Typ zurück, den das Steuerelement haben darf
        /// </summary>
        [Description("Gibt den Typ zurück, der vom Steuerelement (u. a. über IAOControl.Value) verwaltet wird")]
        [Browsable(false)]
        public virtual Type BaseType
        {
            get
            {
                // Matches the boxed bool returned by Value.
                return typeof(bool);
            }
        }

        /// <summary>
        /// Gibt die Hintergrundfarbe an, die das Steuerelement hat, wenn die Value-Eigenschaft einen ungültigen Wert hat
        /// </summary>
        [DefaultValue(typeof(Color), "Red")]
        [Category("Appearance")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Color InvalidBackColor
        {
            get
            {
                return invalidBackColor;
            }
            set
            {
                // Does not repaint; a control already marked invalid keeps the old colour until
                // SetValidationState(false) is called again.
                invalidBackColor = value;
            }
        }
        #endregion

        #region IAOValidationControl-Eigenschaften
        /// <summary>
        /// Setzt die Hintergrundfarbe-Eigenschaft des Steuerelements auf die gültige oder ungültige Hintergrundfarbe,
        /// die über die Property InvalidBackColor gesetzt ist
        /// </summary>
        public void SetValidationState(bool valid)
        {
            // Example: BackColor Transparent, invalid call saves Transparent and shows
            // InvalidBackColor; a second invalid call keeps the saved Transparent; a valid call
            // restores Transparent and empties the saved colour.
            this.invalidValidation = !valid;
            if (valid)
            {
                if (this.errorProvider != null)
                {
                    // When the state is valid, the error mark is cleared. InvalidBackColor is
                    // applied only in the invalid branch.
                    this.errorProvider.SetError(this, null);
                }
                // Restores only if an invalid call saved a colour, so a valid call on a valid
                // control leaves BackColor alone.
                if (!this.validBackColor.IsEmpty)
                {
                    base.BackColor = this.validBackColor;
                    this.validBackColor = Color.Empty;
                }
            }
            else
            {
                // Saves only on the first invalid call; otherwise the invalid colour itself would
                // be saved as the valid one.
                if (this.validBackColor.IsEmpty)
                {
                    this.validBackColor = base.BackColor;
                }
                base.BackColor = invalidBackColor;
            }
            Invalidate();
        }
        #endregion

        #region IValidationControl-Eigenschaften
        /// <summary>
        /// Verweist auf den ErrorProvider, der ggf. bei der Ausführung der Validate-Methode das passende
        /// Statussymbol überlagern soll, wenn das Steuerelement nicht gültig ist
        /// </summary>
        [DefaultValue(null)]
        [Browsable(false)]
        public AlneTia.Data.ErrorProvider ErrorProvider
        {
            get
            {
                return errorProvider;
            }
            set
            {
                // Used by ValidateInput and SetValidationState; null skips all error marks.
                errorProvider = value;
            }
        }
        #endregion

        #region IValueControl-Eigenschaften
        /// <summary>
        /// Gibt den Typ der Eigenschaft Value an
        /// </summary>
        [DefaultValue(typeof(ValueTypeEnum), "Boolean")]
        [Browsable(false)]
        public ValueTypeEnum ValueType
        {
            get
            {
                // The value type is fixed to Boolean.
                return ValueTypeEnum.Boolean;
            }
            set
            {
                // Any other type throws with a localised message naming the requested and the
                // supported type.
                if (value != ValueTypeEnum.Boolean)
                {
                    throw new NotSupportedException(
                        Globals.ResourceHandler.GetString("exception_dataTypeNotSupported", 
                        Enum.GetName(typeof(ValueTypeEnum), value), "ValueType", this.GetType().Name,
                        "Boolean"));
                }
            }
        }
        #endregion
        #endregion

        #region Implementierung von IAODataControl
        /// <summary>
        /// Gibt das DataObject zurück, an das das Internal Data Binding dieses Steuerelements gebunden wurde 
        /// oder setzt das Data Object für das Internal Data Binding dieses Steuerelements
        /// </summary>
        DataBindingBase IDataControl.DataObject
        {
            // Auto property kept only for the IDataControl interface.
            get;
            set;
        }
        #endregion

        #region Eigenschaften aus IListControl
        /// <summary>
        /// Gibt an, ob Einträge, über denen die Maus liegt, und die breiter sind als der Clientbereich des Steuerelements, 
        /// als Tooltip angezeigt werden
        /// </summary>
        [Description("Gibt an, ob Einträge, über denen die Maus liegt, und die breiter sind als der Clientbereich des Steuerelements, " +
    "als Tooltip angezeigt werden")]
        [DefaultValue(true)]
        public bool ShowWideTextsInToolTip
        {
            get
            {
                return showWideTextsInToolTip;
            }
            set
            {
                showWideTextsInToolTip = value;
                // Turning it off clears this control's entry in the shared tooltip, which also
                // removes text set through ToolTip; the toolTip field keeps its value.
                if (!value)
                {
                    Globals.toolTip.SetToolTip(this, null);
                }
            }
        }

        /// <summary>
        /// Gibt an, ob das Steuerelement seine Farben entsprechend den Farben für ein selektiertes Steuerelement verändert, 
        /// wenn der Anwender die Maus darüber bewegt
        /// </summary>
        [DefaultValue(true)]
        [Description("Gibt an, ob das Steuerelement seine Farben entsprechend den Farben für ein selektiertes Steuerelement verändert, " +
    "wenn der Anwender die Maus darüber bewegt")]
        [Category("Appearance")]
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
                // Read by OnPaint, which shows the focused box while the mouse is over the control
                // if this is true.
                showHoverEffect = value;
            }
        }
        #endregion

        #endregion
        #region Ereignisse

        #region spezielle Ereignisse
        /// <summary>
        /// Tritt auf, wenn der der Eingabeschalter seinen Wert geändert hat
        /// </summary>
        public event EventHandler CheckedChanged;
        #endregion
        #endregion

        #region Konstruktor
        /// <summary>
        /// Initialisiert eine Instanz des Steuerelements
        /// </summary>
        public AOSwitch()
        {
            // UserPaint, AllPaintingInWmPaint and DoubleBuffer make OnPaint draw everything in one
            // buffered pass, which keeps the animation steps free of flicker.
            SetStyle(ControlStyles.UserPaint |
                     ControlStyles.AllPaintingInWmPaint |
                     ControlStyles.DoubleBuffer, true);
            // Selectable lets the switch take focus for Space and Return;
            // SupportsTransparentBackColor is required before the Transparent BackColor below can
            // be set.
            SetStyle(ControlStyles.ResizeRedraw |
                     ControlStyles.Selectable |
                     ControlStyles.SupportsTransparentBackColor, true);

            // Height fits the box bitmap; the extra 100 pixels of width leave room for the two
            // texts.
            this.Height = boxBitmap.Height;
            this.Width = boxBitmap.Width + 100;

            BackColor = Color.Transparent;
            Font = Globals.DefaultFont;
            ForeColor = Globals.DefaultForeColor;
            // Written to base.Text so the Text override does not clear the default "On" and "Off"
            // texts.
            base.Text = null;

            // Computes the initial rectangles and knob positions for the starting size and texts.
            CalculatePositions();
        }
        #endregion
        #region Methoden

        #region Methoden aus IValidationControl
        /// <summary>
        /// Prüft die Eingabe.
        /// 
        /// Wenn das Ereignis ValidatingInput einen Fehler meldet, wird dessen Nachricht dem übergebenen 
        /// ErrorInfos-Objekt hinzugefügt und am ErrorProvider gesetzt.
        /// </summary>
        /// <param name="errorInfos">Ein ErrorInfos-Objekt, in dem gefundene Fehler gespeichert werden können. 
        /// Wenn null, wird keine Fehlersammlung durchgeführt.</param>
        /// <returns>Das Ergebnis der Prüfung.</returns>
        public virtual ValidationResult ValidateInput(ErrorInfos errorInfos)
        {
            // Without subscribers the input is always valid, since a bool has no rule of its own
            // to break.
            if (ValidatingInput != null)
            {
                ValidatingInputEventArgs e = new ValidatingInputEventArgs();
                ValidatingInput(this, e);
                // Handlers report a failure by setting IsValid false and giving InvalidMessage.
                if (!e.IsValid)
                {
                    if (errorInfos != null)
                    {
                        // Each failing call adds one entry to the collection, if one was given.
                        errorInfos.Add(new ErrorInfo(e.InvalidMessage, this));
                    }
                    if (this.errorProvider != null)
                    {
                        this.errorProvider.SetError(this, e.InvalidMessage);
                    }
                    // Returns before the clearing below, so the error mark stays set.
                    return ValidationResult.CustomValidationError;
                }
            }
            if (this.errorProvider != null)
            {
                // A passing check removes any earlier error mark from this control.
                this.errorProvider.SetError(this, null);
            }
            return ValidationResult.Valid;
        }
        #endregion

        #region private Methoden
        /// <summary>
        /// Statische Methode zum Laden von Ressourcen.
        /// </summary>
        static AOSwitch()
        {
            // Runs once before the first instance is created and loads all seven images from the
            // Images_AOSwitch resources of this assembly.
            ResourceManager resourceManager = new ResourceManager("AlneTia.Controls.Resources.Images_AOSwitch", typeof(AOSwitch).Assembly);
            boxBitmap = (Bitmap)resourceManager.GetObject("box.png");
            disabledBoxBitmap = (Bitmap)resourceManager.GetObject("box-disabled.png");
            focusedBoxBitmap = (Bitmap)resourceManager.GetObject("box-focused.png");
            switchLeftBitmap = (Bitmap)resourceManager.GetObject("switch-left.png");
            switchRightBitmap = (Bitmap)resourceManager.GetObject("switch-right.png");
            switchInMotionBitmap = (Bitmap)resourceManager.GetObject("switch-in-motion.png");
            switchDisabledBitmap = (Bitmap)resourceManager.GetObject("switch-disabled.png");
        }

        /// <summary>
        /// Berechnet die X-Positionen der Grafiken
        /// </summary>
        private void CalculatePositions()
        {
            // Blocks until any animation has finished so the ends are not moved while the thread
            // is still stepping between the old ones.
            switchAnimationWaitHandle.WaitOne();
            // Centres the box: client 160x24 with a 60x20 box gives the rectangle (50, 2, 60, 20).
            boxRectangle = new RectangleF((ClientRectangle.Width - boxBitmap.Width) / 2f,
                (ClientRectangle.Height - boxBitmap.Height) / 2f,
                boxBitmap.Width, boxBitmap.Height);

            // With that box and a 20-pixel knob, off is 51 and on is 110 - 20 - 1 = 89.
            switchOffXPosition = boxRectangle.Left + 1;
            switchOnXPosition = boxRectangle.Right - switchRightBitmap.Width - 1;

            // Snaps the knob to the end that matches the state; every state other than On,
            // including both moving states, maps to the off end.
            currentSwitchPosition = (state == SwitchState.On ? switchOnXPosition : switchOffXPosition);

            // A Graphics for this control is needed to measure the texts in its current font.
            using (Graphics g = CreateGraphics())
            {
                // Initialisiere OffTextRectangle und OnTextRectangle
                if (offText != null)
                {
                    // Width 0 lets MeasureString measure the text without wrapping.
                    SizeF offTextSize = g.MeasureString(offText, Font, 0, stringFormat);
                    // Right edge sits textOffset left of the box and the text is centred
                    // vertically: box left 50, text width 22, offset 2 gives x = 26.
                    offTextRectangle = new RectangleF(boxRectangle.Left - offTextSize.Width - textOffset, (ClientRectangle.Height - offTextSize.Height) / 2f, offTextSize.Width, offTextSize.Height);
                }
                else
                {
                    offTextRectangle = RectangleF.Empty;
                }

                if (onText != null)
                {
                    SizeF onTextSize = g.MeasureString(onText, Font, 0, stringFormat);
                    // Starts textOffset right of the box, e.g. 110 + 2 = 112, centred vertically
                    // like the off text.
                    onTextRectangle = new RectangleF(boxRectangle.Right + textOffset, (ClientRectangle.Height - onTextSize.Height) / 2f, onTextSize.Width, onTextSize.Height);
                }
                else
                {
                    onTextRectangle = RectangleF.Empty;
                }
            }
        }

        /// <summary>
        /// Ändert den Zustand des Schalters; wichtig für die Animation
        /// </summary>
        private void ChangeStatus()
        {
            // Toggles On to off and Off to on; the two moving states are ignored, so clicks during
            // an animation change nothing.
            switch (state)
            {
                case SwitchState.On:
                    ChangeStatus(false);
                    break;
                case SwitchState.SwitchingToOff:
                    break;
                case SwitchState.Off:
                    ChangeStatus(true);
                    break;
                case SwitchState.SwitchingToOn:
                    break;
            }
        }

        /// <summary>
        /// Ändert den Zustand des Schalters; wichtig für die Animation
        /// </summary>
        private void ChangeStatus(bool switchOn)
        {
            // Waits for any running animation before reading state, then starts a switch only if
            // the target differs from both the current and the moving state.
            switchAnimationWaitHandle.WaitOne();
            if (switchOn)
            {
                if (state != SwitchState.SwitchingToOn && state != SwitchState.On)
                {
                    // The transitional state must be set before StartSwitchThread, which reads it
                    // to decide the direction.
                    state = SwitchState.SwitchingToOn;
                    StartSwitchThread();
                }
            }
            else
            {
                if (state != SwitchState.SwitchingToOff && state != SwitchState.Off)
                {
                    state = SwitchState.SwitchingToOff;
                    StartSwitchThread();
                }
            }
        }

        /// <summary>
        /// Startet den Thread, der für den Animationsablauf verantwortlich ist
        /// </summary>
        private void StartSwitchThread()
        {
            // Without animation, and always in the designer, the switch completes synchronously on
            // the calling thread.
            if (!useSwitchAnimation || this.DesignMode)
            {
                // Resolves the transitional state set by ChangeStatus to its final value and
                // places the knob at the matching end.
                if (state == SwitchState.Off || state == SwitchState.SwitchingToOff)
                {
                    state = SwitchState.Off;
                    currentSwitchPosition = switchOffXPosition;
                }
                else
                {
                    state = SwitchState.On;
                    currentSwitchPosition = switchOnXPosition;
                }
                Invalidate();
                // Raised at once on the calling thread, after the state is final.
                OnCheckedChanged();
            }
            else
            {
                if (switchThread != null)
                {
                    // Any earlier animation thread is aborted before a new one replaces it.
                    switchThread.Abort();
                }

                switchThread = new Thread(delegate(object switchToOn)
                {
                    // Makes WaitOne in CalculatePositions, ChangeStatus and SetChecked block while
                    // the knob is moving.
                    switchAnimationWaitHandle.Reset();
                    if (Convert.ToBoolean(switchToOn))
                    {
                        // Example with off 51, on 89 and step 5: f runs 51, 56, ... 86, eight
                        // repaints with a pause each, then 91 passes the end and the loop stops.
                        for (float f = switchOffXPosition; f <= switchOnXPosition; f += switchAnimationIncrement)
                        {
                            currentSwitchPosition = f;
                            Invalidate();
                            Thread.Sleep(switchAnimationPause);
                        }
                        // Writes the exact end, 89 in the example, since the loop usually stops
                        // short of it; state becomes On only now.
                        lock(this)
                        {
                            currentSwitchPosition = switchOnXPosition;
                            state = SwitchState.On;
                            Invalidate();
                        }
                    }
                    else
                    {
                        // Reverse run: 89, 84, ... 54, then 49 falls below 51 and the loop ends.
                        for (float f = switchOnXPosition; f >= switchOffXPosition; f -= switchAnimationIncrement)
                        {
                            currentSwitchPosition = f;
                            Invalidate();
                            Thread.Sleep(switchAnimationPause);
                        }
                        lock (this)
                        {
                            // Snaps to the exact off end, 51 in the example, and only now reports
                            // Off.
                            currentSwitchPosition = switchOffXPosition;
                            state = SwitchState.Off;
                            Invalidate();
                        }
                    }
                    // Signalled before the event is raised: Invoke blocks this thread until the
                    // handler returns, and a handler that sets Checked would otherwise wait
                    // forever in WaitOne.
                    switchAnimationWaitHandle.Set();
                    try
                    {
                        // Invoke needs a window handle, so the event is skipped if none exists or
                        // the control is disposed.
                        if (IsHandleCreated && !IsDisposed)
                        {
                            // Marshals OnCheckedChanged onto the UI thread that owns the control.
                            Invoke(new NoArgumentHandler(delegate()
                            {
                                OnCheckedChanged();
                            }));
                        }
                    }
                    catch (ObjectDisposedException)
                    {
                    }
                    catch (InvalidOperationException)
                    {
                    }
                });
                // A background thread does not keep the process running when the application
                // exits.
                switchThread.IsBackground = true;
                // The argument is true for Off or SwitchingToOn; coming from ChangeStatus the
                // state is SwitchingToOn or SwitchingToOff, so true means a move to on.
                switchThread.Start(state == SwitchState.Off | state == SwitchState.SwitchingToOn);
            }
        }

        /// <summary>
        /// Picks the box and knob images from Enabled, focus, hover and state, then draws the box,
        /// the knob at currentSwitchPosition and both texts.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics g = e.Graphics;
            GraphicUtils.SetGraphicsQuality(g, true);
            // The local boxBitmap hides the static field, which is reached below as
            // AOSwitch.boxBitmap.
            Bitmap boxBitmap = null, switchBitmap = null;

            if (Enabled)
            {
                // The focused box marks keyboard focus and, with ShowHoverEffect, a mouse hovering
                // over the control.
                if (Focused || (mouseOver && this.showHoverEffect))
                {
                    boxBitmap = focusedBoxBitmap;
                }
                else
                {
                    boxBitmap = AOSwitch.boxBitmap;
                }
                // Both moving states use the in-motion knob so the image changes only once the end
                // is reached.
                switch (state)
                {
                    case SwitchState.Off:
                        switchBitmap = switchLeftBitmap;
                        break;
                    case SwitchState.SwitchingToOff:
                    case SwitchState.SwitchingToOn:
                        switchBitmap = switchInMotionBitmap;
                        break;
                    case SwitchState.On:
                        switchBitmap = switchRightBitmap;
                        break;
                }
            }
            else
            {
                // A disabled switch uses the disabled images for both states; the knob position
                // still shows the value.
                boxBitmap = disabledBoxBitmap;
                switchBitmap = switchDisabledBitmap;
            }

            g.DrawImage(boxBitmap, boxRectangle);
            // Centres the knob with integer division plus one pixel: height 25 and knob 18 give 7
            // / 2 = 3, then 4.
            float switchYPosition = ((ClientRectangle.Height - switchBitmap.Height) / 2) + 1;
            g.DrawImage(switchBitmap, currentSwitchPosition, switchYPosition, switchBitmap.Width, switchBitmap.Height);

            Color brushForeColor;

            if (offText != null)
            {
                if (Enabled)
                {
                    // Checked is false while moving either way, so during an animation the off
                    // text shows OffForeColor.
                    if (!Checked && offForeColor != Color.Empty)
                    {
                        brushForeColor = offForeColor;
                    }
                    else
                    {
                        brushForeColor = ForeColor;
                    }
                }
                else
                {
                    // Disabled texts use the fixed disabled colour, ignoring all other colours.
                    brushForeColor = Constants.DISABLED_CONTROL_TEXTCOLOR;
                }
                using (Brush brush = new SolidBrush(brushForeColor))
                {
                    // Drawn at the measured top-left corner of its rectangle.
                    g.DrawString(offText, Font, brush, offTextRectangle.Left, offTextRectangle.Top);
                }
            }

            if (onText != null)
            {
                if (Enabled)
                {
                    // The on text uses OnForeColor only after the on animation has finished.
                    if (Checked && onForeColor != Color.Empty)
                    {
                        brushForeColor = onForeColor;
                    }
                    else
                    {
                        brushForeColor = ForeColor;
                    }
                }
                else
                {
                    brushForeColor = Constants.DISABLED_CONTROL_TEXTCOLOR;
                }
                using (Brush brush = new SolidBrush(brushForeColor))
                {
                    g.DrawString(onText, Font, brush, onTextRectangle.Left, onTextRectangle.Top);
                }
            }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            // Repaints to switch between the focused and normal box.
            this.Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            // Repaints so the normal box replaces the focused one.
            this.Invalidate();
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            switch (e.KeyChar)
            {
                // Space toggles unless read-only.
                case (char)Keys.Space:
                    if (!readOnly)
                    {
                        ChangeStatus();
                    }
                    break;
                case (char)Keys.Return:
                    // Return moves focus like Tab, even when read-only, and is marked handled;
                    // otherwise it toggles like Space.
                    if (this.handleReturnAsTab)
                    {
                        Utils.SimulateTab(this);
                        e.Handled = true;
                    }
                    else
                    {
                        if (!readOnly)
                        {
                            ChangeStatus();
                        }
                    }
                    break;
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Only the left button switches; other buttons go straight to the base handler.
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                // A left click first removes the invalid colour and any error mark, even on a
                // read-only switch.
                if (this.invalidValidation)
                {
                    SetValidationState(true);
                }
                if (this.CanFocus)
                {
                    Focus();
                }
                if (!readOnly)
                {
                    PointF location = new PointF(e.X, e.Y);
                    // The box toggles, the off text forces off and the on text forces on; clicks
                    // elsewhere only focus the control.
                    if (this.boxRectangle.Contains(location))
                    {
                        ChangeStatus();
                    }
                    else if (this.offTextRectangle.Contains(location))
                    {
                        ChangeStatus(false);
                    }
                    else if (this.onTextRectangle.Contains(location))
                    {
                        ChangeStatus(true);
                    }
                }
            }
            // Called after the switch has started, so MouseDown subscribers already see the
            // transitional or final state.
            base.OnMouseDown(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            // Hover is registered only while enabled, so a disabled switch shows no hover box.
            if (Enabled)
            {
                if (!mouseOver)
                {
                    mouseOver = true;
                    Invalidate();
                }
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // Cleared regardless of Enabled, so a switch disabled while hovered loses its hover
            // state on leaving.
            if (mouseOver)
            {
                mouseOver = false;
                Invalidate();
            }
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            // Recalculates rectangles and knob ends after size or layout changes, since the box is
            // centred in the client area.
            CalculatePositions();
            Invalidate();
        }

        #endregion

        #region Ereignisauslösende Methoden
        /// <summary>
        /// Benachrichtigt die anhängenden Programmteile darüber, dass sich der Wert des Steuerelements geändert hat
        /// </summary>
        protected void OnCheckedChanged()
        {
            // Raised on whichever thread calls it; the animation path reaches it through Invoke on
            // the UI thread.
            if (CheckedChanged != null)
            {
                CheckedChanged(this, new EventArgs());
            }
        }
        #endregion

        /// <summary>
        /// Setzt den Wert der Checked-Eigenschaft und löst ggf. das CheckedChanged-Ereignis aus
        /// </summary>
        /// <param name="value">Der neue Zustand des Schalters</param>
        /// <param name="fireChangedEvent">Gibt an, ob das CheckedChanged-Ereignis ausgelöst wird</param>
        public void SetChecked(bool value, bool fireChangedEvent)
        {
            if (value)
            {
                // Waits for any running animation, then jumps to the target without animating.
                switchAnimationWaitHandle.WaitOne();
                // Acts only when the state differs, so repeated sets raise no event; e.g. Value
                // "true" while Off moves the knob to the on end and raises CheckedChanged once.
                if (state != SwitchState.On)
                {
                    state = SwitchState.On;
                    currentSwitchPosition = switchOnXPosition;
                    if (fireChangedEvent)
                    {
                        // The event is raised before the repaint is requested, with Checked
                        // already reporting the new value.
                        OnCheckedChanged();
                    }
                    Invalidate();
                }
            }
            else
            {
                switchAnimationWaitHandle.WaitOne();
                // Same for off: the knob jumps to the off end and the event fires only on a change
                // and if requested.
                if (state != SwitchState.Off)
                {
                    state = SwitchState.Off;
                    currentSwitchPosition = switchOffXPosition;
                    if (fireChangedEvent)
                    {
                        OnCheckedChanged();
                    }
                    Invalidate();
                }
            }
        }

        #endregion
    }
}
