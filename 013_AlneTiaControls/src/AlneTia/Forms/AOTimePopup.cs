/*
 * Lets the user pick a time of day, keeping an adjustable clock and the hour, minute and second
 * number boxes in sync in both directions. Box changes push a new time into the clock, and clock
 * changes write selectedTime and refill the boxes. The dontWork flag stops the clock's TimeChanged
 * handler from acting while setTimeToClock writes the clock. Enter or the OK button builds the
 * time on a fixed date and passes it to DateSelected; an invalid combination shows a message
 * instead.
 */
using System;
using System.Windows.Forms;

namespace AlneTia.Forms
{
	public class AOTimePopup : AOPopupForm
	{
		#region Fields (12) 

		/// <summary>
		/// This is a public delegate field, not an event, so assigning it with = replaces every
		/// earlier handler.
		/// </summary>
		public AlneTia.Controls.DateSelectedEventHandler DateSelected;
		private AlneTia.Controls.AOButton btnOk;
		private AlneTia.Controls.AOClock aoClock1;
		private AlneTia.Controls.AONumberTextBox txtSecond;
		private AlneTia.Controls.AONumberTextBox txtMinute;
		private AlneTia.Controls.AONumberTextBox txtHour;
		private AlneTia.Controls.AOLabel lblSeparator2;
		private AlneTia.Controls.AOLabel lblSeparator1;
		private DateTime selectedTime;
		private bool dontWork = false;
		private bool showSeconds = true;
		private System.ComponentModel.Container components = null;

		#endregion Fields 

		#region Properties (3) 

		[System.ComponentModel.Description("Gibt an, ob die Auswahl der Werte zirkulär erfolgt")]
		[System.ComponentModel.DefaultValue(false)]
		public bool CircularMode
		{
			get
			{
				// Reports the hour box's setting for all three boxes, which the setter keeps
				// equal.
				return txtHour.CircularMode;
			}
			set
			{
				txtHour.CircularMode = value;
				txtMinute.CircularMode = value;
				txtSecond.CircularMode = value;
			}
		}

		public DateTime SelectedTime
		{
			get
			{
				return selectedTime;
			}
			set
			{
				selectedTime = value;
				setTimeToControls();
			}
		}

		public bool ShowSeconds
		{
			get
			{
				return showSeconds;
			}
			set
			{
				showSeconds = value;
				aoClock1.ShowSecondHand = value;
			}
		}

		#endregion Properties 

		#region Constructors (3) 

		/// <summary>
		/// Sets the field directly; initializeControls then applies it to the clock and the layout.
		/// </summary>
		public AOTimePopup(bool showSeconds)
		{
			InitializeComponent();
			this.showSeconds = showSeconds;
			initializeControls();
		}

		/// <summary>
		/// minuteStep and secondStep become the Increment of the minute and second boxes.
		/// </summary>
		public AOTimePopup(Control parent, bool showSeconds, bool circularMode, int minuteStep, int secondStep)
			: base(parent)
		{
			InitializeComponent();

			CircularMode				= circularMode;
			ShowSeconds					= showSeconds;
			txtMinute.Increment			= minuteStep;
			txtSecond.Increment			= secondStep;

			initializeControls();
		}

		private void InitializeComponent()
		{
			this.btnOk = new AlneTia.Controls.AOButton();
			this.aoClock1 = new AlneTia.Controls.AOClock();
			this.lblSeparator2 = new AlneTia.Controls.AOLabel();
			this.lblSeparator1 = new AlneTia.Controls.AOLabel();
			this.txtSecond = new AlneTia.Controls.AONumberTextBox();
			this.txtMinute = new AlneTia.Controls.AONumberTextBox();
			this.txtHour = new AlneTia.Controls.AONumberTextBox();
			this.SuspendLayout();
			//
			// btnOk
			//
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnOk.IconForNormalDisabledState = null;
			this.btnOk.IconForNormalState = null;
			this.btnOk.IconForPressedDisabledState = null;
			this.btnOk.IconForPressedState = null;
			this.btnOk.Location = new System.Drawing.Point(8, 168);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(125, 28);
			this.btnOk.TabIndex = 6;
			this.btnOk.Text = "OK";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			//
			// aoClock1
			//
			this.aoClock1.Adjustable = true;
			this.aoClock1.Location = new System.Drawing.Point(12, 8);
			this.aoClock1.Name = "aoClock1";
			this.aoClock1.Size = new System.Drawing.Size(120, 120);
			this.aoClock1.TabIndex = 7;
			this.aoClock1.Time = new System.DateTime(((long)(0)));
			this.aoClock1.TimeChanged += new System.EventHandler(this.aoClock1_TimeChanged);
			//
			// lblSeparator2
			//
			this.lblSeparator2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
			this.lblSeparator2.Image = null;
			this.lblSeparator2.Location = new System.Drawing.Point(93, 139);
			this.lblSeparator2.Name = "lblSeparator2";
			this.lblSeparator2.Prefix = null;
			this.lblSeparator2.Size = new System.Drawing.Size(8, 23);
			this.lblSeparator2.Suffix = null;
			this.lblSeparator2.TabIndex = 12;
			this.lblSeparator2.Text = ":";
			//
			// lblSeparator1
			//
			this.lblSeparator1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
			this.lblSeparator1.Image = null;
			this.lblSeparator1.Location = new System.Drawing.Point(45, 139);
			this.lblSeparator1.Name = "lblSeparator1";
			this.lblSeparator1.Prefix = null;
			this.lblSeparator1.Size = new System.Drawing.Size(8, 23);
			this.lblSeparator1.Suffix = null;
			this.lblSeparator1.TabIndex = 11;
			this.lblSeparator1.Text = ":";
			//
			// txtSecond
			//
			this.txtSecond.DataObjectClassName = null;
			this.txtSecond.DataObjectPropertyName = null;
			this.txtSecond.ErrorProvider = null;
			this.txtSecond.Increment = 1;
			this.txtSecond.InputValidationRegularExpression = null;
			this.txtSecond.Location = new System.Drawing.Point(99, 136);
			this.txtSecond.MaxLength = 32767;
			this.txtSecond.Name = "txtSecond";
			this.txtSecond.NumberType = AlneTia.Controls.NumberTypeEnum.Integer;
			this.txtSecond.SelectedText = "";
			this.txtSecond.SelectionLength = 0;
			this.txtSecond.SelectionStart = 0;
			this.txtSecond.Size = new System.Drawing.Size(42, 24);
			this.txtSecond.StartNumber = ((long)(0));
			this.txtSecond.TabIndex = 10;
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
			this.txtMinute.Location = new System.Drawing.Point(51, 136);
			this.txtMinute.MaxLength = 32767;
			this.txtMinute.Name = "txtMinute";
			this.txtMinute.NumberType = AlneTia.Controls.NumberTypeEnum.Integer;
			this.txtMinute.SelectedText = "";
			this.txtMinute.SelectionLength = 0;
			this.txtMinute.SelectionStart = 0;
			this.txtMinute.Size = new System.Drawing.Size(42, 24);
			this.txtMinute.StartNumber = ((long)(0));
			this.txtMinute.TabIndex = 9;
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
			this.txtHour.Location = new System.Drawing.Point(3, 136);
			this.txtHour.MaxLength = 32767;
			this.txtHour.Name = "txtHour";
			this.txtHour.NumberType = AlneTia.Controls.NumberTypeEnum.Integer;
			this.txtHour.SelectedText = "";
			this.txtHour.SelectionLength = 0;
			this.txtHour.SelectionStart = 0;
			this.txtHour.Size = new System.Drawing.Size(42, 24);
			this.txtHour.StartNumber = ((long)(0));
			this.txtHour.TabIndex = 8;
			this.txtHour.Text = "00";
			this.txtHour.ValueType = AlneTia.Data.ValueTypeEnum.Int;
			this.txtHour.ValueChanged += new AlneTia.Controls.NumericValueChanged(this.txtHour_ValueChanged);
			this.txtHour.InvalidInput += new AlneTia.Controls.InvalidTextInput(this.invalidTimeInput);
			//
			// AOTimePopup
			//
			this.AcceptButton = this.btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.Gainsboro;
			this.ClientSize = new System.Drawing.Size(147, 198);
			this.ControlBox = false;
			this.Controls.Add(this.lblSeparator2);
			this.Controls.Add(this.lblSeparator1);
			this.Controls.Add(this.txtSecond);
			this.Controls.Add(this.txtMinute);
			this.Controls.Add(this.txtHour);
			this.Controls.Add(this.aoClock1);
			this.Controls.Add(this.btnOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.KeyPreview = true;
			this.Name = "AOTimePopup";
			this.Load += new System.EventHandler(this.AOTimePopup_Load);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AOTimePopup_KeyPress);
			this.ResumeLayout(false);

		}

		#endregion Constructors 

		#region Methods (13) 

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		protected virtual void OnDateSelected(AlneTia.Controls.DateSelectedEventArgs e)
		{
			if (DateSelected != null)
			{
				DateSelected(this, e);
			}
		}

		private void AOTimePopup_Load(object sender, System.EventArgs e)
		{
			//
			// Initialize controls
			//
			btnOk.Text					= AlneTia.Controls.Globals.ResourceHandler.GetString("buttonText_OK");
			// The ranges are set before setTimeToControls fills the boxes from selectedTime, and
			// the clock is set last.
			txtHour.Minimum				= 0;
			txtHour.Maximum				= 23;
			txtMinute.Minimum			= 0;
			txtMinute.Maximum			= 59;
			txtSecond.Minimum			= 0;
			txtSecond.Maximum			= 59;
			txtHour.Format				= "00";
			txtMinute.Format			= "00";
			txtSecond.Format			= "00";

			setTimeToControls();

			aoClock1.Time				= selectedTime;
		}

		private void AOTimePopup_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				// Year 100, January 1 is a fixed date part so that only the time of day carries
				// meaning. An hour outside 0..23 or a minute or second outside 0..59 makes the
				// DateTime constructor throw. As in btnOk_Click, the catch shows the invalid-time message.
				try
				{
					selectedTime			= new DateTime(100, 1, 1, Convert.ToInt32(txtHour.Value), Convert.ToInt32(txtMinute.Value), Convert.ToInt32(txtSecond.Value));
					OnDateSelected(new AlneTia.Controls.DateSelectedEventArgs(selectedTime));
				}
				catch
				{
					CloseOnDeactivation		= false;
					Forms.AOMessageDialog.ShowExclamation(AlneTia.Controls.Globals.ResourceHandler.GetString("heading_TimeInput"), AlneTia.Controls.Globals.ResourceHandler.GetString("error_InvalidTime"), System.Windows.Forms.MessageBoxButtons.OK);
					CloseOnDeactivation		= true;
				}
			}
			else if (e.KeyChar == (char)27)
			{
				// close popup on escape
				this.Close();
			}
		}

		/// <summary>
		/// Builds the time the same way as the Enter key in AOTimePopup_KeyPress; btnOk has
		/// DialogResult None, so the click alone sets no result on the form.
		/// </summary>
		private void btnOk_Click(object sender, EventArgs e)
		{
			try
			{
				selectedTime			= new DateTime(100, 1, 1, Convert.ToInt32(txtHour.Value), Convert.ToInt32(txtMinute.Value), Convert.ToInt32(txtSecond.Value));
				OnDateSelected(new AlneTia.Controls.DateSelectedEventArgs(selectedTime));
			}
			catch
			{
				// CloseOnDeactivation is off only while the message box is shown, then set back to
				// true.
				CloseOnDeactivation		= false;
				Forms.AOMessageDialog.ShowExclamation(AlneTia.Controls.Globals.ResourceHandler.GetString("heading_TimeInput"), AlneTia.Controls.Globals.ResourceHandler.GetString("error_InvalidTime"), System.Windows.Forms.MessageBoxButtons.OK);
				CloseOnDeactivation		= true;
			}
		}

		private void txtHour_ValueChanged(object sender, AlneTia.Controls.NumericValueChangedEventArgs e)
		{
			setTimeToClock();
		}

		private void txtMinute_ValueChanged(object sender, AlneTia.Controls.NumericValueChangedEventArgs e)
		{
			setTimeToClock();
		}

		private void txtSecond_ValueChanged(object sender, AlneTia.Controls.NumericValueChangedEventArgs e)
		{
			setTimeToClock();
		}

		private void aoClock1_TimeChanged(object sender, EventArgs e)
		{
			// Ignores clock changes made by setTimeToClock, which sets dontWork while it writes
			// the clock.
			if (dontWork == false)
			{
				selectedTime			= aoClock1.Time;
				setTimeToControls();
			}
		}

		private void invalidTimeInput(object sender, AlneTia.Controls.InvalidInputEventArgs e)
		{
			CloseOnDeactivation = false;
			Forms.AOMessageDialog.ShowExclamation(AlneTia.Controls.Globals.ResourceHandler.GetString("heading_TimeInput"), AlneTia.Controls.Globals.ResourceHandler.GetString("error_InvalidTime"), System.Windows.Forms.MessageBoxButtons.OK);
			CloseOnDeactivation = true;
		}

		private void initializeControls()
		{
			aoClock1.ShowSecondHand = showSeconds;
			if (showSeconds == false)
			{
				lblSeparator2.Visible = false;
				txtSecond.Visible = false;

				// With seconds hidden, the hour-to-minute span is 51 + 42 − 3 = 90 in the designer
				// layout. All three controls move right by (Width − 45 − 51) / 2; for example, 27
				// for a width of 150.
				int modifierLeft	= txtMinute.Left + txtMinute.Width - txtHour.Left;
				int size			= (this.Width - (modifierLeft / 2) - txtMinute.Left) / 2;

				txtHour.Left		+= size;
				lblSeparator1.Left	+= size;
				txtMinute.Left		+= size;
			}
		}

		private void setTimeToClock()
		{
			try
			{
				// Out-of-range box values make the DateTime constructor throw, and the empty catch
				// leaves the clock at its previous time.
				dontWork = true;

				aoClock1.Time = new DateTime(100, 1, 1, Convert.ToInt32(txtHour.Value), Convert.ToInt32(txtMinute.Value), Convert.ToInt32(txtSecond.Value));

				dontWork = false;
			}
			catch { }
		}

		/// <summary>
		/// Fills the boxes from selectedTime as two-digit text, so 9:05:07 becomes 09, 05 and 07,
		/// with dontWork set throughout.
		/// </summary>
		private void setTimeToControls()
		{
			dontWork = true;

			txtHour.Text = selectedTime.Hour.ToString("00");
			txtMinute.Text = selectedTime.Minute.ToString("00");
			txtSecond.Text = selectedTime.Second.ToString("00");

			dontWork = false;
		}

		#endregion Methods 
	}
}
