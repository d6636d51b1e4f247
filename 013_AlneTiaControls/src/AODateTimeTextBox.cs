/*
 * A date-and-time text box whose button opens a date/time popup, with minute and second step sizes
 * and an optional seconds display. It follows the same flow as the date-only box. Each click
 * disposes the previous popup, builds a new one bounded by special-date Minimum and Maximum, and
 * seeds it from Value. A picked value is written back as text. A private nullable DateTime tracks
 * the last parseable text, and Refresh uses it to redraw that text in the current culture.
 * ShowSeconds picks the text format in the selection handler, the Value setter and the culture
 * refresh alike: the general date/time string with seconds, or short date plus short time.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using AlneTia.Data;
using AlneTia.Forms;
using AlneTia.Utils.Strings;
using System.Windows.Forms;
using AlneTia.Common.NullableTypes;

namespace AlneTia.Controls
{
    public class AODateTimeTextBox : AOButtonTextBox, ICultureChange
    {
        public event EventHandler DateSelected;


        /// <summary>
        /// Chooses between full date-and-time text with seconds and short date plus short time. The
        /// popup also receives it when it is built.
        /// </summary>
        private bool showSeconds;
        /// <summary>
        /// Step sizes are passed to the popup only when it is built, so a change takes effect on
        /// the next click. No range is enforced here.
        /// </summary>
        private int minuteStep;
        private int secondStep;
        private AODateTimePopup popupForm;
        /// <summary>
        /// Last inner text that parsed as a date-time, or null. Used only to redraw the text after
        /// a culture change.
        /// </summary>
        private DateTime? currentValue;

        [Description("Gibt den verwendeten DateTime-Typen an.")]
        [System.ComponentModel.DefaultValue(DateTimeType.DateTime)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public override DateTimeType DateTimeType
        {
            get
            {
                return base.DateTimeType;
            }
            set
            {
                // Every assignment throws. The constructor fixes the inner box to DateTime
                // instead.
                throw new NotSupportedException("Setting the DateTimeType is not supported by the " + GetType().Name);
            }
        }

        [Description("Gibt an, ob die Sekunden angezeigt werden sollen")]
        [System.ComponentModel.DefaultValue(true)]
        public bool ShowSeconds
        {
            get { return showSeconds; }
            set { showSeconds = value; }
        }

        [Description("Gibt die Schrittweite der Einträge im Minuten-Feld des Popup-Formulars an")]
        [System.ComponentModel.DefaultValue(1)]
        [System.ComponentModel.Category("Data")]
        public int MinuteStep
        {
            get { return minuteStep; }
            set { minuteStep = value; }
        }

        [Description("Gibt die Schrittweite der Einträge im Sekunden-Feld des Popup-Formulars an")]
        [System.ComponentModel.DefaultValue(1)]
        [System.ComponentModel.Category("Data")]
        public int SecondStep
        {
            get { return secondStep; }
            set { secondStep = value; }
        }

        /// <summary>
        /// Unlike the date-only box, the lower bound defaults to DateTime.MinValue. A Minimum or
        /// Maximum that is a special date per StringUtils replaces the matching bound.
        /// </summary>
        protected override void OnClick()
        {
            DateTime minimumValue = DateTime.MinValue;
            DateTime maximumValue = DateTime.MaxValue;

            if (Minimum != null)
            {
                if (StringUtils.IsSpecialDate(Minimum.ToString()))
                {
                    minimumValue = StringUtils.GetSpecialDate(Minimum.ToString());
                }
            }

            if (Maximum != null)
            {
                if (StringUtils.IsSpecialDate(Maximum.ToString()))
                {
                    maximumValue = StringUtils.GetSpecialDate(Maximum.ToString());
                }
            }

            // Only one popup instance is kept, and the handlers are wired to the fresh instance.
            if (popupForm != null)
                popupForm.Dispose();
            popupForm = new AODateTimePopup(this, ShowSeconds, true, minuteStep, secondStep, minimumValue, maximumValue);
            popupForm.DateSelected = new DateSelectedEventHandler(popupForm_DateSelected);
            // KeyPreview lets the popup form see key presses before its child controls, so Escape
            // reaches popupForm_KeyDown.
            popupForm.KeyPreview = true;
            popupForm.KeyDown += new KeyEventHandler(popupForm_KeyDown);  
            popupForm.Closing += new System.ComponentModel.CancelEventHandler(popupForm_Closing);
            popupForm.Owner = FindForm();
            popupForm.TopMost = true;

            // A nullable Value without a value leaves the popup's default selection. Other values
            // go through Convert.ToDateTime.
            if( Value is INullableValue)
            {
                if (((NullableDateTime)Value).HasValue)
                {
                    popupForm.SelectedDate = (DateTime)((NullableDateTime)Value);
                }
            }
            else
            {
                popupForm.SelectedDate = Convert.ToDateTime(Value);
            }

            // Offset is 2 in Frame highlight mode and 0 otherwise.
            int offset = HighlightMode == AlneTia.Controls.HighlightMode.Frame ? 2 : 0;
            Utils.SetBestPositionOfPopupForm(FindForm(), this, popupForm, offset);

            InnerTextBox.ResetColorOnLostFocus = false; // set to false, because the focus changes to the form, this occurs a DisabledControlTextLeave event when it is defined in a parent form
            popupForm.Show();
        }

        public override void Refresh()
        {
            // Redrawing from the stored value first applies the current culture's formats.
            UpdateCultureSpecificValues();
            
            base.Refresh();
        }

        void popupForm_DateSelected(object sender, DateSelectedEventArgs e)
        {
            // With seconds, ToString() gives the culture's general date and long time. For en-US
            // that is a pattern like M/d/yyyy h:mm:ss tt, versus M/d/yyyy h:mm tt without seconds.
            if( ShowSeconds )
                InnerTextBox.Text = e.SelectedDate.ToString();
            else
                InnerTextBox.Text = e.SelectedDate.ToShortDateString() + " " + e.SelectedDate.ToShortTimeString();

            // Hidden, not disposed, so the next click disposes it. DateSelected fires after the
            // text is set, then focus returns and DoEvents processes pending messages.
            popupForm.Hide();
            InnerTextBox.ResetColorOnLostFocus = true;
            onDateSelected();
            InnerTextBox.Focus();
            System.Windows.Forms.Application.DoEvents();
        }

        void popupForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the popup without changing the text.
            if (e.KeyCode == Keys.Escape)
            {
                popupForm.Hide();
                InnerTextBox.ResetColorOnLostFocus = true;
                InnerTextBox.Focus();
                System.Windows.Forms.Application.DoEvents();
            }
        }

        void popupForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Restores colour reset and focus without cancelling the close.
            InnerTextBox.ResetColorOnLostFocus = true;
            InnerTextBox.Focus();
        }

        private void innerTextBox_TextChanged(object sender, EventArgs e)
        {
            // Reset first, so unparseable text leaves no stored value.
            currentValue = null;

            DateTime date;
            if (DateTime.TryParse(((InternalTextBox)sender).Text, out date))
            {
                currentValue = date;
            }
        }


        #region IAOValueControl Members

        [Description("Verwaltet den Wert des Steuerelements")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Category("AlneTia-Datenbindung")]
        public override object Value
        {
            get
            {
                return base.Value;
            }
            set
            {
                // Null, or a nullable value without a value, clears the text. Any other value is
                // validated through its string form as non-user input before it is shown.
                currentValue = null;

                if (value == null || (value is INullableValue && !((INullableValue)value).HasValue))
                {
                    InnerTextBox.Text = null;
                }
                else
                {
                    string newvalue = value.ToString();
                    StringCollection errors = new StringCollection();
                    ValidationResult result = Validate(newvalue, errors, ((IDataControl)this).ValidateContentInValue, false);

                    if (result == ValidationResult.Valid)
                    {
                        // A whitespace-only string clears the text instead of being parsed.
                        if (newvalue == null || newvalue.Trim().Length == 0)
                            InnerTextBox.Text = null;
                        else
                        {
                            // Parsed once and then formatted according to showSeconds. This keeps
                            // the shown text consistent with popupForm_DateSelected and
                            // UpdateCultureSpecificValues.
                            currentValue = Convert.ToDateTime(newvalue);
                            if (showSeconds)
                            {
                                InnerTextBox.Text = currentValue.Value.ToString();
                            }
                            else
                            {
                                InnerTextBox.Text = currentValue.Value.ToShortDateString() + " " + currentValue.Value.ToShortTimeString();
                            }
                        }
                    }
                    else
                    {
                        // Rejected values throw with the first validation message and leave the
                        // text untouched.
                        throw new FormatException(errors[0]);
                    }
                }
            }
        }

        [Description("Gibt den Typ zurück, der vom Steuerelement (u. a. über IAOControl.Value) verwaltet wird")]
        public override Type BaseType
        {
            get 
            {
                // Nullable switches the managed type to NullableDateTime.
                if( Nullable )
                    return typeof(NullableDateTime);
                return typeof(DateTime); 
            }
        }

        #endregion

        #region IAODataControl Members

        [System.ComponentModel.DefaultValue(typeof(ValueTypeEnum), "DateTime")]
        [Browsable(false)]
        public override ValueTypeEnum ValueType
        {
            get
            {
                return ValueTypeEnum.DateTime;
            }
            set
            {
                // Only DateTime is accepted, as a no-op. Any other type throws.
                if (value != ValueTypeEnum.DateTime)
                {
                    throw new NotSupportedException(Globals.ResourceHandler.GetString("exception_dataTypeNotSupported", Enum.GetName(typeof(ValueTypeEnum), value),
                         "ValueType", this.GetType().Name, "DateTime"));
                }
            }
        }

        public AODateTimeTextBox()
        {
            // Defaultwerte für Innere-Klassen-Properties können nicht im design eingestellt werden.
            this.showSeconds = true;
            // These initial values match the DefaultValue attributes on ShowSeconds, MinuteStep
            // and SecondStep.
            this.minuteStep = 1;
            this.secondStep = 1;

            // Assigning through base bypasses this class's ValueType setter.
            base.ValueType = ValueTypeEnum.DateTime;

            InnerTextBox.DateTimeType = DateTimeType.DateTime;

            InnerTextBox.TextChanged += new EventHandler(innerTextBox_TextChanged);
        }

        #endregion

        protected virtual void onDateSelected()
        {
            // Raises DateSelected with empty args when it has subscribers.
            if (DateSelected != null)
            {
                DateSelected(this, new EventArgs());
            }
        }
        #region ICultureChange Members

        public void UpdateCultureSpecificValues()
        {
            // Without a stored value the text is left as typed. Otherwise it is re-rendered in the
            // same format chosen by ShowSeconds.
            if (currentValue.HasValue)
            {
                if (showSeconds)
                {
                    InnerTextBox.Text = currentValue.Value.ToString();
                }
                else
                {
                    InnerTextBox.Text = currentValue.Value.ToShortDateString() + " " + currentValue.Value.ToShortTimeString();
                }
            }
        }

        #endregion
    }
}
