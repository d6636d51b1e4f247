/*
 * Lets the user pick a date on a month calendar and a time through three numeric text boxes and an
 * adjustable clock, then raises DateSelected when the choice is confirmed. The three parts are
 * kept in step by event handlers. Text box edits push the time into the clock, and clock changes
 * rewrite selectedDate and the text boxes. Calendar changes replace the date part of selectedDate
 * and keep the clock's time. OK or Enter builds the final value from the calendar and the text
 * boxes, and an invalid time shows a message instead of raising the event.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using AlneTia.Controls;

namespace AlneTia.Forms
{
	/// <summary>
	/// Zusammenfassung für AODateTimePopup.
	/// </summary>
	public class AODateTimePopup : AOPopupForm
	{
		/// <summary>
		/// Wird aufgerufen, wenn der Benutzer auf OK klickt
		/// </summary>
		public DateSelectedEventHandler DateSelected;

		private System.Windows.Forms.MonthCalendar monthCalendar;
		private AlneTia.Controls.AOButton btnOk;
		private AlneTia.Controls.AOClock clock;
		private AlneTia.Controls.AONumberTextBox txtSecond;
		private AlneTia.Controls.AONumberTextBox txtMinute;
		private AlneTia.Controls.AONumberTextBox txtHour;
		/// <summary>
		/// Current date and time, updated by the calendar, the clock and the SelectedDate setter;
		/// btnOk_Click overwrites it with the confirmed value.
		/// </summary>
		private DateTime selectedDate;
		/// <summary>
		/// True while the text boxes drive the clock or setTimeToControls writes the text boxes;
		/// clock_TimeChanged ignores clock changes while it is set, which stops the change being
		/// fed back.
		/// </summary>
		private bool dontWork;
		private AlneTia.Controls.AOLabel lblSeparator2;
		private AlneTia.Controls.AOLabel lblSeparator1;

        #region properties
        
		private bool showSeconds = true;
		/// <summary>
		/// Gibt an ob der Sekundenzeiger angezeigt werden soll.
		/// </summary>
        public bool ShowSeconds
		{
			get { return showSeconds; }
			set 
			{
				showSeconds = value;
				// Touches the clock directly, so it may only be set after InitializeComponent has
				// created the controls.
				clock.ShowSecondHand = value;
			}
		}

		/// <summary>
		/// Gibt an, ob die Auswahl der Werte zirkulär erfolgt
		/// </summary>
		[
			Description ("Gibt an, ob die Auswahl der Werte zirkulär erfolgt"),
			DefaultValue (false)
		]
		public bool CircularMode
		{
			// Read from the hour box alone; the setter keeps all three boxes equal, so this stands
			// for all of them.
			get { return txtHour.CircularMode; }
			set 
			{
				txtHour.CircularMode = value;
				txtMinute.CircularMode = value;
				txtSecond.CircularMode = value;
			}
		}

		/// <summary>
		/// Der momentan ausgewaehlte Zeit.
		/// </summary>
		public DateTime SelectedDate
		{
			get { return selectedDate; }
			set 
			{ 
				try
				{
					// Setting a date outside MinDate or MaxDate throws, and the catch then keeps
					// the calendar's current selection as selectedDate.
					monthCalendar.SelectionStart = value;
					monthCalendar.SelectionEnd = value;
					this.selectedDate = value; 
				}
				catch
				{
					this.selectedDate = monthCalendar.SelectionStart;
				}
				// Writes the text boxes first and then copies their values into the clock, so all
				// three show the time of selectedDate.
				setTimeToControls();
				setTimeToClock();
			}
		}
		#endregion properties

		private System.ComponentModel.Container components = null;

		#region ctor
		/// <summary>
		/// Erstellt eine Instanz der <see cref="AODateTimePopup"/> Klasse.
		/// </summary>
		/// <param name="parent">Das Steuerelement, das die Auswahlliste anzeigt</param>
		/// <param name="showSeconds">Gibt an, ob die Sekunden angezeigt werden sollen</param>
		/// <param name="circularMode">Gibt an, ob die Auswahl der Werte zirkulär erfolgt</param>
		/// <param name="minuteStep">Die Schrittweite bei der Eingabe von Minuten</param>
		/// <param name="secondStep">Die Schrittweite bei der Eingabe von Sekunden</param>
		public AODateTimePopup(
			Control parent, 
			bool showSeconds,
			bool circularMode,
			int minuteStep,
			int secondStep,
			DateTime minDate,
			DateTime maxDate) : base(parent)
		{
			// Must run first, because CircularMode and ShowSeconds write to controls created here.
			InitializeComponent();
			this.CircularMode = circularMode;
			this.ShowSeconds = showSeconds;
			txtMinute.Increment = minuteStep;
			txtSecond.Increment = secondStep;			
			// Earlier years are ignored and the calendar keeps its own lower bound, since
			// MonthCalendar does not accept a MinDate before 1753.
			if(minDate.Year >= 1753) this.monthCalendar.MinDate = minDate;
			if(maxDate <= DateTimePicker.MaximumDateTime) this.monthCalendar.MaxDate = maxDate;
			// Runs after ShowSeconds is set, because it reads showSeconds to decide whether the
			// seconds box is laid out.
			initializeControls();
		}
		#endregion ctor

		#region Dispose
		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion Dispose

		#region EventRelay
		/// <summary>
		/// Löst den <see cref="DateSelected"/> Event aus
		/// </summary>
		/// <param name="e">Ein <see cref="DateSelectedEventArgs"/> mit den Daten</param>
		protected virtual void OnDateSelected(DateSelectedEventArgs e)
		{
			if (this.DateSelected != null)
				this.DateSelected(this, e);
		}
		#endregion EventRelay

		#region Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.monthCalendar = new System.Windows.Forms.MonthCalendar();
			this.btnOk = new AlneTia.Controls.AOButton();
			this.clock = new AlneTia.Controls.AOClock();
			this.lblSeparator2 = new AlneTia.Controls.AOLabel();
			this.lblSeparator1 = new AlneTia.Controls.AOLabel();
			this.txtSecond = new AlneTia.Controls.AONumberTextBox();
			this.txtMinute = new AlneTia.Controls.AONumberTextBox();
			this.txtHour = new AlneTia.Controls.AONumberTextBox();
			this.SuspendLayout();
			// 
			// monthCalendar
			// 
			this.monthCalendar.Location = new System.Drawing.Point(3, 2);
			this.monthCalendar.MaxSelectionCount = 1;
			this.monthCalendar.Name = "monthCalendar";
			this.monthCalendar.TabIndex = 0;
			this.monthCalendar.TitleBackColor = System.Drawing.Color.LightSteelBlue;
			this.monthCalendar.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AODateTimePopup_KeyPress);
			this.monthCalendar.DateChanged += new System.Windows.Forms.DateRangeEventHandler(this.monthCalendar_DateChanged);
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnOk.IconForNormalDisabledState = null;
			this.btnOk.IconForNormalState = null;
			this.btnOk.IconForPressedDisabledState = null;
			this.btnOk.IconForPressedState = null;
			this.btnOk.Location = new System.Drawing.Point(192, 131);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(125, 28);
			this.btnOk.TabIndex = 6;
			this.btnOk.Text = "OK";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// clock
			// 
			this.clock.Adjustable = true;
			this.clock.Location = new System.Drawing.Point(208, 4);
			this.clock.Name = "clock";
			this.clock.Size = new System.Drawing.Size(95, 95);
			this.clock.TabIndex = 8;
			this.clock.Time = new System.DateTime(2004, 9, 9, 20, 33, 0, 0);
			this.clock.UserAdjustedToPreviousDay += new System.EventHandler(this.clock_UserAdjustedToPreviousDay);
			this.clock.UserAdjustedToNextDay += new System.EventHandler(this.clock_UserAdjustedToNextDay);
			this.clock.TimeChanged += new System.EventHandler(this.clock_TimeChanged);
			// 
			// lblSeparator2
			// 
			this.lblSeparator2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
			this.lblSeparator2.Image = null;
			this.lblSeparator2.Location = new System.Drawing.Point(275, 107);
			this.lblSeparator2.Name = "lblSeparator2";
			this.lblSeparator2.Prefix = null;
			this.lblSeparator2.Size = new System.Drawing.Size(8, 23);
			this.lblSeparator2.Suffix = null;
			this.lblSeparator2.TabIndex = 17;
			this.lblSeparator2.Text = ":";
			// 
			// lblSeparator1
			// 
			this.lblSeparator1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
			this.lblSeparator1.Image = null;
			this.lblSeparator1.Location = new System.Drawing.Point(227, 107);
			this.lblSeparator1.Name = "lblSeparator1";
			this.lblSeparator1.Prefix = null;
			this.lblSeparator1.Size = new System.Drawing.Size(8, 23);
			this.lblSeparator1.Suffix = null;
			this.lblSeparator1.TabIndex = 18;
			this.lblSeparator1.Text = ":";
			// 
			// txtSecond
			// 
			this.txtSecond.DataObjectClassName = null;
			this.txtSecond.DataObjectPropertyName = null;
			this.txtSecond.ErrorProvider = null;
			this.txtSecond.Increment = 1;
			this.txtSecond.InputValidationRegularExpression = null;
			this.txtSecond.Location = new System.Drawing.Point(282, 103);
			this.txtSecond.MaxLength = 32767;
			this.txtSecond.Name = "txtSecond";
			this.txtSecond.NumberType = AlneTia.Controls.NumberTypeEnum.Integer;
			this.txtSecond.SelectedText = "";
			this.txtSecond.SelectionLength = 0;
			this.txtSecond.SelectionStart = 0;
			this.txtSecond.Size = new System.Drawing.Size(41, 24);
			this.txtSecond.StartNumber = ((long)(0));
			this.txtSecond.TabIndex = 15;
			this.txtSecond.Text = "00";
			this.txtSecond.ValueType = AlneTia.Data.ValueTypeEnum.Int;
			this.txtSecond.ValueChanged += new AlneTia.Controls.NumericValueChanged(this.txtSecond_ValueChanged);
			this.txtSecond.InvalidInput += new AlneTia.Controls.InvalidTextInput(this.invalidTimeInput);
			// 
			// txtMinute
			// 
			this.txtMinute.DataObjectClassName = null;
			this.txtMinute.DataObjectPropertyName = null;
			this.txtMinute.ErrorProvider = null;
			this.txtMinute.Increment = 1;
			this.txtMinute.InputValidationRegularExpression = null;
			this.txtMinute.Location = new System.Drawing.Point(234, 103);
			this.txtMinute.MaxLength = 32767;
			this.txtMinute.Name = "txtMinute";
			this.txtMinute.NumberType = AlneTia.Controls.NumberTypeEnum.Integer;
			this.txtMinute.SelectedText = "";
			this.txtMinute.SelectionLength = 0;
			this.txtMinute.SelectionStart = 0;
			this.txtMinute.Size = new System.Drawing.Size(41, 24);
			this.txtMinute.StartNumber = ((long)(0));
			this.txtMinute.TabIndex = 14;
			this.txtMinute.Text = "00";
			this.txtMinute.ValueType = AlneTia.Data.ValueTypeEnum.Int;
			this.txtMinute.ValueChanged += new AlneTia.Controls.NumericValueChanged(this.txtMinute_ValueChanged);
			this.txtMinute.InvalidInput += new AlneTia.Controls.InvalidTextInput(this.invalidTimeInput);
			// 
			// txtHour
			// 
			this.txtHour.DataObjectClassName = null;
			this.txtHour.DataObjectPropertyName = null;
			this.txtHour.ErrorProvider = null;
			this.txtHour.Increment = 1;
			this.txtHour.InputValidationRegularExpression = null;
			this.txtHour.Location = new System.Drawing.Point(186, 103);
			this.txtHour.MaxLength = 32767;
			this.txtHour.Name = "txtHour";
			this.txtHour.NumberType = AlneTia.Controls.NumberTypeEnum.Integer;
			this.txtHour.SelectedText = "";
			this.txtHour.SelectionLength = 0;
			this.txtHour.SelectionStart = 0;
			this.txtHour.Size = new System.Drawing.Size(41, 24);
			this.txtHour.StartNumber = ((long)(0));
			this.txtHour.TabIndex = 13;
			this.txtHour.Text = "00";
			this.txtHour.ValueType = AlneTia.Data.ValueTypeEnum.Int;
			this.txtHour.ValueChanged += new AlneTia.Controls.NumericValueChanged(this.txtHour_ValueChanged);
			this.txtHour.InvalidInput += new AlneTia.Controls.InvalidTextInput(this.invalidTimeInput);
			// 
			// AODateTimePopup
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.Gainsboro;
			this.ClientSize = new System.Drawing.Size(334, 167);
			this.ControlBox = false;
			this.Controls.Add(this.lblSeparator2);
			this.Controls.Add(this.lblSeparator1);
			this.Controls.Add(this.txtSecond);
			this.Controls.Add(this.txtMinute);
			this.Controls.Add(this.txtHour);
			this.Controls.Add(this.clock);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.monthCalendar);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.KeyPreview = true;
			this.Name = "AODateTimePopup";
			this.Load += new System.EventHandler(this.AODateTimePopup_Load);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AODateTimePopup_KeyPress);
			this.ResumeLayout(false);

		}
		#endregion

		private void AODateTimePopup_Load(object sender, System.EventArgs e)
		{
			btnOk.Text = Globals.ResourceHandler.GetString("buttonText_OK");
			// Ranges and the two-digit format are set only once the form loads; with Format "00"
			// an hour of 7 shows as 07.
			this.txtHour.Minimum = 0;
			this.txtHour.Maximum = 23;
			this.txtMinute.Minimum = 0;
			this.txtMinute.Maximum = 59;
			this.txtSecond.Minimum = 0;
			this.txtSecond.Maximum = 59;
			this.txtHour.Format = "00";
			this.txtMinute.Format = "00";
			this.txtSecond.Format = "00";
		}

		private void monthCalendar_DateChanged(object sender, DateRangeEventArgs e)
		{
			// The calendar supplies only the day; the time of day is taken from the clock.
			this.selectedDate = new DateTime(monthCalendar.SelectionStart.Year, monthCalendar.SelectionStart.Month, monthCalendar.SelectionStart.Day, clock.Time.Hour, clock.Time.Minute, clock.Time.Second);					
		}

		private void AODateTimePopup_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{			
			if (e.KeyChar == 13) // ENTER: Auswahl bestaetigen, ungueltige Zeiten meldet btnOk_Click.
			{
				this.btnOk_Click(sender, EventArgs.Empty);
			}
			else if (e.KeyChar == 27) // ESC gedrueckt.
			{
				// Closes without raising DateSelected.
				this.Close();
			}		
		}

		private void btnOk_Click(object sender, System.EventArgs e)
		{
			try
			{
				// new DateTime throws on a value outside its range, for example hour 24, and the
				// catch shows the message instead of raising the event.
				this.selectedDate = new DateTime(
					monthCalendar.SelectionStart.Year, 
					monthCalendar.SelectionStart.Month, 
					monthCalendar.SelectionStart.Day, 
					Convert.ToInt32(txtHour.Value), 
					Convert.ToInt32(txtMinute.Value),
					Convert.ToInt32(txtSecond.Value));
				this.OnDateSelected(new AlneTia.Controls.DateSelectedEventArgs(selectedDate));
			}
			catch 
			{
				// Deactivation closing is switched off only while the message box is open and is
				// then set to true, whatever its earlier value was.
				this.CloseOnDeactivation = false;
				AOMessageDialog.ShowExclamation(
					Globals.ResourceHandler.GetString("heading_TimeInput"),
					Globals.ResourceHandler.GetString("error_InvalidTime"),
					0);
				this.CloseOnDeactivation = true;
			}
		}

		private void txtHour_ValueChanged(object sender, NumericValueChangedEventArgs e)
		{
			// Guarded so the clock's TimeChanged does not write back into selectedDate and the
			// text boxes. Text box edits therefore reach selectedDate only through OK.
			dontWork = true;
			this.setTimeToClock();
			dontWork = false;
		}

		private void txtMinute_ValueChanged(object sender, NumericValueChangedEventArgs e)
		{
			dontWork = true;
			this.setTimeToClock();
			dontWork = false;
		}

		private void txtSecond_ValueChanged(object sender, NumericValueChangedEventArgs e)
		{
			dontWork = true;
			this.setTimeToClock();
			dontWork = false;
		}		

		private void clock_TimeChanged(object sender, System.EventArgs e)
		{
			if (!dontWork)
			{
				// Keeps the date part and takes hour, minute and second from the clock, then
				// mirrors them into the text boxes.
				selectedDate = new DateTime(selectedDate.Year, selectedDate.Month, selectedDate.Day, clock.Time.Hour,clock.Time.Minute, clock.Time.Second);
				setTimeToControls();
			}
		}

		/// <summary>
		/// Shared by all three text boxes.
		/// </summary>
		private void invalidTimeInput(object sender, InvalidInputEventArgs e)
		{
			this.CloseOnDeactivation = false;
			AOMessageDialog.ShowExclamation(
				Globals.ResourceHandler.GetString("heading_TimeInput"),
				Globals.ResourceHandler.GetString("error_InvalidTime"),
				0);
			this.CloseOnDeactivation = true;
		}

		private void clock_UserAdjustedToNextDay(object sender, System.EventArgs e)
		{
			// At MinDate or MaxDate the move is skipped, so the calendar date stays as it is even
			// though the clock has turned past midnight.
			DateTime newSelectionStart = monthCalendar.SelectionStart.AddDays(1);
			if (newSelectionStart >= monthCalendar.MinDate && newSelectionStart <= monthCalendar.MaxDate)
			{
				monthCalendar.SelectionStart = newSelectionStart;
				monthCalendar.SelectionEnd = monthCalendar.SelectionStart;
			}
		}

		private void clock_UserAdjustedToPreviousDay(object sender, System.EventArgs e)
		{
			DateTime newSelectionStart = monthCalendar.SelectionStart.AddDays(-1);
			if (newSelectionStart >= monthCalendar.MinDate && newSelectionStart <= monthCalendar.MaxDate)
			{
				monthCalendar.SelectionStart = newSelectionStart;
				monthCalendar.SelectionEnd = monthCalendar.SelectionStart;
			}
		}
		
		#region Hilfsmethoden
		/// <summary>
		/// Initialisiert die Controls mit den richtigen Werten
		/// </summary>
		private void initializeControls()
		{			
			clock.ShowSecondHand = showSeconds;
			if (!showSeconds)  // Sekunden werden nicht angezeigt, Stunden und Minuten mittig anordnen.
			{
				lblSeparator2.Visible = false;
				txtSecond.Visible = false;
				// Example: with hour at 186, minute at 234 and width 41, totalWidth is 234 + 41 -
				// 186 = 89. If Width were 340, diff would be (340 - 44 - 234) / 2 = 31, moving the
				// hour box to 217 and the minute box to 265.
				int totalWidth = txtMinute.Left + txtMinute.Width - txtHour.Left;
				int diff = (this.Width - totalWidth/2 -  txtMinute.Left)/2;				
				txtHour.Left += diff;
				lblSeparator1.Left += diff;
				 txtMinute.Left += diff;
			}			
		}

		/// <summary>
		/// Uebertraegt die neue Zeit von den Textboxen in die Uhr
		/// </summary>
		private void setTimeToClock()
		{
			try
			{
				// Only the time of day is taken from the text boxes. A value that does not convert
				// or is out of range throws, and the clock then keeps its previous time.
				clock.Time = new DateTime(100, 1, 1, 
					Convert.ToInt32(txtHour.Value),
					Convert.ToInt32(txtMinute.Value),
					Convert.ToInt32(txtSecond.Value));
			}
			catch
			{}
		}
		
		/// <summary>
		/// Uebertraegt die neue Zeit von der Variable selectedDate in die Textboxen
		/// </summary>
		private void setTimeToControls()
		{
			// Stops the clock_TimeChanged path from overwriting selectedDate while the boxes are
			// rewritten from it.
			this.dontWork = true;			
			this.txtHour.Text = this.selectedDate.Hour.ToString("00");
			this.txtMinute.Text = this.selectedDate.Minute.ToString("00");
			this.txtSecond.Text = this.selectedDate.Second.ToString("00");
			this.dontWork = false;
		}
		#endregion
	}
}
