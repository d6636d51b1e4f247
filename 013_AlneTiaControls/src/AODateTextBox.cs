/*
 * A date-only text box with a button that opens a month calendar popup, and a picked date is
 * written into the inner text box as a short date string. The private nullable `currentValue`
 * mirrors the last inner text that parsed as a date. It is refreshed on every TextChanged and by
 * the Value setter, and Refresh uses it to redraw the text in the current culture's format. Each
 * click disposes the previous popup and builds a new one, bounded by Minimum and Maximum when they
 * hold special dates. Validation adds one rule to the base check: a value with a time part is
 * rejected. IsDirty compares only the date parts of the text and a given value.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using AlneTia.Common.NullableTypes;
using AlneTia.Data;
using AlneTia.Forms;
using AlneTia.Utils.Strings;
using System.Windows.Forms;

namespace AlneTia.Controls
{
    public class AODateTextBox : AOButtonTextBox, IDataControlDirtyCheckable, ICultureChange
    {
        public event EventHandler DateSelected;

        /// <summary>
        /// Rebuilt on every click. Selecting a date or pressing Escape only hides it, and the next
        /// click disposes it.
        /// </summary>
        private AOMonthCalendarPopup popupForm;
        /// <summary>
        /// Last inner text that parsed as a date, or null when the text is empty or unparseable. It
        /// is local state used to re-render the text after a culture change.
        /// </summary>
        private DateTime? currentValue;

        [Description("Gibt den verwendeten DateTime-Typen an.")]
        [System.ComponentModel.DefaultValue(DateTimeType.Date)]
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
                // Every assignment throws, even one that sets Date. The constructor fixes the
                // inner box to Date instead.
                throw new NotSupportedException("Setting the DateTimeType is not supported by the " + GetType().Name);
            }
        }

        /// <summary>
        /// Opens the calendar popup, seeded with the current Value and positioned next to the
        /// control.
        /// </summary>
        protected override void OnClick()
        {
            DateTime minimumValue = new DateTime(1753, 1, 1);
            DateTime maximumValue = DateTime.MaxValue;

            // Minimum and Maximum narrow the calendar only when their string form is a special
            // date per StringUtils. Any other value leaves the default bound.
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

            // Disposing the earlier instance keeps at most one popup alive. The handlers are wired
            // to the new one each time.
            if (popupForm != null)
                popupForm.Dispose();
            popupForm = new AOMonthCalendarPopup(this, minimumValue, maximumValue);
            // DateSelected is assigned with `=`, so this handler replaces any earlier delegate
            // rather than adding to it.
            popupForm.DateSelected = new DateSelectedEventHandler(popupForm_DateSelected);
            popupForm.KeyDown += new KeyEventHandler(popupForm_KeyDown);
            popupForm.Closing += new System.ComponentModel.CancelEventHandler(popupForm_Closing);
            // Owned by the containing form and kept topmost, so the popup stays above the form the
            // control sits on.
            popupForm.Owner = FindForm();
            popupForm.TopMost = true;

            // A nullable Value without a value leaves the calendar's own default selection. A
            // non-nullable Value goes through Convert.ToDateTime.
            if (Value is INullableValue)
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

            // Shifts the popup by 2 in Frame highlight mode and by 0 otherwise when it is placed.
            int offset = HighlightMode == AlneTia.Controls.HighlightMode.Frame ? 2 : 0;
            Utils.SetBestPositionOfPopupForm(FindForm(), this, popupForm, offset);

            InnerTextBox.ResetColorOnLostFocus = false; // set to false, because the focus changes to the form, this occurs a DisabledControlTextLeave event when it is defined in a parent form
            popupForm.Show();
        }

        public override void Refresh()
        {
            // Redrawing the text from the stored date before the base refresh makes a culture
            // change show the new short-date format.
            UpdateCultureSpecificValues();

            base.Refresh();
        }

        /// <summary>
        /// Writes only the date part of the picked value, so any time is dropped. The popup is
        /// hidden, the colour reset is turned back on, and DateSelected is raised after the text is
        /// set, so subscribers see the new text. Focus then returns to the text box, and DoEvents
        /// processes the pending messages.
        /// </summary>
        void popupForm_DateSelected(object sender, DateSelectedEventArgs e)
        {
            InnerTextBox.Text = e.SelectedDate.ToShortDateString();
            popupForm.Hide();
            InnerTextBox.ResetColorOnLostFocus = true;
            onDateSelected();
            InnerTextBox.Focus();
            System.Windows.Forms.Application.DoEvents();
        }

        void popupForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape hides the popup and leaves the text unchanged.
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
            // Does not cancel the close. It only restores the colour reset and focus.
            InnerTextBox.ResetColorOnLostFocus = true;
            InnerTextBox.Focus();
        }

        private void innerTextBox_TextChanged(object sender, EventArgs e)
        {
            // Cleared first, so text that fails to parse leaves no stale date behind.
            currentValue = null;

            DateTime date;
            if (DateTime.TryParse(((InternalTextBox)sender).Text, out date))
            {
                currentValue = date;
            }
        }

        /// <summary>
        /// The extra checks run only when the base result is Valid and checkContent is set. An
        /// empty value is accepted when input is not required. A value that parses as a date passes
        /// only if its time of day is exactly midnight, meaning zero ticks. Any non-zero time, even
        /// one second, gives DateTimeFormatError and adds a message when errors is supplied.
        /// </summary>
        protected override ValidationResult Validate(string value, StringCollection errors, bool checkContent, bool isUserInput)
        {
            ValidationResult result = base.Validate(value, errors, checkContent, isUserInput);

            if (result == ValidationResult.Valid)
            {
                if (checkContent)
                {
                    if (!InputRequired && (value == null || value == ""))
                    {
                        return ValidationResult.Valid;
                    }
                    
                    if (AlneTia.Utils.Strings.StringUtils.IsDateTime(value))
                    {
                        // is datetime
                        if (Convert.ToDateTime(value).TimeOfDay.Ticks > 0)
                        {
                            if (errors != null) errors.Add(Globals.ResourceHandler.GetString("error_InputDateWithTime", GetNameForMessage()));
                            return ValidationResult.DateTimeFormatError;
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Raises DateSelected with empty event args, and only when someone has subscribed.
        /// </summary>
        protected virtual void onDateSelected()
        {
            if (DateSelected != null)
            {
                DateSelected(this, new EventArgs());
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
                // Any earlier stored date is discarded before the new value is applied.
                currentValue = null;

                // Null, or a nullable value without a value, clears the text with no validation.
                if (value == null || (value is INullableValue && !((INullableValue)value).HasValue))
                {
                    InnerTextBox.Text = null;
                }
                else
                {
                    currentValue = null;

                    string newvalue = value.ToString();
                    StringCollection errors = new StringCollection();
                    // Validates the string form as non-user input. Whether content is checked
                    // comes from ValidateContentInValue.
                    ValidationResult result = Validate(newvalue, errors, ((IDataControl)this).ValidateContentInValue, false);

                    if (result == ValidationResult.Valid)
                    {
                        // A whitespace-only string clears the text instead of being parsed.
                        if (newvalue == null || newvalue.Trim().Length == 0)
                        {
                            InnerTextBox.Text = null;
                        }
                        else
                        {
                            currentValue = Convert.ToDateTime(newvalue);
                            InnerTextBox.Text = currentValue.Value.ToShortDateString();
                        }
                    }
                    else
                    {
                        // An invalid value throws a FormatException carrying the first validation
                        // message, and the text is left unchanged.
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
                // The Nullable setting decides between NullableDateTime and DateTime.
                if (Nullable)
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
                // Assigning DateTime is a silent no-op. Any other type throws.
                if (value != ValueTypeEnum.DateTime)
                {
                    throw new NotSupportedException(Globals.ResourceHandler.GetString("exception_dataTypeNotSupported", Enum.GetName(typeof(ValueTypeEnum), value),
                         "ValueType", this.GetType().Name, "DateTime"));
                }
            }
        }

        public AODateTextBox()
        {
            // Setting base.ValueType directly skips this class's setter. The TextChanged hook
            // keeps `currentValue` in step with the typed text.
            base.ValueType = ValueTypeEnum.DateTime;

            InnerTextBox.DateTimeType = DateTimeType.Date;

            InnerTextBox.TextChanged += new EventHandler(innerTextBox_TextChanged);
        }

        #endregion

        #region IDataControlDirtyCheckable Members

        /// <summary>
        /// A null compareValue makes the control dirty only if Text is non-empty. Otherwise Text
        /// and compareValue are each reduced to a DateTime, and only their date parts are compared.
        /// Text that fails to parse, and a NullableDateTime without a value, both become
        /// default(DateTime). So empty text against an empty NullableDateTime counts as not dirty,
        /// and the same day with different times also counts as not dirty.
        /// </summary>
        public bool IsDirty(object compareValue)
        {
            if (compareValue == null)
            {
                if (Text == null || Text.Length == 0)
                { return false; }
                else
                { return true; }
            }
            else
            {
                DateTime dirtyValue = default(DateTime);
                // This local hides the field of the same name and holds only the parsed Text.
                DateTime currentValue = default(DateTime);

                try
                {
                    currentValue = Convert.ToDateTime(Text);
                }
                catch
                {
                }

                if (compareValue is NullableDateTime)
                {
                    if (((NullableDateTime)compareValue).HasValue)
                    {
                        dirtyValue = ((NullableDateTime)compareValue).Value;
                    }
                }
                else if (compareValue is DateTime)
                {
                    dirtyValue = (DateTime)compareValue;
                }
                else
                {
                    try
                    {
                        dirtyValue = Convert.ToDateTime(compareValue);
                    }
                    catch
                    {
                        // A compareValue that cannot be converted to a date is compared by its
                        // string form against Text.
                        return compareValue.ToString() != Text;
                    }
                }

                return !(dirtyValue.Date.CompareTo(currentValue.Date) == 0);
            }
        }

        #endregion
        #region ICultureChange Members

        public void UpdateCultureSpecificValues()
        {
            // With no stored date, the text is left exactly as typed.
            if (currentValue.HasValue)
            {
                InnerTextBox.Text = currentValue.Value.ToShortDateString();
            }
        }

        #endregion
    }
}
