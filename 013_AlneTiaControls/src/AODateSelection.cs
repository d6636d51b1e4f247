/*
 * Implements a composite date and time entry control from separate day, month, year, hour and
 * minute combo boxes, ordered by the current culture's date format, plus an optional check box
 * that marks an explicit empty value. Reading Date builds a culture-ordered string from the combo
 * texts, validates it, then assembles a DateTime from the fields, filling hidden or empty parts
 * with defaults. Setting Date, leaving a combo, picking an item or changing a display option
 * re-reads Date, compares it with the cached currentDate and raises DateChanged only on a
 * difference. Initialize redoes layout and width; FillCombos rebuilds the drop-down lists.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using AlneTia.Common;
using AlneTia.Common.NullableTypes;
using AlneTia.Data;
using AlneTia.Utils;
using AlneTia.Forms;

namespace AlneTia.Controls
{
	/// <summary>
	/// The data-binding, read-only, tab-trapping and culture interfaces are implemented further
	/// down, mostly by fanning each setting out to the five combo boxes, while date validation is
	/// done once for the whole control.
	/// </summary>
	[DefaultEvent("DateChanged")]
	[SkipChildControls]
	public class AODateSelection : Control, IDataControl, IAOControl, IExtendedInputControl, IDataControlDirtyCheckable, IReadOnlySupport, ITabTrapable, ICultureChange
	{
		#region Variables

		// Zwischenspeicher bei Datumsänderungen
		private DateTime? currentDate;

		/// <summary>
		/// The entered values live only in the Text of these combos; Date and GetInputDateString
		/// read Text, not SelectedIndex, so typed values that are not in a list still count.
		/// </summary>
		private AOComboBox cboDay;
		private AOComboBox cboMonth;
		private AOComboBox cboYear;
		private AOLabel lblPoint1;
		private AOComboBox cboHour;
		private AOLabel lblColon;
		private AOComboBox cboMinute;
		/// <summary>
		/// When shown, a checked box means "explicitly no value" and is reported by Date as
		/// DateTime.MinValue, while empty fields with the box unchecked are reported as null.
		/// </summary>
		private AOCheckBox chkNullDate;
		private AOLabel lblPoint2;

		private bool			showDay				= true;		// Anzeige des Tags
		/// <summary>
		/// A value of 0 means the last day of the month. If the default does not exist in the
		/// month, for example 31 in April, the Date getter falls back to DaysInMonth, giving 30.
		/// </summary>
		private int				defaultDay			= 1;		// Wert des Tages, der bei setEmptyDayToDefault=true angenommen wird
		private bool			showMonth			= true;		// Anzeige des Monats
		private int				defaultMonth		= 1;		// Wert des Monats, der bei setEmptyMonthToDefault=true angenommen wird
		private bool			showTime			= false;	// Anzeige der Stunde und Minute
		private bool			setEmptyDayToDefault		= false;
		private bool			setEmptyMonthToDefault		= false;
		private bool			showCheckBoxForNullValue	= false;
		private string			nullValueCheckBoxCaption	= null;
		/// <summary>
		/// A value of 0 makes FillCombos use a range relative to the current year, 30 years back
		/// and 5 years ahead.
		/// </summary>
		private int				listYearMin			= 0;		// Jahr in der Liste
		private int				listYearMax			= 0;		// Jahr in der Liste
		private bool			listYearAscendingSort		= true;		// Sortierungsreihenfolge der Jahr-Liste
		/// <summary>
		/// Used as the loop increment in FillCombos; a step of 15 yields the entries 00, 15, 30 and
		/// 45.
		/// </summary>
		private int				minuteStep			= 1;
		/// <summary>
		/// Pixel gap that Initialize inserts between the last date field and the hour combo.
		/// </summary>
		private int				dateTimeMargin			= 10;
		private bool			formatNumbersWithLeadingZero	= true;
		/// <summary>
		/// Read only in cboYear_Leave, where one- or two-digit years are widened to four digits.
		/// </summary>
		private YearNormalization	yearNormalization		= YearNormalization.None;
		private HighlightMode	highlightMode;
		private string			toolTip				= null;

		private bool							handleReturnAsTab		= false;
		private DynamicDataDescription			dynamicDataDescription	= null;
		private bool							isDynamic				= false;
		private bool							inputRequired			= false;
		private bool							inputConditionallyRequired = false;
		private bool							nullable				= false;
		/// <summary>
		/// Minimum and maximum are stored untyped and converted to DateTime through
		/// Utils.ConvertValueToBaseType each time Validate runs, so a conversion failure surfaces
		/// as an Invalid result.
		/// </summary>
		private object							minimum					= null;
		private object							maximum					= null;
		private string							inputValidationRegularExpression = null;
		private bool							autoValidate				= false;
		private bool							autoCheckValidity			= false;
		/// <summary>
		/// When false, Validate still checks that the input parses, but skips the range checks, the
		/// required check and the ValidatingInput event.
		/// </summary>
		private bool							validateContentInValue		= true;
		private Control							captionLabel			= null;
		private string							dataObjectClassName		= null;
		private string							dataObjectPropertyName	= null;
		private AlneTia.Data.ErrorProvider	errorProvider			= null;
		private bool							readOnly				= false;
		private bool							grayForeColorIfReadOnly = true;
		private bool							trapTab					= false;
		/// <summary>
		/// True while the combos are marked invalid; SetValidationState uses it to act only on real
		/// state changes, and the text, selection and check box handlers use it to clear the
		/// marking on the first edit.
		/// </summary>
		private bool							invalidValidation		= false;
		/// <summary>
		/// Re-entrancy guard: the regular-expression check reads Value, which reads Date, which
		/// calls ValidateInputInternal again; the flag makes that nested call skip the regex step
		/// instead of recursing without end.
		/// </summary>
		private bool							validatingRegularExpression = false;

		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#endregion

		#region "Event handling"

		/// <summary>
		/// Wird von ValidateInput (u.a. über die AlneTia-Datenbindung) aufgerufen um spezielle Validierungen der Daten des Steuerelements im Programm zu ermöglichen
		/// </summary>
		[Description("Wird von ValidateInput (u.a. über die AlneTia-Datenbindung) aufgerufen um spezielle Validierungen der Daten des Steuerelements im Programm zu ermöglichen")]
		[Category("AlneTia-Datenbindung")]
		public event ValidatingInputEventHandler ValidatingInput;
		/// <summary>
		/// Wird aufgerufen, nachdem das Datum geändert wurde
		/// </summary>
		[Description("Wird aufgerufen, nachdem das Datum geändert wurde")]
		public event System.EventHandler DateChanged;
		#endregion
		#region Constructor, Dispose, Initialize, ...

		/// <summary>
		/// Konstruktor
		/// </summary>
		public AODateSelection()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// The container itself takes no focus; OnGotFocus passes it on to the first visible
			// field.
			SetStyle(ControlStyles.Selectable, false);

			Font = Globals.DefaultFont;

			// The individual combos would only see a partial date, so their own validity checks
			// are switched off and OnValidating checks the assembled date instead.
			cboDay.AutoCheckValidity	=
			cboMonth.AutoCheckValidity	=
			cboYear.AutoCheckValidity	=
			cboHour.AutoCheckValidity	=
			cboMinute.AutoCheckValidity	= false;

			// Automatic validation with message boxes is likewise handled once at this level, not
			// per field.
			cboDay.AutoValidate	=
			cboMonth.AutoValidate	=
			cboYear.AutoValidate	=
			cboHour.AutoValidate	=
			cboMinute.AutoValidate	= false;

			// Define HighlightMode
			HighlightMode = Globals.DefaultHighlightMode;

			// The public BackColor property below hides Control.BackColor and only colours the
			// combos, so the container's own transparent background must be set through base.
			SetStyle(System.Windows.Forms.ControlStyles.SupportsTransparentBackColor, true);
			base.BackColor = Color.Transparent;

			// Initialize depends on the combos created by InitializeComponent.
			// UpdateCultureSpecificValues sets the check box caption and runs Initialize a second
			// time with the final caption.
			Initialize();
			FillCombos();

			UpdateCultureSpecificValues();
		}


		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The designer container is disposed only on an explicit Dispose; child controls in
			// Controls are released by base.Dispose.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}


		#region Vom Komponenten-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. Der Inhalt der Methode darf nicht
		/// mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.chkNullDate = new AOCheckBox();
			this.cboMinute = new AOComboBox();
			this.lblColon = new AOLabel();
			this.cboHour = new AOComboBox();
			this.cboDay = new AOComboBox();
			this.cboMonth = new AOComboBox();
			this.cboYear = new AOComboBox();
			this.lblPoint1 = new AOLabel();
			this.lblPoint2 = new AOLabel();
			this.SuspendLayout();
			// 
			// chkNullDate
			// 
			this.chkNullDate.DataObjectClassName = null;
			this.chkNullDate.DataObjectPropertyName = null;
			this.chkNullDate.Font = new System.Drawing.Font("Tahoma", 8F);
			this.chkNullDate.InputValidationRegularExpression = null;
			this.chkNullDate.Location = new System.Drawing.Point(303, 0);
			this.chkNullDate.Name = "chkNullDate";
			this.chkNullDate.Size = new System.Drawing.Size(52, 20);
			this.chkNullDate.TabIndex = 8;
			this.chkNullDate.Text = "K.A.";
			this.chkNullDate.Visible = false;
			this.chkNullDate.CheckedChanged += new AlneTia.Controls.CheckedChangedEventHandler(this.chkNullDate_CheckedChanged);
			// 
			// cboMinute
			// 
			this.cboMinute.AutoExpand = false;
			this.cboMinute.DisplayMember = "";
			this.cboMinute.ItemHeight = 13;
			this.cboMinute.Location = new System.Drawing.Point(248, 0);
			this.cboMinute.MaxLength = 32767;
			this.cboMinute.Name = "cboMinute";
			this.cboMinute.SelectedIndex = -1;
			this.cboMinute.Size = new System.Drawing.Size(48, 20);
			this.cboMinute.Sorted = false;
			this.cboMinute.TabIndex = 7;
			this.cboMinute.ValueMember = "";
			this.cboMinute.ValueType = AlneTia.Data.ValueTypeEnum.Int32;
			this.cboMinute.Visible = false;
			this.cboMinute.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbo_KeyDown);
			this.cboMinute.TextChanged += new System.EventHandler(this.cbo_TextChanged);
			this.cboMinute.Leave += new System.EventHandler(this.cboMinute_Leave);
			this.cboMinute.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbo_KeyPress);
			this.cboMinute.SelectedIndexChanged += new System.EventHandler(this.cbo_SelectedIndexChanged);
			// 
			// lblColon
			// 
			this.lblColon.Font = new System.Drawing.Font("Tahoma", 8F);
			this.lblColon.Location = new System.Drawing.Point(240, 0);
			this.lblColon.Name = "lblColon";
			this.lblColon.Prefix = null;
			this.lblColon.Size = new System.Drawing.Size(8, 23);
			this.lblColon.Suffix = null;
			this.lblColon.TabIndex = 6;
			this.lblColon.Text = ":";
			this.lblColon.Visible = false;
			// 
			// cboHour
			// 
			this.cboHour.AutoExpand = false;
			this.cboHour.DisplayMember = "";
			this.cboHour.ItemHeight = 13;
			this.cboHour.Location = new System.Drawing.Point(192, 0);
			this.cboHour.MaxLength = 32767;
			this.cboHour.Name = "cboHour";
			this.cboHour.SelectedIndex = -1;
			this.cboHour.Size = new System.Drawing.Size(48, 20);
			this.cboHour.Sorted = false;
			this.cboHour.TabIndex = 5;
			this.cboHour.ValueMember = "";
			this.cboHour.ValueType = AlneTia.Data.ValueTypeEnum.Int32;
			this.cboHour.Visible = false;
			this.cboHour.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbo_KeyDown);
			this.cboHour.TextChanged += new System.EventHandler(this.cbo_TextChanged);
			this.cboHour.Leave += new System.EventHandler(this.cboHour_Leave);
			this.cboHour.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbo_KeyPress);
			this.cboHour.SelectedIndexChanged += new System.EventHandler(this.cbo_SelectedIndexChanged);
			// 
			// cboDay
			// 
			this.cboDay.AutoExpand = false;
			this.cboDay.DisplayMember = "";
			this.cboDay.ItemHeight = 13;
			this.cboDay.Location = new System.Drawing.Point(0, 0);
			this.cboDay.MaxLength = 32767;
			this.cboDay.Name = "cboDay";
			this.cboDay.SelectedIndex = -1;
			this.cboDay.Size = new System.Drawing.Size(48, 20);
			this.cboDay.Sorted = false;
			this.cboDay.TabIndex = 0;
			this.cboDay.ValueMember = "";
			this.cboDay.ValueType = AlneTia.Data.ValueTypeEnum.Int32;
			this.cboDay.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbo_KeyDown);
			this.cboDay.TextChanged += new System.EventHandler(this.cbo_TextChanged);
			this.cboDay.Leave += new System.EventHandler(this.cboDay_Leave);
			this.cboDay.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbo_KeyPress);
			this.cboDay.SelectedIndexChanged += new System.EventHandler(this.cbo_SelectedIndexChanged);
			// 
			// cboMonth
			// 
			this.cboMonth.AutoExpand = false;
			this.cboMonth.DisplayMember = "";
			this.cboMonth.ItemHeight = 13;
			this.cboMonth.Location = new System.Drawing.Point(56, 0);
			this.cboMonth.MaxLength = 32767;
			this.cboMonth.Name = "cboMonth";
			this.cboMonth.SelectedIndex = -1;
			this.cboMonth.Size = new System.Drawing.Size(48, 20);
			this.cboMonth.Sorted = false;
			this.cboMonth.TabIndex = 1;
			this.cboMonth.ValueMember = "";
			this.cboMonth.ValueType = AlneTia.Data.ValueTypeEnum.Int32;
			this.cboMonth.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbo_KeyDown);
			this.cboMonth.TextChanged += new System.EventHandler(this.cbo_TextChanged);
			this.cboMonth.Leave += new System.EventHandler(this.cboMonth_Leave);
			this.cboMonth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbo_KeyPress);
			this.cboMonth.SelectedIndexChanged += new System.EventHandler(this.cbo_SelectedIndexChanged);
			// 
			// cboYear
			// 
			this.cboYear.AutoExpand = false;
			this.cboYear.DisplayMember = "";
			this.cboYear.ItemHeight = 13;
			this.cboYear.Location = new System.Drawing.Point(112, 0);
			this.cboYear.MaxLength = 32767;
			this.cboYear.Name = "cboYear";
			this.cboYear.SelectedIndex = -1;
			this.cboYear.Size = new System.Drawing.Size(64, 20);
			this.cboYear.Sorted = false;
			this.cboYear.TabIndex = 2;
			this.cboYear.ValueMember = "";
			this.cboYear.ValueType = AlneTia.Data.ValueTypeEnum.Int32;
			this.cboYear.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbo_KeyDown);
			this.cboYear.TextChanged += new System.EventHandler(this.cbo_TextChanged);
			this.cboYear.Leave += new System.EventHandler(this.cboYear_Leave);
			this.cboYear.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbo_KeyPress);
			this.cboYear.SelectedIndexChanged += new System.EventHandler(this.cbo_SelectedIndexChanged);
			// 
			// lblPoint1
			// 
			this.lblPoint1.Font = new System.Drawing.Font("Tahoma", 8F);
			this.lblPoint1.Location = new System.Drawing.Point(48, 0);
			this.lblPoint1.Name = "lblPoint1";
			this.lblPoint1.Prefix = null;
			this.lblPoint1.Size = new System.Drawing.Size(8, 23);
			this.lblPoint1.Suffix = null;
			this.lblPoint1.TabIndex = 3;
			this.lblPoint1.Text = ".";
			// 
			// lblPoint2
			// 
			this.lblPoint2.Font = new System.Drawing.Font("Tahoma", 8F);
			this.lblPoint2.Location = new System.Drawing.Point(104, 0);
			this.lblPoint2.Name = "lblPoint2";
			this.lblPoint2.Prefix = null;
			this.lblPoint2.Size = new System.Drawing.Size(8, 23);
			this.lblPoint2.Suffix = null;
			this.lblPoint2.TabIndex = 4;
			this.lblPoint2.Text = ".";
			// 
			// AODateSelection
			// 
			this.Controls.Add(this.chkNullDate);
			this.Controls.Add(this.cboMinute);
			this.Controls.Add(this.lblColon);
			this.Controls.Add(this.cboHour);
			this.Controls.Add(this.cboDay);
			this.Controls.Add(this.cboMonth);
			this.Controls.Add(this.cboYear);
			this.Controls.Add(this.lblPoint1);
			this.Controls.Add(this.lblPoint2);
			this.Size = new System.Drawing.Size(389, 23);
			this.ResumeLayout(false);

		}
		#endregion


		#endregion
		#region Custom properties

		/// <summary>
		/// Gibt das Datum an, das im Steuerelement verwaltet wird
		/// </summary>
		[Description("Gibt das Datum an, das im Steuerelement verwaltet wird")]
		[Category("Data")]
		public DateTime? Date
		{
			// With the null check box enabled, null and DateTime.MinValue both clear every field.
			// null unchecks the box, meaning no choice made yet, and MinValue checks it, meaning
			// an explicit empty value. Without the box, MinValue is shown as the date 01.01.0001.
			set
			{
				if (showCheckBoxForNullValue && value == null)
				{
					this.cboDay.Text = null;
					this.cboMonth.Text = null;
					this.cboYear.Text = null;
					this.cboHour.Text = null;
					this.cboMinute.Text = null;
					chkNullDate.Checked = false;
				}
				else if (showCheckBoxForNullValue && value == DateTime.MinValue)
				{
					this.cboDay.Text = null;
					this.cboMonth.Text = null;
					this.cboYear.Text = null;
					this.cboHour.Text = null;
					this.cboMinute.Text = null;
					chkNullDate.Checked = true;
				}
				else 
				{
					String valueOutput = null;
					// Any non-null DateTime? has non-empty text, so this branch is taken for every
					// real value and the else branch below only for null.
					if (value != null && value.ToString() != null && value.ToString().Trim().Length > 0) valueOutput = value.ToString();

					StringCollection errors = new StringCollection();

					if (valueOutput != null)
					{
						// The value is turned into text and parsed back with the current culture
						// before being split into its parts.
						DateTime date = Convert.ToDateTime(valueOutput);
						// The "00" format sets a minimum of two digits: day 5 becomes "05", year
						// 2024 stays "2024". The list items from FillCombos are always two-digit,
						// so with this option off a typed "5" no longer matches the "05" item.
						if (this.formatNumbersWithLeadingZero)
						{
							this.cboDay.Text = date.Day.ToString("00");
							this.cboMonth.Text = date.Month.ToString("00");
							this.cboYear.Text = date.Year.ToString("00");
							this.cboHour.Text = date.Hour.ToString("00");
							this.cboMinute.Text = date.Minute.ToString("00");
						}
						else
						{
							this.cboDay.Text = date.Day.ToString();
							this.cboMonth.Text = date.Month.ToString();
							this.cboYear.Text = date.Year.ToString();
							this.cboHour.Text = date.Hour.ToString();
							this.cboMinute.Text = date.Minute.ToString();
						}
						// Showing a real date cancels any earlier explicit empty value.
						if (showCheckBoxForNullValue) chkNullDate.Checked = false;
					}
					else
					{
						this.cboDay.Text = null;
						this.cboMonth.Text = null;
						this.cboYear.Text = null;
						this.cboHour.Text = null;
						this.cboMinute.Text = null;
						if (showCheckBoxForNullValue) chkNullDate.Checked = true;
					}
				}

				// DateChanged fires only when the assigned value differs from the cached one, so
				// setting the same date twice raises it once.
				if (value != currentDate) 
				{
					currentDate = value;
					OnDateChanged();
				}
			}
			get
			{
				// Empty input gives null when nullable, or MinValue if the null check box is
				// checked. For a non-nullable control it always gives MinValue, which acts as the
				// empty marker.
				if (IsEmptyInput())
				{
					if (nullable)
					{
						if (showCheckBoxForNullValue)
						{
							if (chkNullDate.Checked)
							{
								return DateTime.MinValue;
							}
							else
							{
								return null;
							}
						}
						else
						{
							return null;
						}
					}
					else
					{
						return DateTime.MinValue;
					}
				}
				else if (ValidateInputInternal(null, false) == ValidationResult.Valid)
				{
					try
					{
						// der Monat
						int m = 0;
						// A hidden month always takes defaultMonth. A visible but empty month
						// takes defaultMonth only with setEmptyMonthToDefault; otherwise m stays 0
						// and the DateTime constructor below throws into the catch.
						if (showMonth)
						{
							if (setEmptyMonthToDefault && String.IsNullOrEmpty(cboMonth.Text)) m = defaultMonth;
							else if (!string.IsNullOrEmpty(cboMonth.Text)) m = Convert.ToInt32(cboMonth.Text);
						}
						else
						{
							m = defaultMonth;
						}
						// das Jahr
						int y = 1;
						// An empty year becomes year 1.
						if (!string.IsNullOrEmpty(cboYear.Text)) y = Convert.ToInt32(cboYear.Text);
						// der Tag
						int d = -1;
						// The day is read when it is shown and either no default applies or a
						// value was typed. Otherwise d stays -1 and the default path runs: with
						// defaultDay 0 and February 2024 this gives 29; with defaultDay 31 and
						// April, the test construction throws and d becomes 30.
						if (showDay && (!setEmptyDayToDefault || (!string.IsNullOrEmpty(cboDay.Text)))) d = Convert.ToInt32(cboDay.Text);
						if (d == -1)
						{
							// kein Tag vorhanden -> letzten des Monats oder default setzen
							if (defaultDay == 0)
							{
								d = DateTime.DaysInMonth(y, m);
							}
							else
							{
								d = defaultDay;
								try
								{
									new DateTime(y, m, d);
								}
								catch
								{
									d = DateTime.DaysInMonth(y, m);
								}
							}
						}
						// die Stunde
						int h = 0;
						// die Minute
						int minu = 0;
						// die Sekunde
						int s = 0;
						// Hour and minute are read only when the time part is visible; seconds are
						// always 0, so the result never carries seconds.
						if (showTime)
						{
							if (!string.IsNullOrEmpty(cboHour.Text)) h = Convert.ToInt32(cboHour.Text);
							if (!string.IsNullOrEmpty(cboMinute.Text)) minu = Convert.ToInt32(cboMinute.Text);
						}
						if (nullable)
						{
							return new DateTime(y, m, d, h, minu, s);
						}
						else
						{
							return new DateTime(y, m, d, h, minu, s);
						}
					}
					catch
					{
						// Any failed conversion or impossible date, such as 31.02., gives the same
						// result as empty input, including the MinValue answer for a checked null
						// box.
						if (nullable)
						{
							if (showCheckBoxForNullValue)
							{
								if (chkNullDate.Checked)
								{
									return DateTime.MinValue;
								}
								else
								{
									return null;
								}
							}
							else
							{
								return null;
							}
						}
						else
						{
							return DateTime.MinValue;
						}
					}
				}
				else
				{
					// Input that failed validation gives null or MinValue; unlike the empty case,
					// the null check box is not consulted here.
					if (nullable)
					{
						return null;
					}
					else
					{
						return DateTime.MinValue;
					}
				}
			}
		}
		/// <summary>
		/// Gibt an, ob der Tag des Datums angezeigt wird
		/// </summary>
		[Description("Gibt an, ob der Tag des Datums angezeigt wird")]
		[DefaultValue(true)]
		[Category("Appearance")]
		[RefreshProperties(RefreshProperties.All)]
		public bool ShowDay
		{
			get
			{
				return showDay;
			}
			set
			{
				// The rule kept by ShowDay and ShowMonth is that a visible day implies a visible
				// month. Date is re-read because a hidden day is filled from DefaultDay, which can
				// change the result.
				if (showDay != value) 		
				{
					showDay = value; 
					if (value) showMonth = true;
					Initialize();
					if (Date != currentDate) 
					{
						currentDate = Date;
						OnDateChanged();
					}
				}
			}
		}
		/// <summary>
		/// Gibt den Tag an, der automatisch eingestellt wird, wenn ShowDay false ist. 0 steht für den letzten Tag des Monats
		/// </summary>
		[Description("Gibt den Tag an, der automatisch eingestellt wird, wenn ShowDay false ist. 0 steht für den letzten Tag des Monats")]
		[DefaultValue(1)]
		public int DefaultDay
		{
			set 
			{
				// Accepts 0 to 31; 0 selects the last day of the month. A day that is too large
				// for the month is clamped later by the Date getter.
				if (value >= 0 & value <= 31) 
				{
					defaultDay = value;
				}
				else
				{
					throw new ArgumentException("DefaultDay must be a value between 0 (= last day in month) and 31");
				}
			}
			get
			{
				return defaultDay;
			}
		}
		/// <summary>
		/// Gibt an, ob der Monat des Datums angezeigt wird
		/// </summary>
		[Description("Gibt an, ob der Monat des Datums angezeigt wird")]
		[DefaultValue(true)]
		[Category("Appearance")]
		[RefreshProperties(RefreshProperties.All)]
		public bool ShowMonth
		{
			set
			{
				if (showMonth != value) 		
				{
					showMonth = value;
					if (!showMonth) ShowDay = false;
					Initialize(); 	
					if (Date != currentDate) 
					{
						currentDate = Date;
						OnDateChanged();
					}
				}
			}
			get
			{
				return showMonth;
			}
		}
		/// <summary>
		/// Gibt den Monat an, der automatisch eingestellt wird, wenn ShowMonth false ist
		/// </summary>
		[Description("Gibt den Monat an, der automatisch eingestellt wird, wenn ShowMonth false ist")]
		[DefaultValue(1)]
		public int DefaultMonth
		{
			set 
			{
				// Only calendar months 1 to 12 are accepted; anything else throws before the field
				// changes.
				if (value >= 1 & value <= 12) 
				{
					defaultMonth = value;
				}
				else
				{
					throw new Exception("DefaultMonth must be a value between 1 and 12");
				}
			}
			get
			{
				return defaultMonth;
			}
		}
		/// <summary>
		/// Gibt an, ob die Zeit angezeigt wird
		/// </summary>
		[Description("Gibt an, ob die Zeit angezeigt wird")]
		[DefaultValue(false)]
		[Category("Appearance")]
		public bool ShowTime
		{
			set
			{
				// Initialize shows or hides the hour, colon and minute controls and recomputes the
				// width.
				showTime = value;
				Initialize();
			}
			get
			{
				return showTime;
			}
		}
		/// <summary>
		/// Definiert, ob ein nicht eingegebener Tag automatisch als Voreinstellung (siehe DefaultDay) gewertet wird. Gilt nur, wenn ShowDay true ist.
		/// </summary>
		[Description("Definiert, ob ein nicht eingegebener Tag automatisch als Voreinstellung (siehe DefaultDay) gewertet wird. Gilt nur, wenn ShowDay true ist. ")]
		[DefaultValue(false)]
		public bool SetEmptyDayToDefault
		{
			set
			{
				if (setEmptyDayToDefault != value) 		
				{
					// The flag changes both the Date getter and GetInputDateString, which then
					// fills an empty day with "1" so the string still parses; Date is therefore
					// re-read and DateChanged raised if needed.
					setEmptyDayToDefault = value;
					if (Date != currentDate) 
					{
						currentDate = Date;
						OnDateChanged();
					}
				}
			}
			get
			{
				return setEmptyDayToDefault;
			}
		}
		/// <summary>
		/// Definiert, ob ein nicht eingegebener Monat automatisch als Voreinstellung (siehe DefaultMonth) gewertet wird. Gilt nur, wenn ShowMonth true ist.
		/// </summary>
		[Description("Definiert, ob ein nicht eingegebener Monat automatisch als Voreinstellung (siehe DefaultMonth) gewertet wird. Gilt nur, wenn ShowMonth true ist.")]
		[DefaultValue(false)]
		public bool SetEmptyMonthToDefault
		{
			set
			{
				if (setEmptyMonthToDefault != value) 		
				{
					// The same applies to the month: an empty month is then filled with "1" in the
					// validation string and with DefaultMonth in Date.
					setEmptyMonthToDefault = value;
					if (Date != currentDate) 
					{
						currentDate = Date;
						OnDateChanged();
					}
				}
			}
			get
			{
				return setEmptyMonthToDefault;
			}
		}
		/// <summary>
		/// Gibt an, ob für Nullwerte eine CheckBox angezeigt werden soll, in der der Anwender den Nullwert explizit setzen muss
		/// </summary>
		[Description("Gibt an, ob für Nullwerte eine CheckBox angezeigt werden soll, in der der Anwender den Nullwert explizit setzen muss")]
		[DefaultValue(false)]
		public bool ShowCheckBoxForNullValue
		{
			set
			{
				// Initialize decides whether and where the check box appears.
				showCheckBoxForNullValue = value;
				Initialize();
			}
			get
			{
				return showCheckBoxForNullValue;
			}
		}
		/// <summary>
		/// Die ggf. spezielle Beschriftung der Nullwert-CheckBox  (falls diese angezeigt wird)
		/// </summary>
		[Description("Die ggf. spezielle Beschriftung der Nullwert-CheckBox  (falls diese angezeigt wird)")]
		[DefaultValue(null)]
		public string NullValueCheckBoxCaption
		{
			set
			{
				this.nullValueCheckBoxCaption = value;
				// A null caption hands the text back to the resource-based default, which
				// UpdateCultureSpecificValues sets before re-laying out.
				if (value == null)
				{
					UpdateCultureSpecificValues();
				}
				else
				{
					chkNullDate.Text = value;
				}
			}
			get
			{
				return this.nullValueCheckBoxCaption;
			}
		}
		/// <summary>
		/// Der Tooltip der Nullwert-CheckBox (falls diese angezeigt wird)
		/// </summary>
		[Description("Der Tooltip der Nullwert-CheckBox (falls diese angezeigt wird)")]
		[DefaultValue(null)]
		public string NullValueCheckBoxTooltip
		{
			set
			{
				// The tooltip is stored on the check box only; ToolTip below covers the combos.
				chkNullDate.ToolTip = value;
			}
			get
			{
				return chkNullDate.ToolTip;
			}
		}
		/// <summary>
		/// Gibt das kleinste in der Jahres-Liste sichtbare Jahr an
		/// </summary>
		[Description("Gibt das kleinste in der Jahres-Liste sichtbare Jahr an")]
		[DefaultValue(0)]
		[Category("Data")]
		public int ListYearMin
		{
			set
			{
				// The lists are rebuilt at once, so 0 switches back to the range relative to the
				// current year.
				listYearMin = value;
				FillCombos();
			}
			get
			{
				return listYearMin;
			}
		}
		/// <summary>
		/// Gibt das größte in der Jahres-Liste sichtbare Jahr an
		/// </summary>
		[Description("Gibt das größte in der Jahres-Liste sichtbare Jahr an")]
		[DefaultValue(0)]
		[Category("Data")]
		public int ListYearMax
		{
			set
			{
				listYearMax = value;
				FillCombos();
			}
			get
			{
				return listYearMax;
			}
		}
		/// <summary>
		/// Gibt die Sortierung der Jahres-Liste an
		/// </summary>
		[Description("Gibt die Sortierung der Jahres-Liste an")]
		[DefaultValue(true)]
		public bool ListYearAscendingSort
		{
			set
			{
				// Only stored; the order is applied when FillCombos next runs, for example through
				// ListYearMin, ListYearMax or MinuteStep.
				listYearAscendingSort = value;
			}
			get
			{
				return listYearAscendingSort;
			}
		}
		/// <summary>
		/// Gibt die Schrittweite der Einträge in der Minuten-ComboBox an
		/// </summary>
		[Description("Gibt die Schrittweite der Einträge in der Minuten-ComboBox an")]
		[DefaultValue(1)]
		[Category("Data")]
		public int MinuteStep
		{
			set
			{
				// A step of 10 produces 00, 10, 20, 30, 40 and 50 in the minute list.
				minuteStep = value;
				FillCombos();
			}
			get
			{
				return minuteStep;
			}
		}
		/// <summary>
		/// Gibt den horizontalen Abstand zwischen dem Datums- und dem Zeitbereich an
		/// </summary>
		[Description("Gibt den horizontalen Abstand zwischen dem Datums- und dem Zeitbereich an")]
		[DefaultValue(10)]
		public int DateTimeMargin
		{
			set
			{
				dateTimeMargin = value;
				// Re-layout places the time part with the new gap and recomputes the width.
				Initialize();
			}
			get
			{
				return dateTimeMargin;
			}
		}
		/// <summary>
		/// Legt fest ob die Angaben für Tag, Monat, Stunde und Minute immer zweistellig (mit gegebenenfalls führender 0) angezeigt werden
		/// </summary>
		[Description("Legt fest ob die Angaben für Tag, Monat, Stunde und Minute immer zweistellig (mit gegebenenfalls führender 0) angezeigt werden")]
		[DefaultValue(true)]
		public bool FormatNumbersWithLeadingZero
		{
			set
			{
				// Read only by the Date setter when it writes the field texts; the drop-down items
				// are always two-digit.
				formatNumbersWithLeadingZero = value;
			}
			get
			{
				return formatNumbersWithLeadingZero;
			}
		}
		/// <summary>
		/// Gibt an, ob und wie das Jahr beim Verlassen der Jahr-ComboBox normalisiert wird (aus ein- bis zweistelligen Angaben werden vierstellige)
		/// </summary>
		[Description("Gibt an, ob und wie das Jahr beim Verlassen der Jahr-ComboBox normalisiert wird (aus ein- bis zweistelligen Angaben werden vierstellige)")]
		[DefaultValue(typeof(YearNormalization), "None")]
		public YearNormalization YearNormalization
		{
			set
			{
				yearNormalization = value;
			}
			get
			{
				return yearNormalization;
			}
		}
		/// <summary>
		/// Gibt an, wie das Steuerelement hervorgehoben wird, wenn es den Fokus besitzt oder die Maus darüber liegt
		/// </summary>
		[Description("Gibt an, wie das Steuerelement hervorgehoben wird, wenn es den Fokus besitzt oder die Maus darüber liegt")]
		[DefaultValue(typeof(HighlightMode), "Frame")]
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public HighlightMode HighlightMode
		{
			set
			{
				// Each combo gets the same mode, and Initialize reruns because the separator
				// labels are inset by 2 pixels in Frame mode.
				if (highlightMode != value)
				{
					this.highlightMode = value;
					this.cboDay.HighlightMode = value;
					this.cboMonth.HighlightMode = value;
					this.cboYear.HighlightMode = value;
					this.cboHour.HighlightMode = value;
					this.cboMinute.HighlightMode = value;
					Initialize();
				}
			}
			get
			{
				return this.highlightMode;
			}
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
			set
			{
				// Assigning only on a real change avoids needless font-change processing in the
				// base control.
				if (base.Font != value) base.Font = value;
			}
			get
			{
				return base.Font;
			}
		}
		/// <summary>
		/// Gibt die Farbe der Textausgaben an
		/// </summary>
		[Description("Gibt die Farbe der Textausgaben an")]
		[Category("Appearance")]
		[DefaultValue(typeof(Color), "Black")]
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Color ForeColor
		{
			set
			{
				// Foreground colour goes to the combos and the separator labels; the getter takes
				// cboDay as representative.
				this.cboDay.ForeColor	=
				this.cboMonth.ForeColor	=
				this.cboYear.ForeColor	=
				this.cboHour.ForeColor	=
				this.cboMinute.ForeColor =
				this.lblColon.ForeColor	=
				this.lblPoint1.ForeColor	=
				this.lblPoint2.ForeColor	= value;
			}
			get
			{
				return this.cboDay.ForeColor;	// All subcontrols have the same color
			}
		}
		/// <summary>
		/// Gibt die Hintergrundfarbe an
		/// </summary>
		[Description("Gibt die Hintergrundfarbe an")]
		[Category("Appearance")]
		[DefaultValue(typeof(Color), "Transparent")]
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Color BackColor
		{
			set
			{
				// This property hides Control.BackColor and only colours the combos; the container
				// keeps the transparent background set in the constructor.
				this.cboDay.BackColor	=
				this.cboMonth.BackColor	=
				this.cboYear.BackColor	=
				this.cboHour.BackColor	=
				this.cboMinute.BackColor	= value;
			}
			get
			{
				return this.cboDay.BackColor;	// All subcontrols have the same color
			}
		}
		/// <summary>
		/// Definiert die Farbe des Rahmens
		/// </summary>
		[Description("Definiert die Farbe des Rahmens")]
		[Category("Appearance")]
		[DefaultValue(typeof(Color), "176,178,183")]
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Color BorderColor
		{
			set
			{
				// Border and focus colours are fanned out the same way and read back from cboDay.
				this.cboDay.BorderColor	=
				this.cboMonth.BorderColor	=
				this.cboYear.BorderColor	=
				this.cboHour.BorderColor	=
				this.cboMinute.BorderColor	= value;
			}
			get
			{
				return this.cboDay.BorderColor;	// All subcontrols have the same color
			}
		}
		/// <summary>
		/// Definiert die Textfarbe wenn das Steuerelement den Fokus besitzt oder die Maus darauf liegt. Gilt nur dann, wenn HighlightMode auf HighlightMode.Color steht.
		/// </summary>
		[Description("Definiert die Textfarbe wenn das Steuerelement den Fokus besitzt oder die Maus darauf liegt. Gilt nur dann, wenn HighlightMode auf HighlightMode.Color steht.")]
		[Category("Appearance")]
		[DefaultValue(typeof(Color), "Black")]
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Color FocussedForeColor
		{
			set
			{
				this.cboDay.FocussedForeColor	=
				this.cboMonth.FocussedForeColor	=
				this.cboYear.FocussedForeColor	=
				this.cboHour.FocussedForeColor	=
				this.cboMinute.FocussedForeColor	= value;
			}
			get
			{
				return this.cboDay.FocussedForeColor;	// All subcontrols have the same color
			}
		}
		/// <summary>
		/// Definiert die Hintergrundfarbe wenn das Steuerelement den Fokus besitzt oder die Maus darauf liegt. Gilt nur dann, wenn HighlightMode auf HighlightMode.Color steht.
		/// </summary>
		[Description("Definiert die Hintergrundfarbe wenn das Steuerelement den Fokus besitzt oder die Maus darauf liegt. Gilt nur dann, wenn HighlightMode auf HighlightMode.Color steht.")]
		[Category("Appearance")]
		[DefaultValue(typeof(Color), "Linen")]
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Color FocussedBackColor
		{
			set
			{
				this.cboDay.FocussedBackColor	=
				this.cboMonth.FocussedBackColor	=
				this.cboYear.FocussedBackColor	=
				this.cboHour.FocussedBackColor	=
				this.cboMinute.FocussedBackColor	= value;
			}
			get
			{
				return this.cboDay.FocussedBackColor;	// All subcontrols have the same color
			}
		}
		/// <summary>
		/// These base members are hidden from the property grid and code completion but still pass
		/// straight through to the base control.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override Image BackgroundImage
		{
			set
			{
				base.BackgroundImage = value;
			}
			get
			{
				return base.BackgroundImage;
			}
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override System.Windows.Forms.ImageLayout BackgroundImageLayout
		{
			set
			{
				base.BackgroundImageLayout = value;
			}
			get
			{
				return base.BackgroundImageLayout;
			}
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public new Padding Padding
		{
			set
			{
				base.Padding = value;
			}
			get
			{
				return base.Padding;
			}
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override string Text
		{
			get
			{
				return base.Text;
			}
			set
			{
				base.Text = value;
			}
		}

		/// <summary>
		/// Verwaltet den Wert des Steuerelements
		/// </summary>
		[Description("Verwaltet den Wert des Steuerelements")]
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Category("AlneTia-Datenbindung")]
		public object Value
		{
			// Wraps Date in NullableDateTime for data binding. When Date is null but the null box
			// is checked, MinValue is returned, so the explicit empty choice survives the round
			// trip.
			get
			{
				DateTime? date = Date;
				if (date.HasValue)
				{
					return new NullableDateTime(date.Value);
				}
				else if (showCheckBoxForNullValue && chkNullDate.Checked)
				{
					return new NullableDateTime(DateTime.MinValue);
				}
				else
				{
					return null;
				}
			}
			set
			{
				// Accepts null, DateTime, NullableDateTime or anything whose ToString parses as a
				// date in the current culture, such as the string "05.03.2024" in a day-month-year
				// culture; other values throw an ArgumentException.
				if (value == null)
				{
					Date = null;
				}
				else if (value is DateTime)
				{
					Date = (DateTime)value;
				}
				else if (value is NullableDateTime)
				{
					NullableDateTime nullableDate = (NullableDateTime)value;
					if (nullableDate.HasValue) Date = nullableDate.Value;
					else Date = null;
				}
				else
				{
					DateTime parsedDate;
					if (DateTime.TryParse(value.ToString(), out parsedDate))
					{
						Date = parsedDate;
					}
					else
					{
						throw new ArgumentException("The type '" + value.GetType().Name + "' could not be converted to DateTime or NullableDateTime");
					}
				}
			}
		}

		/// <summary>
		/// Gibt den Text an, der als ToolTip im Steuerelement erscheinen soll.
		/// </summary>
		[Description("Gibt den Text an, der als ToolTip im Steuerelement erscheinen soll.")]
		[Category("Data")]
		[DefaultValue(null)]
		public string ToolTip
		{
			set
			{
				this.toolTip = value;

				// The tooltip goes to the five combos; the null check box has its own through
				// NullValueCheckBoxTooltip.
				cboDay.ToolTip =
					cboMonth.ToolTip =
					cboYear.ToolTip =
					cboHour.ToolTip =
					cboMinute.ToolTip =
					value;
			}
			get
			{
				return this.toolTip;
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
			set
			{
				this.handleReturnAsTab = value;

				// The combos convert Return themselves, and their KeyPress is also forwarded to
				// this control's OnKeyPress, where the same flag is checked.
				this.cboYear.HandleReturnAsTab =
					this.cboMonth.HandleReturnAsTab =
					this.cboDay.HandleReturnAsTab =
						this.cboHour.HandleReturnAsTab =
						this.cboMinute.HandleReturnAsTab = value;
			}
			get
			{
				return this.handleReturnAsTab;
			}
		}

		#endregion

		#region IDataControl members

		/// <summary>
		/// The explicit interface members only store their values; the dynamic description is read
		/// back by GetNameForMessage.
		/// </summary>
		DynamicDataDescription IDataControl.DynamicDataDescription
		{
			get
			{
				return dynamicDataDescription;
			}
			set
			{
				dynamicDataDescription = value;
			}
		}
		bool IDataControl.IsDynamic
		{
			get
			{
				return isDynamic;
			}
			set
			{
				isDynamic = value;
			}
		}
		/// <summary>
		/// When set, Validate reports InputRequiredNotSet for an empty assembled string, unless the
		/// null check box is checked.
		/// </summary>
		[Category("AlneTia-Datenbindung"), DefaultValue(false)]
		public bool InputRequired
		{
			get
			{
				return inputRequired;
			}
			set
			{
				inputRequired = value;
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
		[Category("AlneTia-Datenbindung"), DefaultValue(true)]
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool Nullable
		{
			get
			{
				return nullable;
			}
			set
			{
				// Nullability decides whether empty input reads as null or MinValue, so Date is
				// re-read after a change.
				if (nullable != value) 		
				{
					nullable = value;
					if (Date != currentDate) 
					{
						currentDate = Date;
						OnDateChanged();
					}
				}
			}
		}
		/// <summary>
		/// Gibt einen Minimalwert für das Steuerelement an
		/// </summary>
		[Description("Gibt einen Minimalwert für das Steuerelement an")]
		[DefaultValue(null)]
		public object Minimum
		{
			// The bounds are inclusive: a date equal to Minimum or Maximum passes Validate.
			get
			{
				return minimum;
			}
			set
			{
				minimum = value;
			}
		}
		/// <summary>
		/// Gibt einen Maximalwert für das Steuerelement an
		/// </summary>
		[Description("Gibt einen Maximalwert für das Steuerelement an")]
		[DefaultValue(null)]
		public object Maximum
		{
			get
			{
				return maximum;
			}
			set
			{
				maximum = value;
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
				// Only null is accepted, because a length limit has no meaning for a date.
				if (value != null) throw new NotSupportedException( Globals.ResourceHandler.GetString( "exception_NotSupportedProperty", "MaximumLength", this.GetType().Name ) );
			}
		}
		/// <summary>
		/// Hier können Sie einen regulären Ausdruck angeben, der dann in ValidateInput verwendet wird, um die Eingabe zu überprüfen
		/// </summary>
		[Description("Hier können Sie einen regulären Ausdruck angeben, der dann in ValidateInput verwendet wird, um die Eingabe zu überprüfen")]
		[Category("Behavior")]
		public string InputValidationRegularExpression
		{
			set
			{
				// The expression is matched against the string form of Value, and only after
				// parsing, range and required checks have passed.
				inputValidationRegularExpression = value;
			}
			get
			{
				return inputValidationRegularExpression;
			}
		}
		[DefaultValue(false)]
		[Category("AlneTia-Datenbindung"), Browsable(false)]
		public bool AutoValidate
		{
			// When set, a failed OnValidating shows the first error in a dialog and cancels the
			// focus change.
			get
			{
				return autoValidate;
			}
			set
			{
				autoValidate = value;
			}
		}
		[DefaultValue(false)]
		[Category("AlneTia-Datenbindung")]
		public bool AutoCheckValidity
		{
			// When set, OnValidating only marks the combos valid or invalid and updates the error
			// provider.
			get
			{
				return autoCheckValidity;
			}
			set
			{
				autoCheckValidity = value;
			}
		}
		/// <summary>
		/// The public entry point writes its result to the error provider; the Date getter uses the
		/// same check without that side effect.
		/// </summary>
		public virtual ValidationResult ValidateInput(ErrorInfos errorInfos)
		{
			return ValidateInputInternal(errorInfos, true);
		}
		bool IDataControl.ValidateContentInValue
		{
			set
			{
				validateContentInValue = value;
			}
			get
			{
				return validateContentInValue;
			}
		}
		[Category("AlneTia-Datenbindung"), DefaultValue(null)]
		public Control CaptionLabel
		{
			set
			{
				captionLabel = value;
			}
			get
			{
				return captionLabel;
			}
		}
		/// <summary>
		/// Verwaltet den Namen der Klasse des Objekts, das über die spezielle AlneTia-Datenbindung an dieses Steuerelement gebunden werden kann
		/// </summary>
		[Description("Verwaltet den Namen der Klasse des Objekts, das über die spezielle AlneTia-Datenbindung an dieses Steuerelement gebunden werden kann")]
		[Category("AlneTia-Datenbindung")]
		public string DataObjectClassName
		{
			set
			{
				dataObjectClassName = value;
			}
			get
			{
				return dataObjectClassName;
			}
		}
		/// <summary>
		/// Verwaltet den Namen der Eigenschaft des Objekts, das über die spezielle AlneTia-Datenbindung an dieses Steuerelement gebunden werden kann
		/// </summary>
		[Description("Verwaltet den Namen der Eigenschaft des Objekts, das über die spezielle AlneTia-Datenbindung an dieses Steuerelement gebunden werden kann")]
		[Category("AlneTia-Datenbindung")]
		public string DataObjectPropertyName
		{
			set
			{
				dataObjectPropertyName = value;
			}
			get
			{
				return dataObjectPropertyName;
			}
		}
		/// <summary>
		/// Gibt den Typ zurück, der vom Steuerelement (u. a. über IAOControl.Value) verwaltet wird
		/// </summary>
		[Description("Gibt den Typ zurück, der vom Steuerelement (u. a. über IAOControl.Value) verwaltet wird")]
		[Browsable(false)]
		public virtual Type BaseType
		{
			get
			{
				// A nullable control reports NullableDateTime, matching what Value returns.
				if (nullable) return typeof(NullableDateTime);
				else return typeof(DateTime);
			}
		}
		[DefaultValue(typeof(Color), "Red")]
		[Category("Appearance"), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Color InvalidBackColor
		{
			set
			{
				this.cboYear.InvalidBackColor	=
					this.cboMonth.InvalidBackColor	=
					this.cboDay.InvalidBackColor	=
					this.cboHour.InvalidBackColor	=
					cboMinute.InvalidBackColor = value;
			}
			get
			{
				return this.cboYear.InvalidBackColor;	// All subcontrols have the same color
			}
		}
		/// <summary>
		/// Acts only when the state flips. Going back to valid also clears the error text; going to
		/// invalid sets no message, which the caller supplies through the error provider.
		/// </summary>
		public void SetValidationState(bool valid)
		{
			if (invalidValidation != !valid)
			{
				invalidValidation = !valid;

				((IDataControl)cboYear).SetValidationState(valid);
				((IDataControl)cboMonth).SetValidationState(valid);
				((IDataControl)cboDay).SetValidationState(valid);
				((IDataControl)cboHour).SetValidationState(valid);
				((IDataControl)cboMinute).SetValidationState(valid);

				if (valid)
				{				
					if (errorProvider != null) errorProvider.SetError(this, null);
				}
			}
		}
		[DefaultValue(null)]
		public AlneTia.Data.ErrorProvider ErrorProvider
		{
			get
			{
				return this.errorProvider;
			}
			set
			{
				this.errorProvider = value;
			}
		}
	/// <summary>
	/// The type is fixed to DateTime; Validate passes it to Utils.ConvertValueToBaseType when
	/// converting Minimum and Maximum.
	/// </summary>
	[DefaultValue(typeof(ValueTypeEnum), "DateTime")]
	[Browsable(false)]
	public ValueTypeEnum ValueType
	{
		get
		{
			return ValueTypeEnum.DateTime;
		}
		set
		{
			if (value != ValueTypeEnum.DateTime) throw new System.NotSupportedException(Globals.ResourceHandler.GetString("exception_dataTypeNotSupported", System.Enum.GetName(typeof(ValueTypeEnum), value), "ValueType", this.GetType().Name, "DateTime"));
		}
	}
		DataBindingBase IDataControl.DataObject
		{
			get;
			set;
		}
		/// <summary>
		/// Compares the current Value with compareValue at the precision the control shows: seconds
		/// are always dropped, the time is dropped when hidden and the day is set to 1 when the day
		/// is hidden. A null or empty value on either side becomes 0001-01-01, so null and MinValue
		/// count as equal. Showing 05.03.2024 without time against 2024-03-05 14:30 is therefore
		/// not dirty.
		/// </summary>
		public bool IsDirty(object compareValue)
		{
			object dbValue = this.Value;
			DateTime dbDate = new DateTime(); // DB
			if (dbValue is NullableDateTime)
			{
				if (((NullableDateTime)dbValue).HasValue)
				{
					dbDate = ((NullableDateTime)dbValue).Value;
				}
			}
			else if (dbValue is DateTime)
			{
				dbDate = ((DateTime)dbValue);
			}
			else
			{
				// Value is a NullableDateTime or null here; Convert.ToDateTime turns null into
				// DateTime.MinValue, so the catch only triggers for values that cannot be
				// converted.
				try
				{
					dbDate = Convert.ToDateTime(dbValue);
				}
				catch
				{
					return true;
				}
			}

			DateTime obsval = new DateTime();	// Object Display
			if (compareValue is NullableDateTime)
			{
				if (((NullableDateTime)compareValue).HasValue)
				{
					obsval = ((NullableDateTime)compareValue).Value;
				}
			}
			else if (compareValue is DateTime)
			{
				obsval = (DateTime)compareValue;
			}
			else
			{
				// An unconvertible compareValue keeps the default 0001-01-01 and is compared as
				// such.
				try
				{
					obsval = Convert.ToDateTime(compareValue);
				}
				catch
				{
				}
			}

			if (!showTime)
			{
				dbDate = dbDate.Date;
				obsval = obsval.Date;
			}
			// Only the day and finer parts are normalised; the year and month are always compared.
			if (showDay)
			{
				obsval = new DateTime(obsval.Year, obsval.Month, obsval.Day, obsval.Hour, obsval.Minute, 0, 0);
				dbDate = new DateTime(dbDate.Year, dbDate.Month, dbDate.Day, dbDate.Hour, dbDate.Minute, 0, 0);
			}
			else
			{
				obsval = new DateTime(obsval.Year, obsval.Month, 1, obsval.Hour, obsval.Minute, 0, 0);
				dbDate = new DateTime(dbDate.Year, dbDate.Month, 1, dbDate.Hour, dbDate.Minute, 0, 0);
			}

			return (obsval.CompareTo(dbDate) != 0);
		}

		#endregion

		#region IReadOnlySupport members

		/// <summary>
		/// Bestimmt, ob das Steuerelement schreibgeschützt ist
		/// </summary>
		[Description("Bestimmt, ob das Steuerelement schreibgeschützt ist")]
		[Category("Behavior")]
		[DefaultValue(false)]
		public bool ReadOnly
		{
			set
			{
				// The null check box is locked too, and OnValidating skips validation while
				// read-only.
				this.readOnly = value;
				this.cboDay.ReadOnly =
					this.cboMonth.ReadOnly =
					this.cboYear.ReadOnly =
					this.cboHour.ReadOnly =
					this.cboMinute.ReadOnly =
					chkNullDate.ReadOnly = value;
			}
			get
			{
				return this.readOnly;
			}
		}
		/// <summary>
		/// Bestimmt, ob das Steuerelement im ReadOnly-Modus mit einer grauen Vordergrundfarbe dargestellt wird
		/// </summary>
		[Description("Bestimmt, ob das Steuerelement im ReadOnly-Modus mit einer grauen Vordergrundfarbe dargestellt wird")]
		[DefaultValue(true)]
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool GrayForeColorIfReadOnly
		{
			get
			{
				return this.grayForeColorIfReadOnly;
			}
			set
			{
				this.grayForeColorIfReadOnly =
				this.cboDay.GrayForeColorIfReadOnly =
				this.cboMonth.GrayForeColorIfReadOnly =
				this.cboYear.GrayForeColorIfReadOnly =
					this.cboHour.GrayForeColorIfReadOnly =
					this.cboMinute.GrayForeColorIfReadOnly = value;
			}
		}

		#endregion

		#region ITabTrapable members

		/// <summary>
		/// Bestimmt, ob das Steuerelement die Betätigung der Tab-Taste abfängt und das KeyDown-Ereignis aufruft wenn die Tab-Taste betätigt wird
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
				// The combos trap Tab themselves; PreProcessMessage below covers messages that
				// reach this control.
				this.trapTab = value;
				this.cboDay.TrapTab =
					this.cboHour.TrapTab =
					this.cboMinute.TrapTab =
					this.cboMonth.TrapTab =
					cboYear.TrapTab = value;
			}
		}

		/// <summary>
		/// Tab navigation is left to the shared helper, with this control as the starting point.
		/// </summary>
		public void ProcessTabKey(bool forward)
		{
			Utils.ProcessTabKey(this, forward);
		}

		#endregion

		#region ICultureChange members

		/// <summary>
		/// The caption comes from the resource key unless a custom caption is set. Initialize
		/// reruns because field order and separator come from the current culture.
		/// </summary>
		public void UpdateCultureSpecificValues()
		{
			if (String.IsNullOrEmpty(this.nullValueCheckBoxCaption))
			{
				this.chkNullDate.Text = Globals.ResourceHandler.GetString("token_NotApplicable");
			}
			else
			{
				this.chkNullDate.Text = this.nullValueCheckBoxCaption;
			}
			// if the layout of the control has changed with the new language, do it now
			this.Initialize();
		}

		#endregion

		/// <summary>
		/// Builds a string in the current culture's order for DateTime.Parse in Validate. In a
		/// day-month-year culture with "." as separator, 05, 03 and 2024 give "05.03.2024". A
		/// required field left empty becomes "x" so parsing fails and Validate reports invalid
		/// input. A hidden or defaulted empty day or month becomes "1". The time is appended as "
		/// hh:mm".
		/// </summary>
		private string GetInputDateString()
		{
			DateFormatInfo dfInfo = DateFormatInfo.GetCurrentDateFormatInfo();

			string dc = dfInfo.CultureInfo.DateTimeFormat.DateSeparator;
			string tc = dfInfo.CultureInfo.DateTimeFormat.TimeSeparator;
			string dateString = null;
			if (!IsEmptyDateInput())
			{
				// day is null only when the day is shown, empty and not covered by
				// SetEmptyDayToDefault.
				string day = string.IsNullOrEmpty(this.cboDay.Text) ? ((showDay && !setEmptyDayToDefault) ? null : "1") : this.cboDay.Text;
				string month = string.IsNullOrEmpty(this.cboMonth.Text) ? ((showMonth && !setEmptyMonthToDefault) ? null : "1") : this.cboMonth.Text;
				string year = string.IsNullOrEmpty(this.cboYear.Text) ? null : this.cboYear.Text;
				if (day != null || month != null || year != null)
				{
					if (day == null) { day = "x"; }
					if (month == null) { month = "x"; }
					if (year == null) { year = "x"; }
				}
				// DateFormatInfo gives each part a position from 1 to 3; each slot takes the part
				// whose position matches, with the separator after the first two.
				if (dfInfo.DayPosition == 1) { dateString = day + dc; }
				else if (dfInfo.MonthPosition == 1) { dateString = month + dc; }
				else if (dfInfo.YearPosition == 1) { dateString = year + dc; }

				if (dfInfo.DayPosition == 2) { dateString = dateString + day + dc; }
				else if (dfInfo.MonthPosition == 2) { dateString = dateString + month + dc; }
				else if (dfInfo.YearPosition == 2) { dateString = dateString + year + dc; }

				if (dfInfo.DayPosition == 3) { dateString += day; }
				else if (dfInfo.MonthPosition == 3) { dateString += month; }
				else if (dfInfo.YearPosition == 3) { dateString += year; }
			}
			if (showTime)
			{
				// Time is appended only if hour or minute has text; a missing part is concatenated
				// as an empty string, so "14" with no minute gives " 14:", which does not parse.
				if (!String.IsNullOrEmpty(this.cboHour.Text) || !String.IsNullOrEmpty(this.cboMinute.Text))
				{
					string hour = String.IsNullOrEmpty(this.cboHour.Text) ? null : this.cboHour.Text;
					string minu = String.IsNullOrEmpty(this.cboMinute.Text) ? null : this.cboMinute.Text;

					dateString = dateString + " " + hour + tc + minu;
				}
			}
			return dateString;
		}
		/// <summary>
		/// Runs Validate first and, on failure, copies each message into errorInfos and, when
		/// asked, into the error provider. On success the optional regex check runs, and the error
		/// provider is cleared when everything passed.
		/// </summary>
		private ValidationResult ValidateInputInternal(ErrorInfos errorInfos, bool setErrorProvider)
		{
			StringCollection errors = new StringCollection();

			string dateTimeString = GetInputDateString();

			ValidationResult result = Validate(dateTimeString, errors);
			if (result != ValidationResult.Valid)
			{
				// GetErrorString joins the collected messages into the single text the error
				// provider shows.
				if (setErrorProvider && errorProvider != null) errorProvider.SetError(this, DataBindingBase.GetErrorString(errors));
				if (errorInfos != null)
				{
					for (int i = 0; i < errors.Count; i++)
					{
						errorInfos.Add(new ErrorInfo(errors[i], this));
					}
				}
				return result;
			}
			else
			{
				if (inputValidationRegularExpression != null && !validatingRegularExpression)
				{
					bool isMatch;
					validatingRegularExpression = true;
					try
					{
						// The guard is set around the match, and reset in finally, so that reading
						// Value here cannot start this check a second time.
						isMatch = Regex.IsMatch(Value.ToString(), inputValidationRegularExpression);
					}
					finally
					{
						validatingRegularExpression = false;
					}
					if (isMatch == false)
					{
						string message = Globals.ResourceHandler.GetString("error_InputInvalidValue", GetNameForMessage());
						if (errorInfos != null)
						{
							if (errorInfos != null) errorInfos.Add(new ErrorInfo(message, this));
						}
						if (setErrorProvider && errorProvider != null) errorProvider.SetError(this, message);
						return ValidationResult.InvalidByRegularExpression;
					}
				}

				if (setErrorProvider && errorProvider != null) errorProvider.SetError(this, null);
				return ValidationResult.Valid;
			}
		}
		/// <summary>
		/// Prüft die Eingabe auf ein gültiges Datum, Minimum, Maximum und Pflichteingabe
		/// </summary>
		private ValidationResult Validate(string value, StringCollection errors)
		{
			// Checks run in a fixed order: parse, minimum, maximum, required, ValidatingInput
			// event. The first failure returns, and every failure path adds exactly one message.
			// Any exception, from parsing or from converting the bounds, becomes Invalid with a
			// generic message.
			try
			{
				if (value != null && value != "")
				{
					// Parsing uses the current culture, which matches the order and separator
					// GetInputDateString used.
					DateTime tmpDate = DateTime.Parse(value);
					if (validateContentInValue)
					{
						CultureInfo usCulture = CultureInfo.GetCultureInfo("en-US");
						if (minimum != null)
						{
							DateTime min = Convert.ToDateTime(Utils.ConvertValueToBaseType(minimum, ValueType, "Minimum", true));
							// The comparison is strict, so a date equal to the minimum still
							// passes.
							if (tmpDate < min)
							{
								if (errors != null) errors.Add(Globals.ResourceHandler.GetString("error_InputMinimumViolation", GetNameForMessage(), min.ToString()));
								return ValidationResult.MinimumViolation;
							}
						}
						if (maximum != null)
						{
							DateTime max = Convert.ToDateTime(Utils.ConvertValueToBaseType(maximum, ValueType, "Maximum", true));
							if (tmpDate > max)
							{
								if (errors != null) errors.Add(Globals.ResourceHandler.GetString("error_InputMaximumViolation", GetNameForMessage(), max.ToString()));
								return ValidationResult.MaximumViolation;
							}
						}
					}
				}

				if (validateContentInValue)
				{
					// The assembled string is empty only when both date and time fields are empty.
					// A checked null box counts as an answer and satisfies the requirement.
					if ((inputRequired || inputConditionallyRequired) && (value == null || value.Trim().Length == 0) && !(showCheckBoxForNullValue && chkNullDate.Checked))
					{
						string message = Globals.ResourceHandler.GetString("error_InputRequired", GetNameForMessage());
						if (errors != null)
						{
							if (errors != null) errors.Add(message);
						}
						return ValidationResult.InputRequiredNotSet;
					}
					else
					{
						// Subscribers get a chance to reject the input only after all built-in
						// checks passed; they report through IsValid and InvalidMessage.
						if (ValidatingInput != null)
						{
							ValidatingInputEventArgs eventValidateArgs = new ValidatingInputEventArgs();
							ValidatingInput(this, eventValidateArgs);
							if (!eventValidateArgs.IsValid)
							{
								if (errors != null)
								{
									errors.Add(eventValidateArgs.InvalidMessage);
								}
								return ValidationResult.ValidationFaild;
							}
						}
					}
				}

				return ValidationResult.Valid;
			}
			catch
			{
				if (errors != null)errors.Add(Globals.ResourceHandler.GetString("error_InputInvalidValue", GetNameForMessage()));
				return ValidationResult.Invalid;
			}
		}
		/// <summary>
		/// The name used in messages prefers the caption label's text, then the dynamic
		/// description's caption, then the bound property name and finally the control's Name.
		/// </summary>
		private string GetNameForMessage()
		{
			if (captionLabel != null) return captionLabel.Text;
			else if (((IDataControl)this).DynamicDataDescription != null && ((IDataControl)this).DynamicDataDescription.Caption != null) return ((IDataControl)this).DynamicDataDescription.Caption;
			else if (DataObjectPropertyName != null) return DataObjectPropertyName;
			else return Name;
		}
		/// <summary>
		/// Days are always 01 to 31 and months 01 to 12, whatever the month; the Date getter
		/// catches impossible dates. Years are added as integers, hours as 00 to 23.
		/// </summary>
		private void FillCombos()
		{
			cboDay.Items.Clear();
			cboMonth.Items.Clear();
			cboYear.Items.Clear();
			cboMinute.Items.Clear();
			cboHour.Items.Clear();

			for (int i = 1; i < 32; i++)
			{
				cboDay.Items.Add(String.Format("{0:00}", i));
			}
			for (int i = 1; i < 13; i++)
			{
				cboMonth.Items.Add(String.Format("{0:00}", i));
			}
			// With the default range and a current year of 2024 the list runs from 1994 to 2029.
			int yearMin = (listYearMin != 0 ? listYearMin : DateTime.Now.Year - 30);
			int yearMax = (listYearMax != 0 ? listYearMax : DateTime.Now.Year + 5);
			if (listYearAscendingSort)
			{
				for (int i = yearMin; i <= yearMax; i++)
				{
					cboYear.Items.Add(i);
				}
			}
			else
			{
				for (int i = yearMax; i >= yearMin; i--)
				{
					cboYear.Items.Add(i);
				}
			}
			for (int i = 0; i < 24; i++)
			{
				cboHour.Items.Add(String.Format("{0:00}", i));
			}
			for (int i = 0; i < 60; i += minuteStep)
			{
				cboMinute.Items.Add(String.Format("{0:00}", i));
			}
		}
		/// <summary>
		/// Layouteinstellungen
		/// </summary>
		private void Initialize()
		{
			// Separator text and field order both come from the current culture's date format.
			DateFormatInfo dfInfo = DateFormatInfo.GetCurrentDateFormatInfo();

			this.lblPoint1.Text = dfInfo.CultureInfo.DateTimeFormat.DateSeparator;
			this.lblPoint2.Text = dfInfo.CultureInfo.DateTimeFormat.DateSeparator;

			// evtl. nicht alle Bereiche anzeigen

			cboDay.Visible = showDay;
			// Only day and month can be hidden; the year combo always stays visible.
			cboMonth.Visible = showMonth;

			this.lblPoint1.Visible =
				this.lblPoint2.Visible = false;

			// left is the running x position. Each of the three slots places the part whose
			// culture position matches, skipping a hidden day or month, and inserts a separator
			// label only if something was placed before it. With the designer widths and order
			// day, month, year, day sits at 0, lblPoint1 at 48, month at 56, lblPoint2 at 104,
			// year at 112, ending at 176.
			int left = 0;
			bool firstControl = false;
			if (dfInfo.DayPosition == 1 && showDay)
			{
				cboDay.Left = left;
				left += cboDay.Width;
				firstControl = true;
			}
			else if (dfInfo.MonthPosition == 1 && showMonth)
			{
				cboMonth.Left = left;
				left += cboMonth.Width;
				firstControl = true;
			}
			else if (dfInfo.YearPosition == 1)
			{
				cboYear.Left = left;
				left += cboYear.Width;
				firstControl = true;
			}

			bool secondControl = false;
			if (dfInfo.DayPosition == 2 && showDay)
			{
				if (firstControl)
				{
					this.lblPoint1.Visible = true;
					this.lblPoint1.Left = left;
					left = this.lblPoint1.Left + this.lblPoint1.Width;
				}
				cboDay.Left = left;
				left = cboDay.Left + cboDay.Width;
				secondControl = true;
			}
			else if (dfInfo.MonthPosition == 2 && showMonth)
			{
				if (firstControl)
				{
					this.lblPoint1.Visible = true;
					this.lblPoint1.Left = left;
					left = this.lblPoint1.Left + this.lblPoint1.Width;
				}
				cboMonth.Left = left;
				left = cboMonth.Left + cboMonth.Width;
				secondControl = true;
			}
			else if (dfInfo.YearPosition == 2)
			{
				if (firstControl)
				{
					this.lblPoint1.Visible = true;
					this.lblPoint1.Left = left;
					left = this.lblPoint1.Left + this.lblPoint1.Width;
				}
				cboYear.Left = left;
				left = cboYear.Left + cboYear.Width;
				secondControl = true;
			}

			if (dfInfo.DayPosition == 3 && showDay)
			{
				if (firstControl || secondControl)
				{
					this.lblPoint2.Visible = true;
					this.lblPoint2.Left = left;
					left = this.lblPoint2.Left + this.lblPoint2.Width;
				}
				cboDay.Left = left;
				left = cboDay.Left + cboDay.Width;
			}
			else if (dfInfo.MonthPosition == 3 && showMonth)
			{
				if (firstControl || secondControl)
				{
					this.lblPoint2.Visible = true;
					this.lblPoint2.Left = left;
					left = this.lblPoint2.Left + this.lblPoint2.Width;
				}
				cboMonth.Left = left;
				left = cboMonth.Left + cboMonth.Width;
			}
			else if (dfInfo.YearPosition == 3)
			{
				if (firstControl || secondControl)
				{
					this.lblPoint2.Visible = true;
					this.lblPoint2.Left = left;
					left = this.lblPoint2.Left + this.lblPoint2.Width;
				}
				cboYear.Left = left;
				left = cboYear.Left + cboYear.Width;
			}

			// step is the pixel gap between the last field and the null check box.
			int step = 3;
			int totalWidth;
			if (showTime)
			{
				cboHour.Visible =
					lblColon.Visible =
					cboMinute.Visible = true;

				// Continuing the example with a margin of 10: hour at 186, colon at 234, minute at
				// 242, ending at 290 without the check box.
				cboHour.Left = left + dateTimeMargin;
				lblColon.Left = cboHour.Left + cboHour.Width;
				cboMinute.Left = lblColon.Left + lblColon.Width;
				if (showCheckBoxForNullValue)
				{
					chkNullDate.Visible = true;
					chkNullDate.Left = cboMinute.Left + cboMinute.Width + step;
					totalWidth = chkNullDate.Left + chkNullDate.Width;
				}
				else
				{
					chkNullDate.Visible = false;
					totalWidth = cboMinute.Left + cboMinute.Width;
				}
			}
			else
			{
				cboHour.Visible =
					cboMinute.Visible =
					lblColon.Visible = false;
				// Without time, the check box follows whichever date field ends up last on screen:
				// the day if the order is year, month, day; the month if the month comes after the
				// year; otherwise the year, as in day-month-year order.
				if (showCheckBoxForNullValue && dfInfo.MonthPosition > dfInfo.YearPosition && dfInfo.DayPosition > dfInfo.MonthPosition && this.showDay)
				{
					chkNullDate.Visible = true;
					chkNullDate.Left = cboDay.Left + cboDay.Width + step;
					totalWidth = chkNullDate.Left + chkNullDate.Width;
				}
				else if (showCheckBoxForNullValue && dfInfo.MonthPosition > dfInfo.YearPosition && this.showMonth)
				{
					chkNullDate.Visible = true;
					chkNullDate.Left = cboMonth.Left + cboMonth.Width + step;
					totalWidth = chkNullDate.Left + chkNullDate.Width;
				}
				else if (showCheckBoxForNullValue)
				{
					chkNullDate.Visible = true;
					chkNullDate.Left = cboYear.Left + cboYear.Width + step;
					totalWidth = chkNullDate.Left + chkNullDate.Width;
				}
				else
				{
					chkNullDate.Visible = false;
					totalWidth = left;
				}
			}

			// The control always sizes itself to its content. Setting Width raises OnSizeChanged,
			// which reruns Initialize; the rerun computes the same size, so no further change
			// follows.
			Width = totalWidth;
			Height = cboYear.Height;

			// In Frame mode the separator labels are inset 2 pixels top and bottom so they stay
			// clear of the frame drawn around the fields.
			if (this.HighlightMode == HighlightMode.Frame)
			{
				this.lblColon.Top = 2;
				this.lblColon.Height = Height - 4;
				this.lblPoint1.Top = 2;
				this.lblPoint1.Height = Height - 4;
				this.lblPoint2.Top = 2;
				this.lblPoint2.Height = Height - 4;
			}
			else
			{
				this.lblColon.Height = Height;
				this.lblPoint1.Top = 0;
				this.lblPoint1.Height = Height;
				this.lblPoint2.Top = 0;
				this.lblPoint2.Height = Height;
			}
		}
		/// <summary>
		/// With time shown, input counts as empty only if hour and minute are empty as well.
		/// </summary>
		private bool IsEmptyInput()
		{
			bool emptyDate = IsEmptyDateInput();
			if (showTime)
			{
				return emptyDate && String.IsNullOrEmpty(this.cboHour.Text) && String.IsNullOrEmpty(this.cboMinute.Text);
			}
			else
			{
				return emptyDate;
			}
		}
		/// <summary>
		/// Only visible fields count towards emptiness; the year is always part of the test.
		/// </summary>
		private bool IsEmptyDateInput()
		{
			return (ShowDay && ShowMonth && String.IsNullOrEmpty(this.cboDay.Text) && String.IsNullOrEmpty(this.cboMonth.Text) && String.IsNullOrEmpty(this.cboYear.Text)) ||
				(!ShowDay && ShowMonth && String.IsNullOrEmpty(this.cboMonth.Text) && String.IsNullOrEmpty(this.cboYear.Text)) ||
				(ShowDay && !ShowMonth && String.IsNullOrEmpty(this.cboDay.Text) && String.IsNullOrEmpty(this.cboYear.Text)) ||
				(!ShowDay && !ShowMonth && String.IsNullOrEmpty(this.cboYear.Text));
		}
		/// <summary>
		/// With TrapTab on, a Tab key-down is handed to OnKeyDown with the current modifiers, so
		/// Shift+Tab arrives as Keys.Tab | Keys.Shift, and is reported as handled so focus does not
		/// move.
		/// </summary>
		public override bool PreProcessMessage(ref Message msg)
		{
			if (this.trapTab)
			{
				// -> this is a TabTrappingControl
				if (msg.Msg == 0x0100) // WM_KEYDOWN
				{
					// WParam holds only the virtual key code, which is why modifiers are added
					// from ModifierKeys.
					Keys keyData = (Keys)(int)msg.WParam;
					if (keyData == Keys.Tab)
					{
						this.OnKeyDown(new KeyEventArgs(Keys.Tab | ModifierKeys));
						return true;
					}
				}
			}
			return base.PreProcessMessage(ref msg);
		}
		/// <summary>
		/// The combos forward their KeyPress here through cbo_KeyPress, so Return in any field is
		/// turned into a Tab.
		/// </summary>
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			if (handleReturnAsTab)
			{
				if (e.KeyChar == '\r')
				{
					Utils.SimulateTab(this);
					e.Handled = true;
				}
			}
			base.OnKeyPress(e);
		}
		/// <summary>
		/// Focus is passed to the first field: the day if visible, otherwise the month.
		/// </summary>
		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			if (showDay) cboDay.Focus();
			else cboMonth.Focus();
		}
		/// <summary>
		/// Uses Validate directly, so the regex check does not run here. On failure it marks the
		/// fields, sets the error text, optionally shows the first message and cancels, then
		/// returns without calling base.OnValidating, so Validating subscribers only see valid
		/// input.
		/// </summary>
		protected override void OnValidating(CancelEventArgs e)
		{
			if ((autoValidate || autoCheckValidity) && !readOnly)
			{
				StringCollection errors = new StringCollection();
				ValidationResult validationResult = Validate(GetInputDateString(), errors);
				if (validationResult == ValidationResult.Valid)
				{
					if (autoCheckValidity)
					{
						SetValidationState(true);
					}
					if (errorProvider != null) errorProvider.SetError(this, null);
				}
				else
				{
					if (autoCheckValidity)
					{
						SetValidationState(false);
					}
					if (errorProvider != null) errorProvider.SetError(this, DataBindingBase.GetErrorString(errors));
					if (autoValidate)
					{
						// errors holds at least one entry here, because every failing path in
						// Validate adds a message.
						AOMessageDialog.ShowInputError(errors[0]);
						e.Cancel = true;
					}
					return;
				}
			}

			base.OnValidating(e);
		}
		/// <summary>
		/// Any size change from outside is replaced by the width Initialize computes from the
		/// visible fields.
		/// </summary>
		protected override void OnSizeChanged(EventArgs e)
		{
			Initialize();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint (e);
		}

		#region Handling der Werte

		/// <summary>
		/// Picking an item commits the date immediately, while typed text is only committed by the
		/// Leave handlers; either way a pending invalid marking is cleared.
		/// </summary>
		private void cbo_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (Date != currentDate) 
			{
				currentDate = Date;
				OnDateChanged();
			}
			if (invalidValidation) SetValidationState(true);
		}

		/// <summary>
		/// Typing into any field cancels an explicit empty choice and clears the error marking and
		/// text, but DateChanged waits until the field is left.
		/// </summary>
		private void cbo_TextChanged(object sender, EventArgs e)
		{
			if (showCheckBoxForNullValue)
			{
				if (((AOComboBox)sender).Text != null && ((AOComboBox)sender).Text.Trim().Length > 0)
				{
					chkNullDate.Checked = false;
				}
			}
			if (invalidValidation)
			{
				SetValidationState(true);
				if (errorProvider != null) errorProvider.SetError(this, null);
			}
		}

		#endregion

		#region Handling der Tastatureingabe

		/// <summary>
		/// Key events from the inner combos are re-raised on this control so subscribers to its own
		/// KeyDown and KeyPress see them.
		/// </summary>
		private void cbo_KeyDown(object sender, KeyEventArgs e)
		{
			OnKeyDown(e);
		}

		private void cbo_KeyPress(object sender, KeyPressEventArgs e)
		{
			OnKeyPress(e);
		}

		#endregion

		#region Handling Anzahl der Ziffern / Normalisierung der Jahreslänge

		/// <summary>
		/// Bei der Normalisierung der Jahreseingabe muss man auf lang-kurz/kurz-lang Verläufe reagieren!
		/// </summary>
		private void cboYear_Leave(object sender, EventArgs e)
		{
			// Only one- or two-digit entries are widened. currentYear is the start of the century:
			// 2024 gives 2000, so "7" becomes 2007. With CurrentCenturyNoFutureDate the date built
			// from the entered day and month decides: if it lies in the future, the previous
			// century is used, so "99" in 2024 becomes 1999.
			if (yearNormalization != YearNormalization.None && cboYear.Text != null && (cboYear.Text.Length == 1 || cboYear.Text.Length == 2))
			{
				int day = -1, month = -1, year = -1;
				if (Int32.TryParse(cboYear.Text, out year))
				{
					int currentYear = DateTime.Now.Year / 100 * 100;
					int nextYear = currentYear + year;
					switch (yearNormalization)
					{
						case YearNormalization.CurrentCentury:
						{
							cboYear.Value = nextYear;
							break;
						}
						case YearNormalization.CurrentCenturyNoFutureDate:
						{
							// Empty or non-numeric day or month parse as 0, which makes the first
							// construction fail.
							Int32.TryParse(cboDay.Text, out day);
							Int32.TryParse(cboMonth.Text, out month);
							DateTime enteredDate;
							try
							{
								enteredDate = new DateTime(nextYear, month, day);
							}
							catch
							{
								// Clamping turns 31.02. into 28.02. If day or month is still 0,
								// the date falls back to 31 December, so "30" with no day and
								// month in 2024 gives 2030-12-31, which is in the future, and so
								// 1930.
								month = Math.Min(month, 12);
								day = Math.Min(day, 28);
								try
								{
									enteredDate = new DateTime(nextYear, month, day);
								}
								catch
								{
									enteredDate = new DateTime(nextYear, 12, 31);
								}
							}
							if (enteredDate <= DateTime.Now)
							{
								cboYear.Value = nextYear;
							}
							else
							{
								cboYear.Value = currentYear - 100 + year;
							}
							break;
						}
						// Any other enum value is rejected at the moment the year field is left.
						default:
							throw new Exception("Unknown YearNormalization value '" + yearNormalization + "'");
					}
				}
			}
			// Date is re-read after normalisation so DateChanged sees the widened year.
			if (Date != currentDate)
			{
				currentDate = Date;
				OnDateChanged();
			}
		}

		#endregion

		/// <summary>
		/// Leaving a field commits typed text and raises DateChanged only if the assembled date
		/// actually changed.
		/// </summary>
		private void cboMonth_Leave(object sender, EventArgs e)
		{
			if (Date != currentDate) 
			{
				currentDate = Date;
				OnDateChanged();
			}
		}
		private void cboDay_Leave(object sender, EventArgs e)
		{
			if (Date != currentDate) 
			{
				currentDate = Date;
				OnDateChanged();
			}
		}
		private void cboHour_Leave(object sender, EventArgs e)
		{
			if (Date != currentDate) 
			{
				currentDate = Date;
				OnDateChanged();
			}
		}
		private void cboMinute_Leave(object sender, EventArgs e)
		{
			if (Date != currentDate) 
			{
				currentDate = Date;
				OnDateChanged();
			}
		}
		/// <summary>
		/// Only user clicks push a new Date. The Date setter and cbo_TextChanged change Checked
		/// themselves, and ignoring those avoids a loop. Checking sets MinValue, unchecking sets
		/// null, and both clear the fields.
		/// </summary>
		private void chkNullDate_CheckedChanged(object sender, CheckedChangedEventArgs e)
		{
			if(e.ChangedByUser)
			{
				if(showCheckBoxForNullValue)
				{
					if(chkNullDate.Checked)
					{
						Date = DateTime.MinValue;
					}
					else
					{
						Date = null;
					}
				}
			}
			if (invalidValidation)
			{
				SetValidationState(true);
			}
		}
		/// <summary>
		/// The event carries empty arguments; subscribers read Date for the new value.
		/// </summary>
		private void OnDateChanged()
		{
			if (DateChanged != null) DateChanged(this, new EventArgs());
		}
	}
}
