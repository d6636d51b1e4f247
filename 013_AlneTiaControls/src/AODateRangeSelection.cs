/*
 * Provides a composite date-range picker: a list of 22 preset ranges above two date boxes showing
 * the range's start and end. Picking entry 0 unlocks both boxes for free input. Any other entry
 * locks the boxes and writes that preset's first and last day into them as short date strings.
 * DateFrom and DateTo read these boxes back, so the range is always whatever text the boxes hold.
 * The list's captions rely on a fixed item order, which the constructor builds and
 * UpdateCultureSpecificValues later overwrites by index. ReadOnly, GrayForeColorIfReadOnly and
 * TrapTab are mirrored onto the three child controls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;

namespace AlneTia.Controls
{
	/// <summary>
	/// Keys pressed in any child control are raised again as this control's own KeyDown and
	/// KeyPress events.
	/// </summary>
	public class AODateRangeSelection : System.Windows.Forms.UserControl, IReadOnlySupport, ICultureChange, ITabTrapable
	{
		private AODateTextBox txtTo;
		private AODateTextBox txtFrom;
		private AOLabel lblTo;
		private AOLabel lblFrom;
		/// <summary>
		/// Holds exactly 22 items in fixed positions: 0 free range, 1–3 weeks, 4–15 months, 16–18
		/// quarters, 19–21 years; the selection handler and the caption update both depend on these
		/// indices.
		/// </summary>
		private AOListBox lstDateRange;
		private bool readOnly = false;
		private bool grayForeColorIfReadOnly = true;
		/// <summary>
		/// Name of the thread culture the captions were last built for; Refresh compares against it
		/// to skip needless rebuilds.
		/// </summary>
		private string currentCulture;
		private string toolTip;
		#region Properties
		/// <summary>
		/// Gibt das VON-Datum zurück.
		/// </summary>
		public DateTime DateFrom
		{
			// Text that StringUtils.IsDateTime rejects yields new DateTime(0), i.e.
			// DateTime.MinValue, rather than an exception; a valid value is cut to its date part.
			get{ if(!AlneTia.Utils.Strings.StringUtils.IsDateTime(txtFrom.Text))
				return new DateTime(0); 
			else return Convert.ToDateTime(txtFrom.Value).Date; }
			set{ txtFrom.Value = value;}
		}

		/// <summary>
		/// Gibt das BIS-Datum zurück.
		/// </summary>
		public DateTime DateTo
		{
			get{  if(!AlneTia.Utils.Strings.StringUtils.IsDateTime(txtTo.Text))
				return new DateTime(0); 
			else return Convert.ToDateTime(txtTo.Value).Date;}
			set{txtTo.Value = value;}
		}
		/// <summary>
		/// Gibt den Text an, der als ToolTip im Steuerelement erscheinen soll.
		/// </summary>
		[Description("Gibt den Text an, der als ToolTip im Steuerelement erscheinen soll.")]
		[Category("Data")]
		[DefaultValue(null)]
		public string ToolTip
		{
			get{ return toolTip;}
			// Only the list box receives the tooltip; the date boxes and labels do not.
			set{ toolTip = value; lstDateRange.ToolTip = value;}
		}
		/// <summary>
		/// Gibt den Index des aktuell selektierten Eintrags an
		/// </summary>
		[Description("Gibt den Index des aktuell selektierten Eintrags an")]
		[DefaultValue(-1)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int SelectedIndex
		{
			get{return lstDateRange.SelectedIndex;}
			set{lstDateRange.SelectedIndex = value;}
		}

		/// <summary>
		/// Verwaltet die Schriftart des Textes
		/// </summary>
		[Description("Verwaltet die Schriftart des Textes")]
		[Category("Appearance")]
		[DefaultValue(typeof(Font), "Tahoma, 8pt")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public override Font Font
		{
			get{ return base.Font;}
			set { 
				if(base.Font != value)
				{
					base.Font = value;
				}
			}
		}
		/// <summary>
		/// Gibt die Farbe der Textausgaben an
		/// </summary>
		[Description("Gibt die Farbe der Textausgaben an")]
		[Category("Appearance")]
		[DefaultValue(typeof(Color), "3D3D42")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public override Color ForeColor
		{
			get{ return base.ForeColor;}
			set{ base.ForeColor = value;}
		}

		/// <summary>
		/// Gibt die Hintergrundfarbe an
		/// </summary>
		[Description("Gibt die Hintergrundfarbe an")]
		[Category("Appearance")]
		[DefaultValue(typeof(Color), "Transparent")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public override Color BackColor
		{
			get{ return base.BackColor;}
			set{ base.BackColor = value;}
		}

		/// <summary>
		/// Hintergrundbild des Controls im Standardzustand. Wird von diesem Control nicht unterstützt
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public override Image BackgroundImage
		{
			get{ return base.BackgroundImage;}
			set{ base.BackgroundImage = value;}
		}

		/// <summary>
		/// Lagerung von BackgroundImage. Wird von diesem Control nicht unterstützt
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public override ImageLayout BackgroundImageLayout
		{
			get{ return base.BackgroundImageLayout;}
			set{ base.BackgroundImageLayout = value;}
		}

		/// <summary>
		/// Abstand des Texts zum Control-Rand
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public new Padding Padding
		{
			get{ return base.Padding;}
			set{ base.Padding = value;}
		}

		/// <summary>
		/// Rahmenstil des Controls. Wird von diesem Control nicht unterstützt
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public new BorderStyle BorderStyle
		{
			get{ return base.BorderStyle;}
			set{ base.BorderStyle = value;}
		}
		#endregion
		/// <summary>
		/// Initialisiert eine neue Instanz der DateRangeSelection-Klasse
		/// </summary>
		public AODateRangeSelection()
		{
			// Dieser Aufruf ist für den Windows Form-Designer erforderlich.
			InitializeComponent();
			// The transparent style must be enabled before BackColor is set to Transparent,
			// because WinForms rejects a transparent back color on controls without this style.
			SetStyle(System.Windows.Forms.ControlStyles.SupportsTransparentBackColor, true);
			BackColor = Color.Transparent;

			Font = Globals.DefaultFont;
			ForeColor = Globals.DefaultForeColor;
			// The order of these Add calls defines the item indices used by
			// lstDateRange_SelectedIndexChanged and UpdateCultureSpecificValues.
			lstDateRange.Items.Add(Globals.ResourceHandler.GetString("caption_DateRange_FromTo"));
			lstDateRange.Items.Add(Globals.ResourceHandler.GetString("caption_DateRange_CurrentWeek"));
			lstDateRange.Items.Add(Globals.ResourceHandler.GetString("caption_DateRange_LastWeek"));
			lstDateRange.Items.Add(Globals.ResourceHandler.GetString("caption_DateRange_WeekBeforeLast"));
			lstDateRange.Items.Add(Globals.ResourceHandler.GetString("caption_DateRange_CurrentMonth"));
			lstDateRange.Items.Add(Globals.ResourceHandler.GetString("caption_DateRange_LastMonth"));
			lstDateRange.Items.Add(Globals.ResourceHandler.GetString("caption_DateRange_MonthBeforeLast"));

			// Starts two below the current month and decrements before each use, so the nine
			// labels (indices 7–15) name the months 3 to 11 back; in May the first is February,
			// then January, then December of the previous year.
			int curMonthNumber = DateTime.Now.Month - 2;
			int year = DateTime.Now.Year;
			for (int j = 0; j < 9; j++)
			{
				curMonthNumber = curMonthNumber - 1;
				if (curMonthNumber <= 0)
				{
					curMonthNumber = 12 + curMonthNumber;
					year = year - 1;
				}
				// A DateTimeFormatInfo built with the parameterless constructor is
				// culture-independent, so these month names do not follow the thread culture.
				DateTimeFormatInfo dateInfo=new DateTimeFormatInfo();
				lstDateRange.Items.Add(dateInfo.GetMonthName(curMonthNumber)+" "+year.ToString());
			}
			lstDateRange.Items.Add(Globals.ResourceHandler.GetString("caption_DateRange_CurrentQuarter"));
			lstDateRange.Items.Add(Globals.ResourceHandler.GetString("caption_DateRange_LastQuarter"));
			lstDateRange.Items.Add(Globals.ResourceHandler.GetString("caption_DateRange_QuarterBeforeLast"));
			lstDateRange.Items.Add(Globals.ResourceHandler.GetString("caption_DateRange_CurrentYear"));
			lstDateRange.Items.Add(Globals.ResourceHandler.GetString("caption_DateRange_LastYear"));
			lstDateRange.Items.Add(Globals.ResourceHandler.GetString("caption_DateRange_YearBeforeLast"));
			// Both boxes start at today's date; with no list entry selected they stay enabled.
			txtFrom.Text = DateTime.Now.ToShortDateString();
			txtTo.Text = DateTime.Now.ToShortDateString();
			// Replaces the captions just added, including the design-time label texts, with
			// resource strings, and records the current culture.
			UpdateCultureSpecificValues();
		}
		private void InitializeComponent()
		{
			this.txtTo = new AODateTextBox();
			this.txtFrom = new AODateTextBox();
			this.lblTo = new AOLabel();
			this.lblFrom = new AOLabel();
			this.lstDateRange = new AOListBox();
			this.SuspendLayout();
			// 
			// txtTo
			// 
			this.txtTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.txtTo.InputRequired = true;
			this.txtTo.Location = new System.Drawing.Point(174, 282);
			this.txtTo.MaxLength = 32767;
			this.txtTo.Name = "txtTo";
			this.txtTo.SelectedText = "";
			this.txtTo.SelectionLength = 0;
			this.txtTo.SelectionStart = 0;
			this.txtTo.Size = new System.Drawing.Size(110, 24);
			this.txtTo.TabIndex = 10;
			this.txtTo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTo_KeyPress);
			this.txtTo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTo_KeyDown);
			// 
			// txtFrom
			// 
			this.txtFrom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.txtFrom.InputRequired = true;
			this.txtFrom.Location = new System.Drawing.Point(31, 282);
			this.txtFrom.MaxLength = 32767;
			this.txtFrom.Name = "txtFrom";
			this.txtFrom.SelectedText = "";
			this.txtFrom.SelectionLength = 0;
			this.txtFrom.SelectionStart = 0;
			this.txtFrom.Size = new System.Drawing.Size(110, 24);
			this.txtFrom.TabIndex = 8;
			this.txtFrom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFrom_KeyPress);
			this.txtFrom.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFrom_KeyDown);
			// 
			// lblTo
			// 
			this.lblTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblTo.Image = null;
			this.lblTo.Location = new System.Drawing.Point(152, 282);
			this.lblTo.Name = "lblTo";
			this.lblTo.Prefix = null;
			this.lblTo.Size = new System.Drawing.Size(79, 23);
			this.lblTo.Suffix = null;
			this.lblTo.TabIndex = 9;
			this.lblTo.Text = "bis";
			// 
			// lblFrom
			// 
			this.lblFrom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblFrom.Image = null;
			this.lblFrom.Location = new System.Drawing.Point(5, 282);
			this.lblFrom.Name = "lblFrom";
			this.lblFrom.Prefix = null;
			this.lblFrom.Size = new System.Drawing.Size(79, 23);
			this.lblFrom.Suffix = null;
			this.lblFrom.TabIndex = 7;
			this.lblFrom.Text = "Von";
			// 
			// lstDateRange
			// 
			this.lstDateRange.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
								| System.Windows.Forms.AnchorStyles.Left)
								| System.Windows.Forms.AnchorStyles.Right)));
			this.lstDateRange.DataObjectClassName = null;
			this.lstDateRange.DataObjectPropertyName = null;
			this.lstDateRange.DisplayMember = "";
			this.lstDateRange.InputValidationRegularExpression = null;
			this.lstDateRange.Location = new System.Drawing.Point(0, 0);
			this.lstDateRange.Name = "lstDateRange";
			this.lstDateRange.SelectedIndex = -1;
			this.lstDateRange.Size = new System.Drawing.Size(346, 276);
			this.lstDateRange.TabIndex = 6;
			this.lstDateRange.ValueMember = "";
			this.lstDateRange.SelectedIndexChanged += new System.EventHandler(this.lstDateRange_SelectedIndexChanged);
			this.lstDateRange.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstDateRange_KeyDown);
			this.lstDateRange.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lstDateRange_KeyPress);
			// 
			// AODateRangeSelection
			// 
			this.Controls.Add(this.txtTo);
			this.Controls.Add(this.txtFrom);
			this.Controls.Add(this.lblTo);
			this.Controls.Add(this.lblFrom);
			this.Controls.Add(this.lstDateRange);
			this.Name = "AODateRangeSelection";
			this.Size = new System.Drawing.Size(349, 306);
			this.ResumeLayout(false);

		}

		#region overridden-Methods
		/// <summary>
		/// Um durch drücken der Taste abfangen zu können BEVOR Windows das Control selektiert
		/// </summary>
		/// <param name="msg">Message-Objekt</param>
		/// <returns>Ergebnis der Behandlung: true oder false</returns>
		public override bool PreProcessMessage(ref Message msg)
		{
			// With TrapTab on, Tab is caught here before Windows can move the focus to the next
			// control.
			if (this.trapTab)
			{
				// 0x100 is WM_KEYDOWN; its WParam holds the virtual key code, which maps directly
				// onto Keys.
				if (msg.Msg == 0x100)
				{
					Keys keyData = (Keys)((int)msg.WParam);
					if (keyData == Keys.Tab)
					{
						// Combines Tab with the currently held modifiers, so Shift+Tab arrives as
						// Keys.Tab | Keys.Shift.
						this.OnKeyDown(new KeyEventArgs(Keys.Tab | ModifierKeys));
						// Returning true marks the message as handled, so no focus change takes
						// place.
						return true;
					}
				}
			}
			return base.PreProcessMessage(ref msg);
		}
		/// <summary>
		/// Aktualisiert den Inhalt aller Texte des DateRangeSelection-Steuerelements, falls die aktuelle Culture eine andere ist
		/// </summary>
		public override void Refresh()
		{
			// Captions are rebuilt only when the thread culture has changed since the last
			// UpdateCultureSpecificValues; base.Refresh always runs.
			if (currentCulture != System.Threading.Thread.CurrentThread.CurrentCulture.Name)
			{	
				this.txtFrom.Refresh();
				this.txtTo.Refresh();
				this.UpdateCultureSpecificValues();
				this.lstDateRange.Refresh();
			}
			base.Refresh();
		}
		#endregion
		#region Eigenschaften von IReadOnlySupport
		#region public-Properties
		/// <summary>
		/// Gibt an, ob das Steuerelement schreibgeschützt ist
		/// </summary>
		[Description("Gibt an, ob das Steuerelement schreibgeschützt ist")]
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
				// The control's own field and the three children are kept in step; the getter
				// returns only the field.
				this.readOnly = value;
				this.lstDateRange.ReadOnly = value;
				this.txtFrom.ReadOnly = value;
				this.txtTo.ReadOnly = value;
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
				this.grayForeColorIfReadOnly = value;
				this.lstDateRange.GrayForeColorIfReadOnly = value;
				this.txtFrom.GrayForeColorIfReadOnly = value;
				this.txtTo.GrayForeColorIfReadOnly = value;
			}
		}
		#endregion
		#endregion
		#region Eigenschaften von ITabTrapable
		#region private-Instanzvariablen
		/// <summary>
		/// Read by PreProcessMessage; also pushed to the children through TrapTab.
		/// </summary>
		private bool trapTab=false;
		#endregion
		#region public-Properties
		/// <summary>
		/// Bestimmt, ob das Steuerelement die Betätigung der Tab-Taste abfängt und das KeyDown-Ereignis
		/// aufruft wenn die Tab-Taste betätigt wird 
		/// </summary>
		[Description("Bestimmt, ob das Steuerelement die Betätigung der Tab-Taste abfängt und das KeyDown-Ereignis aufruft wenn die Tab-Taste betätigt wird")]
		[DefaultValue(false)]
		public bool TrapTab
		{
			get
			{
				return this.trapTab;
			}
			set
			{
				this.trapTab = value;
				this.lstDateRange.TrapTab = value;
				this.txtFrom.TrapTab = value;
				this.txtTo.TrapTab = value;
			}
		}
		#endregion
		#region public-Methoden
		/// <summary>
		/// Nachverfolgung des Fokus
		/// </summary>
		/// <param name="forward">True = vorwärts, False = rückwärts</param>
		public void ProcessTabKey(bool forward)
		{
			// Focus movement is delegated to the shared helper, passing this composite as the
			// starting point.
			AlneTia.Controls.Utils.ProcessTabKey(this, forward);
		}
		#endregion
		#endregion
		#region Eigenschaften von ICultureChange

		#region public-Methoden
		/// <summary>
		/// Aktualisiert den sprachspezifischen Inhalt des Steuerelements
		/// </summary>
		public void UpdateCultureSpecificValues()
		{
			// Stored first, so a later Refresh under the same culture does nothing.
			currentCulture = System.Threading.Thread.CurrentThread.CurrentCulture.Name;
			lblFrom.Text = Globals.ResourceHandler.GetString("caption_DateRange_From");
			lblTo.Text = Globals.ResourceHandler.GetString("caption_DateRange_To");
			
			// Assigns by index rather than adding, so the list must already hold all 22 items in
			// constructor order; on a shorter list this throws.
			this.lstDateRange.Items[0] = Globals.ResourceHandler.GetString("caption_DateRange_FromTo");
			this.lstDateRange.Items[1] = Globals.ResourceHandler.GetString("caption_DateRange_CurrentWeek");
			this.lstDateRange.Items[2] = Globals.ResourceHandler.GetString("caption_DateRange_LastWeek");
			this.lstDateRange.Items[3] = Globals.ResourceHandler.GetString("caption_DateRange_WeekBeforeLast");
			this.lstDateRange.Items[4] = Globals.ResourceHandler.GetString("caption_DateRange_CurrentMonth");
			this.lstDateRange.Items[5] = Globals.ResourceHandler.GetString("caption_DateRange_LastMonth");
			this.lstDateRange.Items[6] = Globals.ResourceHandler.GetString("caption_DateRange_MonthBeforeLast");

			// Same month walk as in the constructor, so items 7–15 get the same months as before,
			// now with the current year and month.
			int curMonthNumber = DateTime.Now.Month - 2;
			int year = DateTime.Now.Year;
			for (int j = 0; j < 9; j++)
			{
				curMonthNumber = curMonthNumber - 1;
				if (curMonthNumber <= 0)
				{
					curMonthNumber = 12 + curMonthNumber;
					year = year - 1;
				}
				DateTimeFormatInfo dateInfo=new DateTimeFormatInfo();
				this.lstDateRange.Items[7+j] = dateInfo.GetMonthName(curMonthNumber)+" "+year.ToString();
			}
			// Indices 16–21 follow the nine month entries, matching the positions the constructor
			// gave them.
			this.lstDateRange.Items[16] = Globals.ResourceHandler.GetString("caption_DateRange_CurrentQuarter");
			this.lstDateRange.Items[17] = Globals.ResourceHandler.GetString("caption_DateRange_LastQuarter");
			this.lstDateRange.Items[18] = Globals.ResourceHandler.GetString("caption_DateRange_QuarterBeforeLast");
			this.lstDateRange.Items[19] = Globals.ResourceHandler.GetString("caption_DateRange_CurrentYear");
			this.lstDateRange.Items[20] = Globals.ResourceHandler.GetString("caption_DateRange_LastYear");
			this.lstDateRange.Items[21] = Globals.ResourceHandler.GetString("caption_DateRange_YearBeforeLast");
		}
		#endregion
		#endregion
		#region private-ListBoxEvtHandler

		private void lstDateRange_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Index -1 (no selection) matches no case and leaves the boxes unchanged.
			switch (this.lstDateRange.SelectedIndex)
			{															   
				#region 0 frei wählbar
				// Only the free entry re-enables the boxes; every other case disables them, so
				// typed values are replaced by the preset.
				case 0:
					txtFrom.Enabled = true;
					txtTo.Enabled = true;
					break;
				#endregion
				#region 1 aktuelle Woche
				case 1:
					txtFrom.Enabled = false;
					txtTo.Enabled = false;
                    // DayOfWeek counts Sunday as 0; mapping it to 7 makes weeks run Monday to
                    // Sunday. On a Wednesday (3) the start is 2 days back, the Monday, and the end
                    // is 6 days later, the Sunday.
                    int currentWeekDay = (int)DateTime.Now.DayOfWeek;
                    if (currentWeekDay == 0) currentWeekDay = 7;
					int dayDiffFrom = (currentWeekDay-1);
					DateTime fromDate = DateTime.Now.AddDays(dayDiffFrom * -1);
					DateTime toDate = fromDate.AddDays(6);
					txtFrom.Text = fromDate.ToShortDateString();
					txtTo.Text = toDate.ToShortDateString();
					break;
				#endregion
				#region 2 letzte Woche
				case 2:
					txtFrom.Enabled = false;
					txtTo.Enabled = false;
                    currentWeekDay = (int)DateTime.Now.DayOfWeek;
                    if (currentWeekDay == 0) currentWeekDay = 7;
                    // Adding 7 moves to the Monday of the previous week; on Sunday (7) that is 13
                    // days back.
                    dayDiffFrom = (currentWeekDay-1+7);
					fromDate = DateTime.Now.AddDays(dayDiffFrom * -1);
					toDate = fromDate.AddDays(6);
					txtFrom.Text = fromDate.ToShortDateString();
					txtTo.Text = toDate.ToShortDateString();
					break;
				#endregion
				#region 3 vorletzte Woche
				case 3:
					txtFrom.Enabled = false;
					txtTo.Enabled = false;
                    // Seven days back falls on the same weekday as today, so this equals today's
                    // weekday; adding 14 reaches the Monday two weeks back.
                    currentWeekDay = (int)DateTime.Now.AddDays(-7).DayOfWeek;
                    if (currentWeekDay == 0) currentWeekDay = 7;
                    dayDiffFrom = (currentWeekDay-1+14);
					fromDate = DateTime.Now.AddDays(dayDiffFrom * -1);
					toDate = fromDate.AddDays(6);
					txtFrom.Text = fromDate.ToShortDateString();
					txtTo.Text = toDate.ToShortDateString();
					break;
				#endregion
				#region 4-15 Monate
				case 4:
				case 5:
				case 6:
				case 7:
				case 8:
				case 9:
				case 10:
				case 11:
				case 12:
				case 13:
				case 14:
				case 15:
					txtFrom.Enabled = false;
					txtTo.Enabled = false;
					int jahr;
					int monat;
					jahr = DateTime.Now.Year;
					// Index 4 gives the current month, 5 the last, 6 the one before, and 7–15 go 3
					// to 11 months back, matching the month labels. In February with index 9: 2 -
					// 9 + 4 = -3.
					monat = DateTime.Now.Month - this.lstDateRange.SelectedIndex + 4;
					// The lowest possible value is Month - 11, at least -10, so one wrap of 12 is
					// enough; -3 becomes 9, September of the previous year.
					if (monat <= 0)
					{
						monat = monat + 12;
						jahr = jahr - 1;
					}
					fromDate = new DateTime(jahr, monat, 1);
					// Moves to the first day of the next month, rolling December over into January
					// of the next year.
					if(monat == 12)
					{
						monat = 1;
						jahr++;
					}
					else monat++;
					// One day before the next month's first day is the last day of the month,
					// which also handles leap years: March 1, 2024 minus a day is February 29.
					toDate = new DateTime(jahr, monat, 1).AddDays(-1);
					
					txtFrom.Text = fromDate.ToShortDateString();
					txtTo.Text = toDate.ToShortDateString();
					break;
				#endregion
				#region 16 laufendes Quartal
				case 16:
					txtFrom.Enabled = false;
					txtTo.Enabled = false;
					// Maps months 1–3 to quarter 1, 4–6 to 2 and so on; in August (8) it is 7 / 3
					// + 1 = 3, the quarter starts in month 3 * 3 - 2 = 7 and ends on September 30.
					int quarter = (DateTime.Now.Month - 1) / 3 + 1;
					fromDate = new DateTime(DateTime.Now.Year, quarter * 3 -2, 1);
					toDate = fromDate.AddMonths(3).AddDays(-1);
					txtFrom.Text = fromDate.ToShortDateString();
					txtTo.Text = toDate.ToShortDateString();
					break;
				#endregion
				#region 17 letztes Quartal
				case 17:
					txtFrom.Enabled = false;
					txtTo.Enabled = false;
					int year = DateTime.Now.Year;
					quarter = (DateTime.Now.Month - 1) / 3 + 1;
					// Quarter 1 steps back to quarter 4 of the previous year.
					if(quarter == 1)
					{
						quarter = 4;
						year--;
					}
					else
						quarter--;
					
					fromDate = new DateTime(year, quarter * 3 - 2, 1);
					toDate = fromDate.AddMonths(3).AddDays(-1);
					txtFrom.Text = fromDate.ToShortDateString();
					txtTo.Text = toDate.ToShortDateString();
					break;
				#endregion
				#region 18 vorletztes Quartal
				case 18:
					txtFrom.Enabled = false;
					txtTo.Enabled = false;
					int quart = 0;
					year = DateTime.Now.Year;
					quart = (DateTime.Now.Month - 1) / 3 + 1;
					// Two quarters back crosses the year boundary in quarters 1 and 2: in February
					// the result is quarter 3 of last year, July 1 to September 30.
					if(quart == 1)
					{
						quart = 3;
						year--;
					}
					else if(quart == 2)
					{
						quart = 4;
						year--;
					}
					else quart -= 2;

					fromDate = new DateTime(year, quart * 3 - 2, 1);
					toDate = fromDate.AddMonths(3).AddDays(-1);
					txtFrom.Text = fromDate.ToShortDateString();
					txtTo.Text = toDate.ToShortDateString();
					break;
				#endregion
				#region 19 laufendes Jahr
				case 19:
					txtFrom.Enabled = false;
					txtTo.Enabled = false;
					year = DateTime.Now.Year;
					fromDate = new DateTime(year, 1, 1);
					// One year after January 1, minus a day, is always December 31.
					toDate = fromDate.AddYears(1).AddDays(-1);
					txtFrom.Text = fromDate.ToShortDateString();
					txtTo.Text = toDate.ToShortDateString();
					break;
				#endregion
				#region 20 letztes Jahr
				case 20:
					txtFrom.Enabled = false;
					txtTo.Enabled = false;
					year = DateTime.Now.Year-1;
					fromDate = new DateTime(year, 1, 1);
					toDate = fromDate.AddYears(1).AddDays(-1);
					txtFrom.Text = fromDate.ToShortDateString();
					txtTo.Text = toDate.ToShortDateString();
					break;
				#endregion
				#region 21 vorletztes Jahr
				case 21:
					txtFrom.Enabled = false;
					txtTo.Enabled = false;
					year = DateTime.Now.Year-2;
					fromDate = new DateTime(year, 1, 1);
					toDate = fromDate.AddYears(1).AddDays(-1);
					txtFrom.Text = fromDate.ToShortDateString();
					txtTo.Text = toDate.ToShortDateString();
					break;
				#endregion
			}
		}

		private void lstDateRange_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Re-raises the child's key event on this control, so handlers attached to the
			// composite see keys typed in the list; the text box handlers below do the same.
			this.OnKeyDown(e);
		}

		private void lstDateRange_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			this.OnKeyPress(e);
		}

		#endregion
		#region private-TextBoxEvtHandler
		private void txtFrom_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			this.OnKeyDown(e);
		}

		private void txtFrom_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			this.OnKeyPress(e);
		}

		private void txtTo_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			this.OnKeyDown(e);
		}

		private void txtTo_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			this.OnKeyPress(e);
		}
		#endregion
	}
}
