/*
 * Shows an about window on top of the splash form and paints its buttons straight onto the form
 * surface instead of using child controls. Each painted button lives in a keyed collection, and
 * the mouse and keyboard overrides change each button's State and Focused flags, then repaint
 * through PaintForm; PaintAdditionalObjects draws every visible button in collection order. Four
 * built-in buttons (system info, logs, info mail, close) come first, followed by buttons the
 * caller supplies. The logs and mail buttons are hidden when their data is null. The mail button
 * gathers system text, temp copies of the configuration and log files and an optional diagnosis
 * log, and sends them through the mail library.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Resources;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;

using AlneTia.Utils;
using AlneTia.Mail;
using AlneTia.Common;

namespace AlneTia.Forms
{
	public class AOAboutForm : AOSplashForm
	{
		#region inner classes
		/// <summary>
		/// A painted button, not a control. Rectangle is both its hit area and where it is drawn;
		/// the form's input handlers set State and Focused; Parent supplies the close bitmaps, the
		/// contour brush and the text offsets.
		/// </summary>
		private class Button
		{
			public RectangleF Rectangle;
			public ButtonInfo ButtonInfo;
			public bool Focused;
			public AlneTia.Controls.ButtonState State = AlneTia.Controls.ButtonState.Normal;
			public bool Enabled = true;
			public bool Visible = true;
			public AOAboutForm Parent;

			public event EventHandler Click;

			/// <summary>
			/// Switches DrawButton to drawing one whole bitmap per state instead of the three-piece
			/// skin and text.
			/// </summary>
			public bool IsCloseButton = false;

			#region constructor
			public Button(AOAboutForm parent)
			{
				Parent = parent;
			}
			#endregion

			#region public methods
			/// <summary>
			/// Draws the button for its current state. The close button takes one of the parent's
			/// three bitmaps at native size; any other button is built from left, middle and right
			/// skin pieces with centred text on top.
			/// </summary>
			public void DrawButton(Graphics g)
			{
				if (IsCloseButton)
				{
					Bitmap bitmap = null;
					switch (State)
					{
						case AlneTia.Controls.ButtonState.Normal:
							if (Focused)
								bitmap = Parent.focusedCloseButtonBitmap;
							else
								bitmap = Parent.normalCloseButtonBitmap;
							break;
						case AlneTia.Controls.ButtonState.Pressed:
							bitmap = Parent.pressedCloseButtonBitmap;
							break;
						case AlneTia.Controls.ButtonState.MouseOver:
							bitmap = Parent.focusedCloseButtonBitmap;
							break;
					}
					// A state other than the three handled leaves bitmap null, so nothing is
					// drawn.
					if (bitmap != null)
						g.DrawImage(bitmap, Rectangle.Left, Rectangle.Top);
				}
				else
				{
					// Always uses the normal-height skin set; only the middle piece is stretched
					// to the rectangle height.
					AlneTia.Controls.AOButton.ButtonBitmaps buttonBitmaps = AlneTia.Controls.AOButton.Images[(int)AlneTia.Controls.AOButtonHeights.Normal];

					#region measure the text
					SizeF textSize = new SizeF(0, 0);
					Font textFont = AlneTia.Controls.Globals.DefaultFont;
					StringFormat strgFormat = new StringFormat(StringFormat.GenericDefault);
					strgFormat.FormatFlags = StringFormatFlags.MeasureTrailingSpaces;
					strgFormat.Alignment = StringAlignment.Center;
					// With null or empty text the size stays 0 by 0 and no text is drawn further
					// down.
					if (!string.IsNullOrEmpty(ButtonInfo.Text))
						textSize = g.MeasureString(ButtonInfo.Text, textFont, -1, strgFormat);
					Bitmap left = null;
					Bitmap middle = null;
					Bitmap right = null;
					// A disabled button uses the disabled pieces whatever its State or Focused
					// flag.
					if (Enabled)
					{
						switch (State)
						{
							case AlneTia.Controls.ButtonState.Normal:
								if (Focused)
								{
									left = buttonBitmaps.FocusedLeft;
									middle = buttonBitmaps.FocusedMiddle;
									right = buttonBitmaps.FocusedRight;
								}
								else
								{
									left = buttonBitmaps.NormalLeft;
									middle = buttonBitmaps.NormalMiddle;
									right = buttonBitmaps.NormalRight;
								}
								break;
							case AlneTia.Controls.ButtonState.Pressed:
								left = buttonBitmaps.ClickedLeft;
								middle = buttonBitmaps.ClickedMiddle;
								right = buttonBitmaps.ClickedRight;
								break;
							case AlneTia.Controls.ButtonState.MouseOver:
								left = buttonBitmaps.FocusedLeft;
								middle = buttonBitmaps.FocusedMiddle;
								right = buttonBitmaps.FocusedRight;
								break;
						}
					}
					else
					{
						left = buttonBitmaps.DisabledLeft;
						middle = buttonBitmaps.DisabledMiddle;
						right = buttonBitmaps.DisabledRight;
					}

					// Only left is checked, so all three pieces are assumed to come from the same
					// set. Without them the text is still drawn.
					if (left != null)
					{
						g.DrawImage(left, Rectangle.Left, Rectangle.Top);
						g.DrawImage(right, Rectangle.Right - right.Width, Rectangle.Top);
						// The middle piece overlaps each cap by one pixel. With 5-pixel caps on a
						// 125-wide button it starts at Left+4 and is 117 wide, ending at Left+121,
						// while the right cap starts at Left+120.
						g.DrawImage(middle, Rectangle.Left + left.Width - 1, Rectangle.Top, Rectangle.Width - left.Width - right.Width + 2, Rectangle.Height);
					}
					// Normal and MouseOver use ButtonTextOffset (default 0,0); Pressed uses
					// ButtonPressedTextOffset (default 1,1), so the text moves one pixel right and
					// down while the button is held.
					int buttonXTextOffset = (State == AlneTia.Controls.ButtonState.Normal || State == AlneTia.Controls.ButtonState.MouseOver) ? Parent.ButtonTextOffset.X : Parent.ButtonPressedTextOffset.X;
					int buttonYTextOffset = (State == AlneTia.Controls.ButtonState.Normal || State == AlneTia.Controls.ButtonState.MouseOver) ? Parent.ButtonTextOffset.Y : Parent.ButtonPressedTextOffset.Y;

					if (!string.IsNullOrEmpty(ButtonInfo.Text))
					{
						// Centres the measured text. With a width of 125 and text 60 wide, textX
						// is Left+32.5 before the offset is added.
						float textX = Rectangle.Left + (Rectangle.Width - textSize.Width) / 2;
						float textY = Rectangle.Top + (Rectangle.Height - textSize.Height) / 2;
						// The contour copy is drawn first, one pixel right and down, so the real
						// text painted next sits on top of it.
						if (Parent.buttonContourEdgeColor != Color.Transparent)
						{
							g.DrawString(ButtonInfo.Text, textFont, Parent.buttonContourEdgeBrush, textX + 1 + buttonXTextOffset, textY + 1 + buttonYTextOffset);
						}
						if (Enabled)
						{
							using (Brush drawBrush = new SolidBrush(AlneTia.Controls.Globals.DefaultForeColor))
								g.DrawString(ButtonInfo.Text, textFont, drawBrush, textX + buttonXTextOffset, textY + buttonYTextOffset);
						}
						else
						{
							using (Brush drawBrush = new SolidBrush(AlneTia.Controls.Constants.DISABLED_CONTROL_TEXTCOLOR))
								g.DrawString(ButtonInfo.Text, textFont, drawBrush, textX + buttonXTextOffset, textY + buttonYTextOffset);
						}
					}
					#endregion
				}
			}

			/// <summary>
			/// Runs the handlers synchronously on the caller's thread; with no handler it does
			/// nothing.
			/// </summary>
			public void RaiseClick()
			{
				if (Click != null)
					Click(this, new EventArgs());
			}
			#endregion
		}

		/// <summary>
		/// Keyed by ButtonInfo.Name at the moment of Add, so a duplicate name throws and a missing
		/// key throws on lookup. Insertion order is also paint order and Tab order.
		/// </summary>
		private class Buttons : KeyedCollection<string, Button>
		{
			protected override string GetKeyForItem(Button item)
			{
				return item.ButtonInfo.Name;
			}
		}

		public class SendMailEventArgs : EventArgs
		{
			#region properties
			public AlneTiaMailBaseData MailBaseData
			{
				get;
				private set;
			}
			#endregion

			#region constructor
			public SendMailEventArgs(AlneTiaMailBaseData mailBaseData)
			{
				MailBaseData = mailBaseData;
			}
			#endregion
		}

		/// <summary>
		/// A handler sets Cancel to true to stop SendInfoMail before any mail data is built.
		/// </summary>
		public class SendMailCancelEventArgs : SendMailEventArgs
		{
			#region properties
			public bool Cancel
			{
				get;
				set;
			}
			#endregion

			#region constructor
			public SendMailCancelEventArgs(AlneTiaMailBaseData mailBaseData)
				:base(mailBaseData)
			{
				Cancel = false;
			}
			#endregion
		}

		/// <summary>
		/// Carries the form's own ButtonInfo copy. The button's rectangle is fixed in the
		/// constructor, so changing Location here does not move it.
		/// </summary>
		public class UserDefinedButtonClickEventArgs : EventArgs
		{
			#region properties
			public ButtonInfo ButtonInfo
			{
				get;
				private set;
			}
			#endregion
			
			#region constructor
			public UserDefinedButtonClickEventArgs(ButtonInfo buttonInfo)
			{
				ButtonInfo = buttonInfo;
			}
			#endregion
		}

		/// <summary>
		/// Describes one button. A null Location asks the constructor to place the button below the
		/// built-in ones.
		/// </summary>
		public class ButtonInfo
		{
			#region public fields
			public string Name;
			public string Text;
			/// <summary>
			/// Set to false for the four built-in buttons and to true for the copies made from
			/// caller-supplied infos.
			/// </summary>
			internal bool IsUserdefined;
			public PointF? Location;
			#endregion

			#region constructor
			public ButtonInfo(string name, string text)
				: this(name, text, null)
			{
			}

			public ButtonInfo(string name, string text, PointF? location)
			{
				Name = name;
				Text = text;
				Location = location;
			}
			#endregion
		}
		#endregion

		#region public properties
		/// <summary>
		/// The setter always resets the size to 125 by 28; the getter returns only the top-left
		/// corner.
		/// </summary>
		[Description("Gibt an, wo der Systeminfo-Schalter ausgegeben wird.")]
		public PointF SystemInfoButtonLocation
		{
			get
			{
				Button button = buttons["SystemInfoButton"];
				return new PointF(button.Rectangle.Left, button.Rectangle.Top);
			}
			set
			{
				Button button = buttons["SystemInfoButton"];
				button.Rectangle = new RectangleF(value.X, value.Y, 125, 28);
			}
		}
		[Description("Gibt an, wo der Protokolle-Schalter ausgegeben wird.")]
		public PointF ShowLogsButtonLocation
		{
			get
			{
				Button button = buttons["ShowLogsButton"];
				return new PointF(button.Rectangle.Left, button.Rectangle.Top);
			}
			set
			{
				Button button = buttons["ShowLogsButton"];
				button.Rectangle = new RectangleF(value.X, value.Y, 125, 28);
			}
		}
		[Description("Gibt an, wo der Info-Mail-Schalter ausgegeben wird.")]
		public PointF SendInfoMailButtonLocation
		{
			get
			{
				Button button = buttons["SendInfoMailButton"];
				return new PointF(button.Rectangle.Left, button.Rectangle.Top);
			}
			set
			{
				Button button = buttons["SendInfoMailButton"];
				button.Rectangle = new RectangleF(value.X, value.Y, 125, 28);
			}
		}
		/// <summary>
		/// The close button is 95 by 28, but its bitmap is drawn at native size, so this rectangle
		/// only sets its position and hit area.
		/// </summary>
		[Description("Gibt an, wo der Schließen-Schalter ausgegeben wird.")]
		public PointF CloseButtonLocation
		{
			get
			{
				Button button = buttons["CloseButton"];
				return new PointF(button.Rectangle.Left, button.Rectangle.Top);
			}
			set
			{
				Button button = buttons["CloseButton"];
				button.Rectangle = new RectangleF(value.X, value.Y, 95, 28);
			}
		}

		[DefaultValue(typeof(Color), "250,250,250")]
		[Description("Gibt die Farbe der Lichtkante an"), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Color ButtonContourEdgeColor
		{
			get
			{
				return buttonContourEdgeColor;
			}
			// Also rebuilds the brush when none exists yet, which is how the constructor's first
			// assignment creates it even if the colour is unchanged. The old brush is disposed
			// before being replaced.
			set
			{
				if (buttonContourEdgeColor != value || buttonContourEdgeBrush == null)
				{
					buttonContourEdgeColor = value;
					if (buttonContourEdgeBrush != null)
						buttonContourEdgeBrush.Dispose();
					buttonContourEdgeBrush = new SolidBrush(buttonContourEdgeColor);

					Invalidate();
				}
			}
		}
                
                /// <summary>
                /// Text offset for the Normal and MouseOver states. Setting it repaints the form.
                /// </summary>
                [Category("Appearance")]
                [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Point ButtonTextOffset
		{
			get
			{
				return buttonTextOffset;
			}
			set
			{
				buttonTextOffset = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Text offset for the Pressed state only.
		/// </summary>
		[Category("Appearance")]
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Point ButtonPressedTextOffset
		{
			get
			{
				return buttonPressedTextOffset;
			}
			set
			{
				buttonPressedTextOffset = value;
				Invalidate();
			}
		}
		#endregion

		#region events
		/// <summary>
		/// Raised before any mail data is built; a handler can cancel the send.
		/// </summary>
		public event EventHandler<SendMailCancelEventArgs> BeforeSendingInfoMail;
		/// <summary>
		/// Must have a handler whenever user-defined buttons exist, because clicking one without a
		/// handler throws.
		/// </summary>
		public event EventHandler<UserDefinedButtonClickEventArgs> UserDefinedButtonClick;
		#endregion
		#region constants
		/// <summary>
		/// Fixed layout in form pixels. Left buttons start at (50,50) and go down in 30-pixel
		/// steps, which leaves a 2-pixel gap between 28-high buttons.
		/// </summary>
		private const int LEFT_BUTTONS_X = 50;
		private const int LEFT_BUTTONS_START_Y = 50;
		private const int CLOSE_BUTTON_X = 687;
		private const int CLOSE_BUTTON_Y = 29;
		private const int BUTTONS_Y_MARGIN = 30;
		#endregion

		#region private fields
		IEnumerable<AlneTia.Controls.LogFileInfo> logFileInfos;
		AlneTiaMailBaseData mailBaseData;
		/// <summary>
		/// True while SendInfoMail runs; the click handler ignores further clicks on the mail
		/// button until it returns or throws.
		/// </summary>
		public bool mailSendingInProgress = false;
		private Buttons buttons = new Buttons();
		#region button and focus bitmaps
		Bitmap normalCloseButtonBitmap;
		Bitmap focusedCloseButtonBitmap;
		Bitmap pressedCloseButtonBitmap;
		#endregion
		private Color buttonContourEdgeColor;
		private Brush buttonContourEdgeBrush;
		private Point buttonTextOffset = new Point(0, 0);
		private Point buttonPressedTextOffset = new Point(1, 1);
		#endregion

		#region constructor
		public AOAboutForm(IEnumerable<AlneTia.Controls.LogFileInfo> logFileInfos, AlneTiaMailBaseData mailBaseData, Bitmap backgroundImage, IEnumerable<ButtonInfo> userDefinedButtons, Form owner, AOLayeredForm.FormStartPosition startPosition, CopyrightInfo copyrightInfo, HotlineInfo hotlineInfo)
			: base(backgroundImage, owner, startPosition, copyrightInfo, hotlineInfo)
		{
			// Assigning the colour through the property creates buttonContourEdgeBrush, which
			// DrawButton uses.
			InitializeComponent();
			ButtonContourEdgeColor = AlneTia.Controls.Globals.DefaultContourEdgeColor;
			DontActivateOnShow = false;
			this.logFileInfos = logFileInfos;
			this.mailBaseData = mailBaseData;

			#region load button and focus bitmaps
			ResourceManager resMan = new ResourceManager("AlneTia.Controls.Resources.Images_AOAboutForm", typeof(AOAboutForm).Assembly);

			normalCloseButtonBitmap = (Bitmap)resMan.GetObject("infoBtn-normal.png");
			focusedCloseButtonBitmap = (Bitmap)resMan.GetObject("infoBtn-focused.png");
			pressedCloseButtonBitmap = (Bitmap)resMan.GetObject("infoBtn-pressed.png");
			#endregion

			// The built-in buttons are added before any user buttons, which fixes their place in
			// paint and Tab order.
			Button button = new Button(this);
			button.ButtonInfo = new ButtonInfo("SystemInfoButton", AlneTia.Controls.Globals.ResourceHandler.GetString("buttonText_SystemInfo")) { IsUserdefined = false };
			button.Enabled = true;
			button.Click += new EventHandler(SystemInfoButton_Click);
			buttons.Add(button);

			button = new Button(this);
			button.ButtonInfo = new ButtonInfo("ShowLogsButton", AlneTia.Controls.Globals.ResourceHandler.GetString("buttonText_ShowLogs")) { IsUserdefined = false };
			button.Enabled = true;
			button.Click += new EventHandler(ShowLogsButton_Click);
			buttons.Add(button);

			button = new Button(this);
			button.ButtonInfo = new ButtonInfo("SendInfoMailButton", AlneTia.Controls.Globals.ResourceHandler.GetString("buttonText_SendInfoMail")) { IsUserdefined = false };
			button.Enabled = true;
			button.Click += new EventHandler(SendInfoMailButton_Click);
			buttons.Add(button);

			button = new Button(this);
			button.ButtonInfo = new ButtonInfo("CloseButton", AlneTia.Controls.Globals.ResourceHandler.GetString("buttonText_Close")) { IsUserdefined = false };
			button.IsCloseButton = true;
			button.Enabled = true;
			// Close starts focused, so Return or Space closes the form before any other
			// interaction.
			button.Focused = true;
			button.Click += new EventHandler(CloseButton_Click);
			buttons.Add(button);

			// Keeps the user buttons apart so the layout below can place only them.
			List<Button> userButtons = new List<Button>();
			if (userDefinedButtons != null)
			{
				foreach (ButtonInfo info in userDefinedButtons)
				{
					button = new Button(this);
					// Only the name, text and location of the given info are copied. The caller's objects
					// are never changed, including when a location is filled in below.
					button.ButtonInfo = new ButtonInfo(info.Name, info.Text, info.Location) { IsUserdefined = true };
					button.IsCloseButton = false;
					button.Enabled = true;
					button.Click += new EventHandler(UserDefinedButton_Click);
					userButtons.Add(button);
					// Add throws if a user button's name matches a built-in name or another user
					// button.
					buttons.Add(button);
				}
			}
			#region layout the buttons

			CloseButtonLocation = new PointF(CLOSE_BUTTON_X, CLOSE_BUTTON_Y);

			SystemInfoButtonLocation = new PointF(LEFT_BUTTONS_X, LEFT_BUTTONS_START_Y);

			// Example: with logs but no mail data, the logs button goes to y=80 and the first
			// auto-placed user button to y=110. The mail button is hidden and keeps an empty
			// rectangle, so it is never hit.
			int actualY = LEFT_BUTTONS_START_Y + BUTTONS_Y_MARGIN;

			if (logFileInfos != null)
			{
				ShowLogsButtonLocation = new PointF(LEFT_BUTTONS_X, actualY);
				actualY += BUTTONS_Y_MARGIN;
			}
			else
				buttons["ShowLogsButton"].Visible = false;

			if (mailBaseData != null)
			{
				SendInfoMailButtonLocation = new PointF(LEFT_BUTTONS_X, actualY);
				actualY += BUTTONS_Y_MARGIN;
			}
			else
				buttons["SendInfoMailButton"].Visible = false;

			// Buttons with a given location keep it and do not advance actualY; the others are
			// stacked in order below the last visible left button.
			foreach (Button userButton in userButtons)
			{
				if (!userButton.ButtonInfo.Location.HasValue)
				{
					userButton.ButtonInfo.Location = new PointF(LEFT_BUTTONS_X, actualY);
					actualY += BUTTONS_Y_MARGIN;
				}
				// The computed location is written into the form's copy of the info, never into
				// the caller's.
				userButton.Rectangle = new RectangleF(userButton.ButtonInfo.Location.Value.X, userButton.ButtonInfo.Location.Value.Y, 125, 28);
			}
			#endregion
		}
                public AOAboutForm(IEnumerable<AlneTia.Controls.LogFileInfo> logFileInfos, AlneTiaMailBaseData mailBaseData, Bitmap backgroundImage, IEnumerable<ButtonInfo> userDefinedButtons, Form owner)
                    : this(logFileInfos, mailBaseData, backgroundImage, userDefinedButtons, owner, AOLayeredForm.FormStartPosition.CenterParent, new CopyrightInfo(), new HotlineInfo())
                {
                }

                /// <summary>
                /// No owner, centred on the screen.
                /// </summary>
                public AOAboutForm(IEnumerable<AlneTia.Controls.LogFileInfo> logFileInfos, AlneTiaMailBaseData mailBaseData, Bitmap backgroundImage, IEnumerable<ButtonInfo> userDefinedButtons)
                    : this(logFileInfos, mailBaseData, backgroundImage, userDefinedButtons, null, AOLayeredForm.FormStartPosition.CenterScreen, new CopyrightInfo(), new HotlineInfo())
                {
                }

                /// <summary>
                /// No user buttons, no owner, centred on the screen.
                /// </summary>
                public AOAboutForm(IEnumerable<AlneTia.Controls.LogFileInfo> logFileInfos, AlneTiaMailBaseData mailBaseData, Bitmap backgroundImage)
                    : this(logFileInfos, mailBaseData, backgroundImage, null, null, AOLayeredForm.FormStartPosition.CenterScreen, new CopyrightInfo(), new HotlineInfo())
                {
                }
                #endregion
		#region private methods
		#region buttons click handler
		private void SystemInfoButton_Click(object sender, EventArgs e)
		{
			AOSystemScreen.ShowSystemScreen();
		}

		/// <summary>
		/// Shows the log viewer modally; the null check matches the hidden button when no log infos
		/// were given.
		/// </summary>
		private void ShowLogsButton_Click(object sender, EventArgs e)
		{
			if (logFileInfos != null)
			{
				AOLogViewerForm form = new AOLogViewerForm(logFileInfos);
				form.ShowDialog();
			}
		}

		private void SendInfoMailButton_Click(object sender, EventArgs e)
		{
			if (!mailSendingInProgress)
			{
				try
				{
					// The finally resets the flag even when SendInfoMail throws.
					mailSendingInProgress = true;
					SendInfoMail();
				}
				finally
				{
					mailSendingInProgress = false;
				}
			}
		}

		private void CloseButton_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// sender is the painted Button that raised Click. With no subscriber this throws, and the
		/// throw reaches whichever input handler called RaiseClick.
		/// </summary>
		private void UserDefinedButton_Click(object sender, EventArgs e)
		{
			Button button = (Button)sender;
			if (UserDefinedButtonClick != null)
				UserDefinedButtonClick(this, new UserDefinedButtonClickEventArgs(button.ButtonInfo));
			else
				throw new Exception("The UserDefinedButtonClick event is not assigned");
		}
		#endregion
		#region SendInfoMail
		/// <summary>
		/// Lets handlers cancel, builds mail data from mailBaseData, attaches temp copies of files,
		/// optionally runs the diagnosis tool, then sends and reports the result in a message box.
		/// </summary>
		private void SendInfoMail()
		{
			if (BeforeSendingInfoMail != null)
			{
				SendMailCancelEventArgs args = new SendMailCancelEventArgs(mailBaseData);
				BeforeSendingInfoMail(this, args);
				if (args.Cancel)
					return;
			}
			MailData mailData = mailBaseData.CreateMailData();

			mailData.Subject = "Systeminformation ";
			// The member line is added only when MemberID is non-null; concatenating the null
			// branch adds nothing.
			mailData.Message = "Systeminformation" + System.Environment.NewLine + "Anwendung: " + System.Windows.Forms.Application.ProductName + System.Environment.NewLine + "Computername: " + System.Environment.MachineName.ToString() + System.Environment.NewLine + "Anwender: " + System.Environment.UserName.ToString() + System.Environment.NewLine + "Aktuelles Verzeichnis: " + System.Environment.CurrentDirectory.ToString() + System.Environment.NewLine + "Betriebssystem: " + System.Environment.OSVersion.ToString() + System.Environment.NewLine + "System-Verzeichnis: " + System.Environment.SystemDirectory.ToString() + (mailBaseData.MemberID != null ? System.Environment.NewLine + "Teilnehmer: " + mailBaseData.MemberID : null);

			// The configuration file is copied to a unique temp name before being attached. A
			// failed copy is dropped silently, so the mail simply lacks that attachment.
			if (!string.IsNullOrEmpty(mailBaseData.ConfigurationFileName))
			{
				if (File.Exists(mailBaseData.ConfigurationFileName))
				{
					string tmp_fileName = FileUtils.GetUniqueTempFileName("Configuration", ".xml");
					try
					{
						File.Copy(mailBaseData.ConfigurationFileName, tmp_fileName);
						mailData.AttachementFiles.Add(new AttachementFile(tmp_fileName, true));
					}
					catch { }
				}
			}
			if (logFileInfos != null)
			{
				foreach (var logFile in logFileInfos)
				{
					// Each log keeps its base name and extension in the temp copy, and each copy
					// is attempted on its own, so one failure does not stop the rest.
					string tmp_fileName = FileUtils.GetUniqueTempFileName(Path.GetFileNameWithoutExtension(logFile.Path), Path.GetExtension(logFile.Path));
					try
					{
						File.Copy(logFile.Path, tmp_fileName);
						mailData.AttachementFiles.Add(new AttachementFile(tmp_fileName, true));
					}
					catch { }
				}
			}
			// The question is asked only if the tool exists in the application folder. On Yes the
			// tool runs with its output path and the form blocks until it exits; the output is
			// attached only if the file then exists.
			string diagnoseFile = Path.Combine(Application.StartupPath, "AlneTia.Diagnose.exe");
			if (File.Exists(diagnoseFile) && AOMessageDialog.ShowQuestion(AlneTia.Controls.Globals.ResourceHandler.GetString("infoMail_Diagnosis_Heading"), AlneTia.Controls.Globals.ResourceHandler.GetString("infoMail_Diagnosis_Question")) == System.Windows.Forms.DialogResult.Yes)
				{
					string tmp_diagnosisFileName = FileUtils.GetUniqueTempFileName("AlneTia.Diagnosis", ".log");
					Process process = Process.Start(diagnoseFile, "/s /f:\"" + tmp_diagnosisFileName + "\"");
					process.WaitForExit();
				if (File.Exists(tmp_diagnosisFileName))
						mailData.AttachementFiles.Add(new AttachementFile(tmp_diagnosisFileName, true));
				}
			// Only the send and its result message are covered here; an exception becomes an error
			// box with the collected exception messages.
			try
			{
				MailResult mailResult = Mail.Mail.SendMail(mailData, true);
					string msgText = null;
					// Only SMTP and MAPI results produce a text; for MAPI a note that sending
					// still has to be done in Outlook is added.
					switch (mailResult)
					{
						case MailResult.SentOverSmtp:
							msgText = AlneTia.Controls.Globals.ResourceHandler.GetString("info_EMailSuccessfullySentOverSmtp", mailData.RecipientsString);
							break;
						case MailResult.SentOverMapi:
							msgText = AlneTia.Controls.Globals.ResourceHandler.GetString("info_EMailSuccessfullySentOverMapi") + System.Environment.NewLine + AlneTia.Controls.Globals.ResourceHandler.GetString("info_OutlookSendRequired");
							break;
					}
				AOMessageDialog.ShowInfo(AlneTia.Controls.Globals.ResourceHandler.GetString("heading_SendEMail"), msgText);
			}
				catch (Exception ex)
				{
				AOMessageDialog.ShowError(AlneTia.Controls.Globals.ResourceHandler.GetString("heading_SendMailError"), ExceptionUtils.GetExceptionMessages(ex));
				}
			}
		#endregion
		#region keybord handling and painting
		/// <summary>
		/// The inherited initializing flag suppresses button drawing until it is cleared. Buttons
		/// are drawn after the base layer, in collection order.
		/// </summary>
		protected override void PaintAdditionalObjects(Graphics g, Bitmap backgroundBitmap)
		{
			base.PaintAdditionalObjects(g, backgroundBitmap);

			if (!initializing)
			{
				// Pixel-exact settings, so skin pieces and bitmaps are drawn unsmoothed at whole
				// pixels.
				g.SmoothingMode = SmoothingMode.None;
				g.InterpolationMode = InterpolationMode.NearestNeighbor;
				g.PixelOffsetMode = PixelOffsetMode.None;

				foreach (Button button in buttons)
				{
					if (button.Visible)
						button.DrawButton(g);
				}
			}
		}

		/// <summary>
		/// Tracks hover. The first button under the cursor becomes MouseOver unless it is already
		/// MouseOver or Pressed, any other MouseOver button drops back to Normal, and the form
		/// repaints only if something changed.
		/// </summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);

			bool hasChanged = false;
			bool mouseOverButton = false;
			foreach (Button button in buttons)
			{
				if (button.Rectangle.Contains(new PointF(e.X, e.Y)))
				{
					mouseOverButton = true;

					if (button.State != AlneTia.Controls.ButtonState.MouseOver && button.State != AlneTia.Controls.ButtonState.Pressed)
					{
						button.State = AlneTia.Controls.ButtonState.MouseOver;
						foreach (Button innerButton in buttons)
							if (innerButton != button)
								if (innerButton.State == AlneTia.Controls.ButtonState.MouseOver)
									innerButton.State = AlneTia.Controls.ButtonState.Normal;
						hasChanged = true;
					}
					// Only the first button containing the point is considered, so with
					// overlapping rectangles the earlier one in the collection wins.
					break;
				}
			}
			// Leaving every button resets hover but keeps a Pressed button pressed, so the release
			// can still be matched.
			if (!mouseOverButton)
			{
				foreach (Button button in buttons)
				{
					if (button.State == AlneTia.Controls.ButtonState.MouseOver)
					{
						button.State = AlneTia.Controls.ButtonState.Normal;
						hasChanged = true;
					}
				}
			}
			if (hasChanged)
				PaintForm();
		}

		/// <summary>
		/// Pressing moves focus to the hit button and makes it the only Pressed one. A disabled or
		/// hidden button under the cursor still stops the search, so nothing changes.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);

			foreach (Button button in buttons)
			{
				if (button.Rectangle.Contains(new PointF(e.X, e.Y)))
				{
					if (button.Enabled && button.Visible)
					{
						button.Focused = true;
						foreach (Button innerButton in buttons)
							if (innerButton != button)
								innerButton.Focused = false;
						if (button.State != AlneTia.Controls.ButtonState.Pressed)
						{
							button.State = AlneTia.Controls.ButtonState.Pressed;
							foreach (Button innerButton in buttons)
								if (innerButton != button)
									if (innerButton.State == AlneTia.Controls.ButtonState.Pressed)
										innerButton.State = AlneTia.Controls.ButtonState.Normal;
						}
						PaintForm();
					}
					break;
				}
			}
		}

		/// <summary>
		/// A click fires only when the button under the release point is the one still Pressed; it
		/// returns to Normal before Click runs. Releasing outside every button resets all Pressed
		/// buttons without firing.
		/// </summary>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);

			bool hasChanged = false;
			bool mouseOverButton = false;
			foreach (Button button in buttons)
			{
				if (button.Rectangle.Contains(new PointF(e.X, e.Y)))
				{
					mouseOverButton = true;

					if (button.State == AlneTia.Controls.ButtonState.Pressed)
					{
						button.State = AlneTia.Controls.ButtonState.Normal;
						button.RaiseClick();

						hasChanged = true;
					}
					break;
				}
			}
			if (!mouseOverButton)
			{
				bool hasReset = false;
				foreach (Button button in buttons)
				{
					if (button.State == AlneTia.Controls.ButtonState.Pressed)
					{
						button.State = AlneTia.Controls.ButtonState.Normal;
						hasReset = true;
					}
				}
				if (hasReset)
					hasChanged = true;
			}
			if (hasChanged)
				PaintForm();
		}

		/// <summary>
		/// KeyPreview is set by InitializeComponent, so these keys reach the form before anything
		/// else. The base handler runs after the switch in every case.
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Tab:
					bool hasChanged = false;
					// Tab moves focus forward in collection order and wraps to the start;
					// Shift+Tab moves backward and wraps to the end. Hidden and disabled buttons
					// are skipped. Example: with no log infos, Tab from system info jumps over the
					// hidden logs button to the mail button.
					for (int i = 0; i < buttons.Count; i++)
					{
						if (buttons[i].Focused)
						{
							if (e.Modifiers == Keys.Shift)
							{
								for (int j = i - 1; j >= 0; j--)
								{
									if (buttons[j].Enabled && buttons[j].Visible)
									{
										buttons[j].Focused = true;
										buttons[i].Focused = false;
										hasChanged = true;
										break;
									}
								}
								if (hasChanged)
									break;
								// Wraps backward: searches from the last button down to the one
								// after the focused one.
								for (int j = buttons.Count - 1; j > i; j--)
								{
									if (buttons[j].Enabled && buttons[j].Visible)
									{
										buttons[j].Focused = true;
										buttons[i].Focused = false;
										hasChanged = true;
										break;
									}
								}
								if (hasChanged)
									break;
							}
							else
							{
								for (int j = i + 1; j < buttons.Count; j++)
								{
									if (buttons[j].Enabled && buttons[j].Visible)
									{
										buttons[j].Focused = true;
										buttons[i].Focused = false;
										hasChanged = true;
										break;
									}
								}
								if (hasChanged)
									break;
								// Wraps forward: searches from the first button up to the one
								// before the focused one.
								for (int j = 0; j < i; j++)
								{
									if (buttons[j].Enabled && buttons[j].Visible)
									{
										buttons[j].Focused = true;
										buttons[i].Focused = false;
										hasChanged = true;
										break;
									}
								}
							}
						}
					}
					if (hasChanged)
						PaintForm();
					break;
				// Return and Space act on the first focused button: they paint it pressed, raise
				// Click synchronously, then paint it normal again.
				case Keys.Return:
				case Keys.Space:
					foreach (Button button in buttons)
					{
						if (button.Focused)
						{
							button.State = AlneTia.Controls.ButtonState.Pressed;
							PaintForm();

							button.RaiseClick();

							button.State = AlneTia.Controls.ButtonState.Normal;
							PaintForm();

							break;
						}
					}
					break;
				// Escape closes the form whichever button has focus.
				case Keys.Escape:
					Close();
					break;
			}
			base.OnKeyDown(e);
		}
		#endregion
		#endregion

		#region disposing of resources
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}
		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// AOAboutForm
			// 
			this.ClientSize = new System.Drawing.Size(753, 396);
			this.Name = "AOAboutForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.KeyPreview = true;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
