/*
 * Draws an analog clock face with second, minute and hour hands, an AM/PM label and an optional
 * digital readout, and lets the user drag the hands or click the label to set the time. The time
 * field is the state shared by painting, the mouse handlers and the timer. ShowCurrentTime starts
 * a one-second timer that overwrites it with the current time, and Adjustable turns that off. A
 * drag starts in OnMouseDown, which stores in UserAction the hand under the pointer. It continues
 * in OnMouseMove, which rebuilds the time from the pointer angle, and ends in OnMouseUp. Painting
 * stores the label bounds in infoRectangle for the OnMouseDown hit test.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using AlneTia.Utils;

namespace AlneTia.Controls
{
	///
	///	Implements a Clock Control.
	///	
	[DefaultEvent("TimeChanged")]
	public class AOClock : Control, IReadOnlySupport, ICultureChange
	{
		/// <summary>
		/// Created on the first switch of ShowCurrentTime to true and then reused; it stays null if
		/// live time is never turned on.
		/// </summary>
		private Timer timer = null;
		/// <summary>
		/// Bounds of the AM/PM label from the last paint; OnMouseDown hit-tests against it, so it
		/// is empty until the control has painted once.
		/// </summary>
		private Rectangle infoRectangle;
		/// <summary>
		/// Drags rewrite only its time of day; its date part is kept.
		/// </summary>
		private DateTime time;

		/// <summary>
		/// Drag mode chosen on mouse down and cleared on mouse up; InfoClicked marks a press on the
		/// AM/PM label rather than a hand drag.
		/// </summary>
		private enum UserActionEnum
		{
			None,
			SecondMove,
			MinuteMove,
			HourMove,
			InfoClicked
		}

		private UserActionEnum UserAction = UserActionEnum.None;

		private bool showSecondHand = true;
		private bool adjustable	= false;
		private bool showDigitalTime = false;

		///
		/// TimeChanged event.
		///
		public event EventHandler TimeChanged;

		/// <summary>
		/// Raised by OnMouseMove when a drag carries the time from between 21 and 23 o'clock to
		/// between 0 and 3 o'clock; the control keeps its date, so any date change is left to the
		/// handler.
		/// </summary>
		public event EventHandler UserAdjustedToNextDay;

		/// <summary>
		/// Counterpart of UserAdjustedToNextDay for a drag from 0 to 3 o'clock back to 21 to 23
		/// o'clock.
		/// </summary>
		public event EventHandler UserAdjustedToPreviousDay;

		/// <summary>
		/// Fills only the clock circle; the control's own background is set transparent in the
		/// constructor, so the corners outside the circle show the parent.
		/// </summary>
		private Color backColor = Color.White;
		private Color borderColor = Color.FromArgb(0x55, 0x55, 0x5c);
		private Color hourHandColor = Color.FromArgb(0x55, 0x55, 0x5c);
		private Color minuteHandColor = Color.FromArgb(0x55, 0x55, 0x5c);
		private Color secondHandColor = Color.LightSteelBlue;
		private Color centerPointColor = Color.LightSteelBlue;
		private int borderWidth = 2;
		private int borderMargin = 5;

		///
		/// Constructor.
		///
		public AOClock()
		{
			// User painting with double buffering redraws the whole face on each resize without
			// flicker; Selectable is turned off so the clock does not take keyboard focus.
			SetStyle(ControlStyles.UserPaint
				| ControlStyles.ResizeRedraw
				| ControlStyles.SupportsTransparentBackColor
				| ControlStyles.AllPaintingInWmPaint
				| ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.Selectable, false);

			this.Font = Globals.DefaultFont;
			// base.BackColor is transparent while the new BackColor property holds only the circle
			// fill, so the two colours are independent.
			base.BackColor = Color.Transparent;
			base.ForeColor = Globals.DefaultForeColor;

			this.Size = new Size(150, 150);
		}
		
		///
		/// Defines the time shown by the clock.
		///
		[Description("Gibt die Zeit an, die die Uhr darstellen soll (wenn ShowCurrentTime false ist)")]
		[DefaultValue(false)]
		public DateTime Time
		{
			get
			{
				return time;
			}
			set
			{
				// There is no equality check, so every assignment raises TimeChanged and repaints,
				// even with the same value.
				time = value;

				OnTimeChanged();

				this.Invalidate();
			}
		}

		private bool showCurrentTime;

		[Description("Gibt an, ob die Uhr die aktuelle Zeit (fortlaufend) anzeigen soll")]
		[DefaultValue(false)]
		public bool ShowCurrentTime
		{
			get
			{
				return showCurrentTime;
			}
			set
			{
				showCurrentTime = value;

				if (value)
				{
					// The timer is built once and kept; turning live time off only disables it.
					// Each tick, every 1000 ms, replaces time with DateTime.Now.
					if (timer == null)
					{
						timer = new Timer();
						timer.Interval = 1000;
						timer.Tick += new EventHandler(timer_Tick);
					}

					timer.Enabled = true;
					// Live time and manual adjustment are mutually exclusive. The Adjustable
					// setter clears showCurrentTime in the same way and stops a running timer.
					adjustable = false;
				}
				else
				{
					if (timer != null)
						timer.Enabled = false;
				}
			}
		}

		[Description("Definiert, ob der Sekundenzeiger angezeigt wird")]
		[DefaultValue(true)]
		public bool ShowSecondHand
		{
			get
			{
				return showSecondHand;
			}
			set
			{
				showSecondHand = value;
				this.Invalidate();
			}
		}

		[Description("Definiert, ob die Uhr (mit der Maus) einstellbar ist")]
		[DefaultValue(false)]
		public bool Adjustable
		{
			get
			{
				return adjustable;
			}
			set
			{
				adjustable = value;

				// Turning adjustment on sets ShowCurrentTime to false, which stops the timer;
				// turning it off does not restart live time.
				if (value)
					ShowCurrentTime = false;
			}
		}

		[Description("Definiert, ob die digitale Uhrzeit ebenfalls angezeigt wird")]
		[DefaultValue(false)]
		public bool ShowDigitalTime
		{
			get
			{
				return showDigitalTime;
			}
			set
			{
				showDigitalTime = value;

				this.Invalidate();
			}
		}

		///
		/// Font is a reimplemented property because this is a user control and does not get this property directly.
		///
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

		///
		/// ForeColor is a reimplemented property and does not have to be set at designtime
		///
		[Description("Gibt die Farbe der Textausgaben an")]
		[Category("Appearance")]
		[DefaultValue(typeof(Color), "Black")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable( false )]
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
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public new Color BackColor
		{
			get
			{
				return backColor;
			}
			set
			{
				backColor = value;
				this.Invalidate();
			}
		}

		[Description("Definiert die Farbe des Rahmens")]
		[DefaultValue(typeof(Color), "85, 85, 92")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Color BorderColor
		{
			get
			{
				return borderColor;
			}
			set
			{
				borderColor = value;
				this.Invalidate();
			}
		}

		[Description("Gibt die Farbe des Stundenzeigers an")]
		[DefaultValue(typeof(Color), "85, 85, 92")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Color HourHandColor
		{
			get
			{
				return hourHandColor;
			}
			set
			{
				hourHandColor = value;
				this.Invalidate();
			}
		}

		[Description("Gibt die Farbe des Minutenzeigers an")]
		[DefaultValue(typeof(Color), "85, 85, 92")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Color MinuteHandColor
		{
			get
			{
				return minuteHandColor;
			}
			set
			{
				minuteHandColor = value;
				this.Invalidate();
			}
		}

		[Description("Gibt die Farbe des Sekundenzeigers an")]
		[DefaultValue(typeof(Color), "LightSteelBlue")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Color SecondHandColor
		{
			get
			{
				return secondHandColor;
			}
			set
			{
				secondHandColor = value;
				this.Invalidate();
			}
		}

		[Description("Gibt die Farbe des Mittelpunkts an")]
		[DefaultValue(typeof(Color), "LightSteelBlue")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Color CenterPointColor
		{
			get
			{
				return centerPointColor;
			}
			set
			{
				centerPointColor = value;
				this.Invalidate();
			}
		}

		[Description("Definiert die Breite des Rahmens um die Uhr")]
		[DefaultValue(2)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public int BorderWidth
		{
			get
			{
				return borderWidth;
			}
			set
			{
				borderWidth = value;
				this.Invalidate();
			}
		}

		[Description("Definiert den Rand zwischen dem Rahmen der Uhr und den Ziffern")]
		[DefaultValue(5)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public int BorderMargin
		{
			get
			{
				return borderMargin;
			}
			set
			{
				borderMargin = value;
				this.Invalidate();
			}
		}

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

		///
		/// BackgroundImage is a reimplemented property and does not have to be set at designtime
		///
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

		///
		/// BackgroundImageLayout is a reimplemented property and does not have to be set at designtime
		///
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

		///
		/// OnPaint event. Does the painting of the control.
		///
		/// Argument with PaintEvent infos.
		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;

			g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

			using (Brush brush = new SolidBrush(ForeColor))
			{
				// rayX and rayY are half the size minus 10 pixels, so on a non-square control the
				// hands and numerals follow an ellipse; e.g. 150x150 gives centre (75,75) and ray
				// 65.
				int middleX = this.Width / 2;
				int middleY = this.Height / 2;
				int rayX = (this.Width / 2) - 10;
				int rayY = (this.Height / 2) - 10;

				using (Brush b = new SolidBrush(backColor))
				{
					// The face is inset 2 pixels on each side so the default 2-pixel border pen,
					// which straddles the ellipse edge, is not clipped.
					g.FillEllipse(b, 2, 2, this.Width - 4, this.Height - 4);
				}

				using (Pen p = new Pen(borderColor, borderWidth))
				{
					g.DrawEllipse(p, 2, 2, this.Width - 4, this.Height - 4);
				}
				

				// The label follows the 24-hour value: hours 12 to 23 give PM. It is centred
				// horizontally at one third of the height.
				string s = this.Time.TimeOfDay.Hours >= 12 ? "PM" : "AM";
				SizeF strSize = g.MeasureString(s, this.Font, 0, StringFormat.GenericTypographic);
				float x = (float)((this.Width / 2f) - (strSize.Width / 2f));
				float y = (float)((this.Height / 3f));

				// While the label is pressed it is drawn one pixel down and right as press
				// feedback.
				if (UserAction == UserActionEnum.InfoClicked)
					g.DrawString(s, this.Font, brush, x+1, y+1);
				else
					g.DrawString(s, this.Font, brush, x, y);

				// Saved for OnMouseDown; the float size is truncated to int for the hit area.
				infoRectangle = new Rectangle((int) x, (int) y, (int) strSize.Width, (int) strSize.Height);

				// Draw Digital Time

				if (showDigitalTime)
				{
					// With the second hand hidden the readout omits seconds too, using the short
					// time pattern. It sits centred at two thirds of the height.
					if (showSecondHand)
						s = Time.ToLongTimeString();
					else
						s = Time.ToShortTimeString();
					strSize = g.MeasureString(s, this.Font, 0, StringFormat.GenericTypographic);
					x = (float)((this.Width / 2f) - (strSize.Width / 2f));
					y = (float)((this.Height * 2 / 3f));
					g.DrawString(s, this.Font, brush, x+1, y+1);
				}

				// Calculate Position for Axes (seconds, minutes, hours)
				int secondPosX = middleX +
					(int)(0.9 * rayX * Math.Sin((double)(2 * Math.PI) * time.Second / 60));
				// Each hand ends at the centre plus (sin, −cos) of its angle times a share of the
				// ray; y is subtracted because screen y grows downward, so angle 0 points up and
				// angles grow clockwise. E.g. second 15 gives angle π/2, sin 1, cos 0, so the
				// second hand ends 0.9·rayX right of centre.
				int secondPosY = middleY -
					(int)(0.9 * rayY * Math.Cos((double)(2 * Math.PI) * time.Second / 60));

				int minutePosX = middleX +
					(int)(0.8 * rayX * Math.Sin((double)(2 * Math.PI) * time.Minute / 60));
				int minutePosY = middleY -
					(int)(0.8 * rayY * Math.Cos((double)(2 * Math.PI) * time.Minute / 60));

				double hours = (double) time.Hour / 12;
				// hours counts turns of the hour hand, Hour/12 plus Minute/720, so hours 12 to 23
				// add a whole turn that sin and cos ignore. E.g. 15:30 gives 1.25 + 0.0417 =
				// 1.2917, that is 0.2917 of a turn or 105 degrees, between 3 and 4.
				hours = ((double)time.Hour / 12) + ((double)time.Minute / 12 / 60);

				int hourPosX = middleX +
					(int)(0.5 * rayX * Math.Sin((double)(2 * Math.PI) * hours));
				int hourPosY = middleY -
					(int)(0.5 * rayY * Math.Cos((double)(2 * Math.PI) * hours));

				// Draw axes
				if (showSecondHand)
				{
					// Hands are drawn second, minute, hour, so the thicker hour hand lies on top;
					// the centre dots come last to cover where the hands meet.
					using (Pen p = new Pen(secondHandColor, 2))
						g.DrawLine(p, middleX, middleY, secondPosX, secondPosY);
				}

				using (Pen p = new Pen(minuteHandColor, 3))
					g.DrawLine(p, middleX, middleY, minutePosX, minutePosY);

				using (Pen p = new Pen(hourHandColor, 4))
					g.DrawLine(p, middleX, middleY, hourPosX, hourPosY);

				using (Brush b = new SolidBrush(centerPointColor))
					g.FillEllipse(b, middleX - 4, middleY - 4, 8, 8);

				using (Brush b = new SolidBrush(borderColor))
					g.FillEllipse(b, middleX - 2, middleY - 2, 4, 4);

				// Draw numbers
				for(int j = 1; j <= 12; j++)
				{
					string strTime = j.ToString();
					SizeF strSize2 = g.MeasureString(strTime, this.Font);

					// Numeral j sits at j·30 degrees on a ray shortened by borderMargin, moved
					// back by half its measured size so the text is centred there; 12 lands at 2π,
					// straight up.
					g.DrawString(strTime, this.Font, brush,
						(float)(middleX + (int)((rayX - borderMargin) * Math.Sin(j * Math.PI / 6)) - ((int) strSize2.Width / 2)),
						(float)(middleY - (int)((rayY - borderMargin) * Math.Cos(j * Math.PI / 6)) - ((int) strSize2.Height / 2))
						);
				}
			}
		}

		///
		/// OnMouseDown event.
		///
		/// Argument with MouseEvent infos.
		protected override void OnMouseDown(MouseEventArgs e)
		{
			// Read-only or non-adjustable clocks set no drag mode here, so OnMouseMove then does
			// nothing.
			if (adjustable && !readOnly)
			{
				if (infoRectangle.Contains(new Point(e.X, e.Y)))
				{
					UserAction = UserActionEnum.InfoClicked;
					this.Invalidate();
				}
				else
				{
					Point middlePoint = new Point(this.Width / 2, this.Height / 2);
					Point mousePoint = new Point(e.X - middlePoint.X, e.Y - middlePoint.Y);

					double angle = Utils.CalcAngleFromPoint(mousePoint);


					TimeSpan timeSpan = time.TimeOfDay;

					// Dividing by 6 puts the angle on the 0–60 scale of seconds and minutes; a
					// hand counts as grabbed when the press is within one unit of its value.
					double testValue = angle / 6;

					if (showSecondHand)
					{
						if (testValue >= (timeSpan.Seconds - 1) && testValue <= (timeSpan.Seconds + 1))
						{
							UserAction = UserActionEnum.SecondMove;
						}
					}

					// Checks run second, minute, hour and the first match wins, so where hands
					// overlap the second hand is taken before the minute hand.
					if (UserAction == UserActionEnum.None)
					{
						if (testValue >= (timeSpan.Minutes - 1) && testValue <= (timeSpan.Minutes + 1))
						{
							UserAction = UserActionEnum.MinuteMove;
						}
					}

					if (UserAction == UserActionEnum.None)
					{
						// testValue/5 gives the hour position 0–12, raised by 12 in the afternoon
						// to match the 24-hour value; e.g. at 15:40 a press at testValue 16.7
						// gives 3.33 + 12 = 15.33, inside 14 to 16, so HourMove.
						double hour = (testValue / 5);

						if (timeSpan.Hours >= 12)
							hour = hour + 12;

						if (hour >= (timeSpan.Hours - 1) && hour <= (timeSpan.Hours + 1))
						{
							UserAction = UserActionEnum.HourMove;
						}
					}
				}
			}

			base.OnMouseDown (e);
		}

		///
		/// MouseMove event.
		///
		/// Argument with MouseEvent infos.
		protected override void OnMouseMove(MouseEventArgs e)
		{
			// Label presses are left to OnMouseUp.
			if (UserAction != UserActionEnum.None && UserAction != UserActionEnum.InfoClicked)
			{
				Point middlePoint = new Point(this.Width/2, this.Height/2);
				Point mousePoint = new Point(e.X - middlePoint.X, e.Y - middlePoint.Y);

				double angleTemp = Utils.CalcAngleFromPoint(mousePoint);

				// A NaN angle ends the handler early, which also skips base.OnMouseMove for that
				// event.
				if (double.IsNaN(angleTemp))
					return;

				double angle = angleTemp  / 6;

				// Each drag case replaces d; its date is dropped at the assignment to time below,
				// only its time of day is kept.
				DateTime d = DateTime.Now;

				switch (UserAction)
				{
					case UserActionEnum.SecondMove:
						d = new DateTime(100, 1, 1, time.Hour, time.Minute, (int)angle);

						break;
					case UserActionEnum.MinuteMove:
						d = new DateTime(100, 1, 1, time.Hour, (int)angle, time.Second);
						break;
					case UserActionEnum.HourMove:
						// h is the 12-hour position under the pointer. Dragging across 12 flips
						// the half of the day, otherwise the current half is kept: at 01:xx
						// dragging to 11 gives 23, at 13:xx to 11 gives 11, at 10:xx to 1 gives
						// 13, at 22:xx to 1 gives 1.
						int h = (int)(angle / 5);
						int oldHour = time.Hour >= 12 ? time.Hour - 12 : time.Hour;
						
						if (oldHour >= 0 && oldHour <= 3 && h >= 9 && h <= 11)
						{
							if (time.TimeOfDay.Hours < 12)
								h += 12;
						}
						else if (oldHour >= 9 && oldHour <= 11 && h >= 0 && h <= 3)
						{
							if (time.TimeOfDay.Hours < 12)
								h += 12;
						}
						else if (time.TimeOfDay.Hours >= 12)
						{
							// Afternoon without a crossing moves to the 24-hour value; the wrap
							// keeps h inside 0 to 23 as DateTime requires.
							h += 12;

							if (h > 23)
								h -= 24;
						}

						d = new DateTime(100, 1, 1, h, time.Minute, time.Second);

						break;
				}

				// When the pointer stays on the same unit nothing is set, so TimeChanged is not
				// raised for every mouse move.
				if (time.TimeOfDay != d.TimeOfDay)
				{
					// Pr√ºfen, ob ein √úbergang von einem Tag in einen anderen vorliegt

					if (time.Second >= 0 && time.Second <= 15 && d.Second >= 45 && d.Second <= 59)
						d = d.AddMinutes(-1);

					if (time.Second >= 45 && time.Second <= 59 && d.Second >= 0 && d.Second <= 15)
						d = d.AddMinutes(1);

					if (time.Minute >= 0 && time.Minute <= 15 && d.Minute >= 45 && d.Minute <= 59)
						d = d.AddHours(-1);

					if (time.Minute >= 45 && time.Minute <= 59 && d.Minute >= 0 && d.Minute <= 15)
						d = d.AddHours(1);

					// Kritische Stunde??

					bool nextDay = false;
					bool previousDay = false;

					// The day test reads d after the carries, so the 23:50 example above reaches
					// hour 0 and sets nextDay.
					if (time.Hour >= 0 && time.Hour <= 3 && d.Hour >= 21 && d.Hour <= 23)
					{
						previousDay = true;		// vorherige Zeit: 00 bis 03 Uhr, neue Zeit 21 bis 23 Uhr: Tag wird zur√ºckgesetzt
					}
					else if (time.Hour >= 21 && time.Hour <= 23 && d.Hour >= 0 && d.Hour <= 3)
					{
						nextDay = true;		// vorherige Zeit: 21 bis 23 Uhr, neue Zeit 00 bis 03 Uhr: Tag wird weitergesetzt
					}
					
					// Written to the field rather than the Time property so TimeChanged is raised
					// once, by the explicit call; the date part of time stays the same even across
					// a day change.
					time = time.Date + d.TimeOfDay;
					OnTimeChanged();

					

					// The day events follow TimeChanged, when time already holds the new time of
					// day.
					if (nextDay)
					{
						OnUserAdjustedToNextDay();
					}
					else if (previousDay)
					{
						OnUserAdjustedToPreviousDay();
					}

					this.Invalidate();
				}
			}

			base.OnMouseMove (e);
		}

		///
		/// MouseUp event.
		///
		/// Argument with MouseEvent infos.
		protected override void OnMouseUp(MouseEventArgs e)
		{
			if (UserAction != UserActionEnum.None)
			{
				// Releasing after a label press toggles AM/PM through Time, which raises
				// TimeChanged, wherever the button is released. The date stays put: 10:00 becomes
				// 22:00 and 14:00 becomes 02:00 on the same day.
				if (UserAction == UserActionEnum.InfoClicked)
				{
					if (Time.Hour >= 12)
						Time = Time.AddHours(-12);
					else
						Time = Time.AddHours(12);

					UserAction = UserActionEnum.None;
					this.Invalidate();
				}
				else
				{
					// Ending a hand drag only clears the mode; the time was already updated during
					// the moves.
					UserAction = UserActionEnum.None;
				}
			}

			base.OnMouseUp (e);
		}

		///
		/// Called when time changed.
		///
		protected virtual void OnTimeChanged()
		{
			if (TimeChanged != null)
				TimeChanged.Invoke(this, new EventArgs());
		}

		protected virtual void OnUserAdjustedToNextDay()
		{
			if (UserAdjustedToNextDay != null)
				UserAdjustedToNextDay.Invoke(this, new EventArgs());
		}

		protected virtual void OnUserAdjustedToPreviousDay()
		{
			if (UserAdjustedToPreviousDay != null)
				UserAdjustedToPreviousDay.Invoke(this, new EventArgs());
		}

		///
		///	Timer Tick Event.
		/// 
		private void timer_Tick(object sender, EventArgs e)
		{
			// Ticks write the field directly, so live time repaints the face but does not raise
			// TimeChanged.
			time = DateTime.Now;
			this.Invalidate();
		}

		/// <summary>
		/// Drehrichtung der grafischen Uhr
		/// </summary>
		public enum DirectionOfRotation
		{
			/// <summary>
			/// Uhr ohne Drehung
			/// </summary>
			No = 0,
			/// <summary>
			/// Rechtsdrehung
			/// </summary>
			Right = 1,
			/// <summary>
			/// Linksdrehung
			/// </summary>
			Left = 2
		}

		private bool readOnly = false;

		[Description("Gibt an, ob die Uhr schreibgeschützt ist")]
		[Category("Behavior")]
		[DefaultValue(false)]
		public bool ReadOnly
		{
			get
			{
				return readOnly;
			}
			set
			{
				// Read only in OnMouseDown, where it blocks starting a drag or label press; it
				// does not repaint or grey the clock.
				readOnly = value;
			}
		}

		#region IReadOnlySupport Members

		bool IReadOnlySupport.GrayForeColorIfReadOnly
		{
			get
			{
				// Always reports false and ignores assignments.
				return false;
			}
			set
			{
			}
		}
		
		#endregion

		#region ICultureChange Members

		void ICultureChange.UpdateCultureSpecificValues()
		{
		}

		#endregion
	}
}
