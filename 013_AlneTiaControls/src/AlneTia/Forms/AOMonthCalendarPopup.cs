/*
 * Shows a month calendar in a popup window and reports the picked date through the DateSelected
 * delegate. A mouse pick or the Enter key raises it with the calendar's SelectionStart, and Escape
 * closes the window. The constructor sets the allowed range only after InitializeComponent has
 * created the calendar. The Load handler then sizes the window around it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AlneTia.Controls;


namespace AlneTia.Forms
{
	public class AOMonthCalendarPopup: AOPopupForm
	{
		private System.Windows.Forms.MonthCalendar monthCalendar;
		
		/// <summary>
		/// Gibt das angezeigte Datum zurück oder legt es fest.
		/// </summary>
		public DateTime SelectedDate
		{
			get
			{
				return this.monthCalendar.SelectionStart;
			}
			set
			{
				// Start and end get the same value, so a single day is selected and the getter
				// reads it back as SelectionStart. A date outside MinDate..MaxDate makes
				// MonthCalendar throw, and the empty catch keeps the previous selection.
				try
				{
					this.monthCalendar.SelectionStart = value;
					this.monthCalendar.SelectionEnd = value;
				}
				catch
				{
				}
			}
		}
		
		/// <summary>
		/// Wird aufgerufen, wenn ein Datum ausgewählt wurde.
		/// </summary>
		public DateSelectedEventHandler DateSelected;

		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		
		public AOMonthCalendarPopup(Control parent, DateTime minDate, DateTime maxDate)	: base(parent)
		{
			//
			// Erforderlich für die Windows Form-Designerunterstützung
			//
			InitializeComponent();
			this.monthCalendar.MinDate = minDate;
			this.monthCalendar.MaxDate = maxDate;
		}

		#region Vom Windows Form-Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.monthCalendar = new System.Windows.Forms.MonthCalendar();
			this.SuspendLayout();
			// 
			// monthCalendar
			// 
			this.monthCalendar.Location = new System.Drawing.Point(0, 0);
			this.monthCalendar.Name = "monthCalendar";
			this.monthCalendar.TabIndex = 0;
			this.monthCalendar.TitleBackColor = System.Drawing.Color.LightSteelBlue;
			this.monthCalendar.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.monthCalendar_DateSelected);
			this.monthCalendar.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.monthCalendar_KeyPress);
			// 
			// AOMonthCalendarPopup
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(222, 174);
			this.ControlBox = false;
			this.Controls.Add(this.monthCalendar);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "AOMonthCalendarPopup";
			this.Load += new System.EventHandler(this.frmMonthCalendar_Load);
			this.ResumeLayout(false);

		}
		#endregion
		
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

		protected virtual void OnDateSelected(DateSelectedEventArgs e)
		{
			if (DateSelected!= null) DateSelected(this,e);
		}

		private void monthCalendar_DateSelected(object sender, System.Windows.Forms.DateRangeEventArgs e)
		{
			OnDateSelected(new DateSelectedEventArgs(this.monthCalendar.SelectionStart));
		}

		private void frmMonthCalendar_Load(object sender, System.EventArgs e)
		{
			// Die Fenstergröße wird an die Größe des Steuerelements angepasst
			int offset = this.Width - this.ClientRectangle.Width;
			// The width difference is the frame thickness of both sides and is added to the height
			// too. For example, a 2-pixel offset turns a 220x160 calendar into a 222x162 window.
			this.Size = new Size(this.monthCalendar.Width + offset, this.monthCalendar.Height + offset);
		}

		private void monthCalendar_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Bei Enter wird der Tag übernommen
			if (e.KeyChar == 13)
			{
				// This raises the same event as a mouse pick but leaves the popup open; closing is
				// up to the handler.
				this.OnDateSelected(new DateSelectedEventArgs(this.monthCalendar.SelectionStart));
			}
			else if (e.KeyChar == (char)Keys.Escape)
			{
				Close();
			}
		}
	}
}
