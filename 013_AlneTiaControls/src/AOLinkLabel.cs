/*
 * Shows a bound string value as a link label, and keeps the raw value apart from what is drawn.
 * The raw string lives in a private field that Text and Value read and write. Whenever the value,
 * prefix or suffix is set, the displayed base text is rebuilt as prefix, value and suffix. Binding
 * code reads the value through Value, which turns an empty string into null, and checks it through
 * ValidateInput, which asks subscribers of ValidatingInput and reports failures to an error list.
 * SetValidationState separately swaps the back colour and clears the error provider. Range,
 * length, pattern, caption and non-string type settings throw NotSupportedException for anything
 * but their fixed value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using System.ComponentModel;
using System.ComponentModel.Design;

using AlneTia.Common;
using AlneTia.Common.NullableTypes;

using AlneTia.Data;
using AlneTia.Utils;


namespace AlneTia.Controls
{
    #region public class AOLinkLabel

    /// <summary>
    /// Link label bound by the AlneTia binding. It holds a plain string value that is decorated
    /// with an optional prefix and suffix for display, and it can be marked invalid through its
    /// back colour and an error provider.
    /// </summary>
    public class AOLinkLabel : LinkLabel, IDataControl, IAOControl
    {
        #region members
        /// <summary>
        /// Raw value without prefix or suffix. It starts empty, so Value reads null on a new
        /// control, and it becomes null when Text or Value is set to null.
        /// </summary>
        private string text = "";

        /// <summary>
        /// Colour restored by SetValidationState(true). Only an invalid call writes it, so before
        /// the first such call it holds the default Color.Empty.
        /// </summary>
        private Color originalBackColor;

        /// <summary>
        /// Both wrap the raw text in the displayed base text. A null prefix or suffix adds nothing,
        /// because string concatenation treats null as empty.
        /// </summary>
        private string suffix;
        private string prefix;

        /// <summary>
        /// Backing for explicit IDataControl members. This class never reads it, and it is
        /// reachable only through an IDataControl reference.
        /// </summary>
        private DynamicDataDescription dynamicDataDescription;

        private bool isDynamic = false;

        /// <summary>
        /// Flags stored for the binding through the properties below. Nothing in this class acts on
        /// them.
        /// </summary>
        private bool inputRequired = false;
        private bool inputConditionallyRequired = false;
        private bool autoValidate = false;
        private bool autoCheckValidity = false;
        private bool validateContentInValue = true;

        /// <summary>
        /// Colour applied by SetValidationState(false). The invalid branch also compares against it
        /// so that an already-invalid colour is not saved as the original.
        /// </summary>
        private System.Drawing.Color invalidBackColor = Globals.DefaultInvalidBackColor;
          
        /// <summary>
        /// Optional. When it is null, ValidateInput and SetValidationState skip clearing the error.
        /// </summary>
        private AlneTia.Data.ErrorProvider errorProvider = null;

        /// <summary>
        /// Names that the binding uses to match this control to a property of a data object. They
        /// are stored as given, with no checks.
        /// </summary>
        private string dataObjectClassName;
        private string dataObjectPropertyName;

        #endregion

        #region Konstruktoren

        /// <summary>
        /// Starts with no prefix or suffix, a transparent back colour, dark blue links, and the
        /// fore colour and font taken from Globals.
        /// </summary>
        public AOLinkLabel()
            : base()
        {

            prefix = null;
            suffix = null;
            this.BackColor = Color.Transparent;
            this.ForeColor = Globals.DefaultForeColor;
            this.LinkColor = Color.DarkBlue;
            this.Font = Globals.DefaultFont;
        }

        #endregion

        #region AlneTia-Databinding

        #region IAOControl-Member

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Category("AlneTia-Datenbindung"),
        Description("Verwaltet den Wert des Steuerelements")]
        public object Value
        {
            // An empty raw text is reported as null, so a cleared label and a null value look the
            // same to the binding. A raw text that is already null is returned as it is.
            get
            {

                if (this.text == "")
                    return null;
                else
                    return this.text;
            }
            set
            {
                // Non-null values are stored through ToString, so an int 42 becomes "42" and reads
                // back as that string, not the number. Null goes through Text, so only the prefix
                // and suffix stay visible.
                if (value != null)
                    this.Text = value.ToString();
                else
                    this.Text = (string)null;
            }
        }

        DynamicDataDescription IDataControl.DynamicDataDescription
        {
            get
            {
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

        [Browsable(false), Category("AlneTia-Datenbindung"), DefaultValue(false)]
        public bool InputRequired
        {
            get
            {
                return this.inputRequired;
            }
            set
            {
                this.inputRequired = value;
            }
        }

        bool IDataControl.InputConditionallyRequired
        {
            get
            {
                return inputConditionallyRequired;
            }
            set
            {
                inputConditionallyRequired = value;
            }
        }

        [Browsable(false), Category("AlneTia-Datenbindung"), DefaultValue(true),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool Nullable
        {
            // Always true, since the value is a string. The setter throws for any value, true
            // included.
            get
            {
                return true;
            }
            set
            {
                throw new NotSupportedException(this.GetType().Name + " unterstützt Nullable nicht, da ein String verwaltet wird");
            }
        }

        /// <summary>
        /// Minimum, Maximum, MaximumLength, InputValidationRegularExpression and CaptionLabel share
        /// one pattern. The getter returns null and the setter accepts only null, so code that
        /// assigns null passes while any real value throws.
        /// </summary>
        [Browsable(false),
        DefaultValue((string)null),
        Description("Gibt einen Minimalwert für das Steuerelement an")]
        public object Minimum
        {
            get
            {
                return null;
            }
            set
            {
                // The message comes from the resource handler, formatted with the property name
                // and the runtime type name, so a subclass reports its own name.
                if (value != null)
                    throw new NotSupportedException(Globals.ResourceHandler.GetString("exception_NotSupportedProperty", new object[] { "Minimum", this.GetType().Name }));
            }
        }

        [Browsable(false),
        DefaultValue((string)null),
        Description("Gibt einen Maximalwert für das Steuerelement an")]
        public object Maximum
        {
            get
            {
                return null;
            }
            set
            {
                if (value != null)
                    throw new NotSupportedException(Globals.ResourceHandler.GetString("exception_NotSupportedProperty", new object[] { "Maximum", this.GetType().Name }));
            }
        }

        /// <summary>
        /// Virtual, unlike the other refused settings, so a subclass can override the refusal.
        /// </summary>
        [Browsable(false),
        DefaultValue((string)null),
        Description("Gibt eine Maximal-Länge für das Steuerelement an")]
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
                    throw new NotSupportedException(Globals.ResourceHandler.GetString("exception_NotSupportedProperty", new object[] { "MaximumLength", this.GetType().Name }));
                }
            }
        }

        [Browsable(false)]
        public string InputValidationRegularExpression
        {
            get
            {
                return null;
            }
            set
            {
                if (value != null)
                    throw new NotSupportedException(Globals.ResourceHandler.GetString("exception_NotSupportedProperty", new object[] { "InputValidationRegularExpression", this.GetType().Name }));
            }
        }

        [Browsable(false), Category("AlneTia-Datenbindung"), DefaultValue(false)]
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

        [Category("AlneTia-Datenbindung"),
        DefaultValue(false)]
        public bool AutoCheckValidity
        {
            get
            {
                return this.autoCheckValidity;
            }
            set
            {
                this.autoCheckValidity = value;
            }
        }

        /// <summary>
        /// With no subscribers the input counts as valid. Otherwise one fresh args object is passed
        /// to every handler in turn, and the state the handlers leave in it decides the result.
        /// </summary>
        public virtual ValidationResult ValidateInput(ErrorInfos errorInfos)
        {
            if (ValidatingInput != null)
            {
                ValidatingInputEventArgs eva = new ValidatingInputEventArgs();
                ValidatingInput(this, eva);

                // On failure the message is added with this control as its source when a list was
                // given, and the method returns early. The error provider is then neither set nor
                // cleared, and the back colour is untouched, because marking the control is left
                // to SetValidationState.
                if (!eva.IsValid)
                {
                    if (errorInfos != null)
                    {
                        errorInfos.Add(new ErrorInfo(eva.InvalidMessage, this));
                    }
                    return ValidationResult.Invalid;
                }
            }

            // Only a passing check clears an earlier provider error for this control.
            if (errorProvider != null)
            {
                errorProvider.SetError(this, null);
            }
            return ValidationResult.Valid;
        }

        [Category("AlneTia-Datenbindung"),
        Description("Wird von ValidateInput (u.a. über die AlneTia-Datenbindung) aufgerufen um spezielle Validierungen der Daten des Steuerelements im Programm zu ermöglichen")]
        public event ValidatingInputEventHandler ValidatingInput;


        bool IDataControl.ValidateContentInValue
        {
            get
            {
                return validateContentInValue;
            }
            set
            {
                validateContentInValue = value;
            }
        }

        [Browsable(false),
        Category("AlneTia-Datenbindung"),
        DefaultValue((string)null)]
        public Control CaptionLabel
        {
            get
            {
                return null;
            }
            set
            {
                if (value != null)
                    throw new NotSupportedException(Globals.ResourceHandler.GetString("exception_NotSupportedProperty", new object[] { "CaptionLabel", this.GetType().Name }));
            }
        }

        [Category("AlneTia-Datenbindung"), Description("Verwaltet den Namen der Klasse des Objekts, das über die spezielle AlneTia-Datenbindung an dieses Steuerelement gebunden werden kann")]
        public string DataObjectClassName
        {
            get
            {
                return this.dataObjectClassName;
            }
            set
            {
                dataObjectClassName = value;
            }
        }


        [Category("AlneTia-Datenbindung"), Description("Verwaltet den Namen der Eigenschaft des Objekts, das über die spezielle AlneTia-Datenbindung an dieses Steuerelement gebunden werden kann")]
        public string DataObjectPropertyName
        {
            get
            {
                return this.dataObjectPropertyName;
            }
            set
            {
                this.dataObjectPropertyName = value;
            }
        }

        [Browsable(false), Description("Gibt den Typ zurück, der vom Steuerelement (u. a. über IAOControl.Value) verwaltet wird")]
        public virtual Type BaseType
        {
            // Fixed to string, matching ValueType and the ToString conversion in the Value setter.
            get { return typeof(string); }
        }
        #endregion

        #region IValidationControl

        [Browsable(false), DefaultValue(typeof(Color), "Red"), Category("Appearance"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Color InvalidBackColor
        {
            get
            {
                return invalidBackColor;
            }
            set
            {
                invalidBackColor = value;
            }
        }

        public void SetValidationState(bool valid)
        {
            if (valid)
            {
                // Restores the colour saved by the last invalid call. Only this branch touches the
                // error provider; the invalid branch changes the colour alone.
                this.BackColor = originalBackColor;

                if (this.errorProvider != null)
                {
                    this.errorProvider.SetError(this, null);
                }
            }
            else
            {
                // The current colour is saved just before the invalid colour is applied, and the
                // valid branch restores it. A colour already equal to the invalid colour is not
                // saved, so repeated invalid calls keep the first colour.
                if (this.BackColor != this.invalidBackColor)
                    originalBackColor = this.BackColor;
                this.BackColor = this.invalidBackColor;
            }
        }




        public AlneTia.Data.ErrorProvider ErrorProvider
        {
            get
            {
                return this.errorProvider;
            }
            set
            {
                errorProvider = value;
            }
        }

        [Browsable(false)]
        [DefaultValue(typeof(ValueTypeEnum), "String")]
        public ValueTypeEnum ValueType
        {
            get { return ValueTypeEnum.String; }
            set
            {
                // Only String is accepted. Any other value throws, naming the rejected value, the
                // property, the type and the one supported value.
                if (value != ValueTypeEnum.String)
                {
                    throw new NotSupportedException(Globals.ResourceHandler.GetString("exception_dataTypeNotSupported", new object[] { Enum.GetName(typeof(ValueTypeEnum), value), "ValueType", this.GetType().Name, "String" }));
                }
            }
        }
        #endregion

        #region IDataControl
        /// <summary>
        /// Auto-property reachable only through IDataControl. The binding can store its data object
        /// here, and this class never reads it.
        /// </summary>
        DataBindingBase IDataControl.DataObject
        {
            get;

            set;
        }
        #endregion
        #endregion

        #region properties

        [Category("Appearance"),
        Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        DefaultValue(typeof(Font), "Tahoma, 8pt"),
        Description("Verwaltet die Schriftart des Textes")]
        public override System.Drawing.Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                // The != compares references, because Font defines no equality operator. A
                // distinct Font with equal settings is therefore still assigned.
                if (this.Font != value)
                {
                    base.Font = value;
                }
            }
        }

        /// <summary>
        /// Pass-through overrides that only change designer attributes: the property is hidden from
        /// the property grid and never serialized.
        /// </summary>
        [Category("Appearance"),
        Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        DefaultValue(typeof(Color), "3D3D42"),
        Description("Gibt die Farbe der Textausgaben an")]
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

        [Category("Appearance"),
        Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        DefaultValue(typeof(System.Drawing.Color), "Transparent"),
        Description("Gibt die Hintergrundfarbe an")]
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
        /// Hidden from the designer and from IntelliSense, but it still works as in the base.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
        /// Declared with new rather than override, so it hides the base property only when the
        /// control is used through an AOLinkLabel reference. Through a Control reference the base
        /// Padding is used directly, with the same effect, since this property only forwards.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

        [Description("Gibt den Text des Labels an")]
        public override string Text
        {
            // Returns the raw value, not the displayed text. The decorated string is held only in
            // the base text.
            get
            {
                return this.text;
            }
            set
            {
                // The raw value is stored first and the base text is then rebuilt from it. With
                // prefix "(", suffix ")" and value "12", the link shows "(12)" while Text still
                // returns "12".
                this.text = value;

                base.Text = this.prefix + this.text + this.suffix;
                // Repaints after the display text changes. The Prefix and Suffix setters rebuild
                // the text without this call.
                this.Invalidate();
            }
        }

        [Description("Gibt einen String an, der automatisch (bei jeder Textänderung) hinter den Text des Label geschrieben wird. Wird hauptsächlich von der AlneTia-Datenbindung verwendet")]
        public string Suffix
        {
            get
            {
                return this.suffix;
            }
            set
            {
                // Rebuilds the display at once from the current raw text, so setting the suffix or
                // prefix before or after the value gives the same displayed string.
                this.suffix = value;

                base.Text = this.prefix + this.text + this.suffix;
            }
        }

        [Description("Gibt einen String an, der automatisch (bei jeder Textänderung) vor den Text des Label geschrieben wird. Wird hauptsächlich von der AlneTia-Datenbindung verwendet.")]
        public string Prefix
        {
            get
            {
                return this.prefix;
            }
            set
            {
                this.prefix = value;

                base.Text = this.prefix + this.text + this.suffix;
            }
        }
        #endregion
    }
    #endregion
}
