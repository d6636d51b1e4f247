using System;
using System.Drawing;
using System.Windows.Forms;

using AlneTia.Controls;

namespace AlneTia.Forms
{
	/// <summary>
	/// Message box of the library: caption, optional bold heading, text, icon and the buttons of a
	/// MessageBoxButtons set. Optionally it offers a "don't show again" check box and closes
	/// itself after a number of seconds.
	/// </summary>
	public class AOMessageDialog : Form
	{
		#region private fields
		private PictureBox picIcon;
		private AOLabel lblHeading;
		private AOLabel lblText;
		private CheckBox chkDontShowAgain;
		private FlowLayoutPanel pnlButtons;
		private Timer autoCloseTimer;
		#endregion

		#region constructor
		private AOMessageDialog(string caption, string heading, string text, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, bool showDontShowAgain, string button1Text, string button2Text, string button3Text, int autoCloseSeconds)
		{
			InitializeComponent();
			Text = caption;

			Icon systemIcon = GetSystemIcon(icon);
			if (systemIcon != null)
				picIcon.Image = systemIcon.ToBitmap();
			else
				picIcon.Visible = false;

			lblHeading.Text = heading;
			lblHeading.Visible = !string.IsNullOrEmpty(heading);
			lblText.Text = text;
			chkDontShowAgain.Visible = showDontShowAgain;

			#region buttons
			DialogResult[] results = GetDialogResults(buttons);
			string[] texts = new string[] { button1Text, button2Text, button3Text };
			AOButton[] dialogButtons = new AOButton[results.Length];
			// The flow panel runs right to left, so the buttons are added last first.
			for (int i = results.Length - 1; i >= 0; i--)
			{
				AOButton button = new AOButton();
				button.ButtonSize = AOButtonSizes.Small;
				button.Name = "btn" + results[i].ToString();
				button.Text = texts[i] ?? GetButtonText(results[i]);
				button.DialogResult = results[i];
				button.Click += new EventHandler(button_Click);
				pnlButtons.Controls.Add(button);
				dialogButtons[i] = button;
			}
			int defaultIndex = Math.Min(results.Length - 1, defaultButton == MessageBoxDefaultButton.Button3 ? 2 : defaultButton == MessageBoxDefaultButton.Button2 ? 1 : 0);
			AcceptButton = dialogButtons[defaultIndex];
			ActiveControl = dialogButtons[defaultIndex];
			// Escape answers with Cancel or No if the set has one, otherwise with its only button.
			foreach (AOButton button in dialogButtons)
			{
				if (button.DialogResult == DialogResult.Cancel || (button.DialogResult == DialogResult.No && CancelButton == null))
					CancelButton = button;
			}
			if (CancelButton == null && dialogButtons.Length == 1)
				CancelButton = dialogButtons[0];
			#endregion

			if (autoCloseSeconds > 0)
			{
				autoCloseTimer = new Timer();
				autoCloseTimer.Interval = autoCloseSeconds * 1000;
				autoCloseTimer.Tick += new EventHandler(autoCloseTimer_Tick);
				autoCloseTimer.Start();
			}
		}
		#endregion

		#region properties
		/// <summary>
		/// True when the user ticked "don't show again".
		/// </summary>
		public bool DontShowAgain
		{
			get { return chkDontShowAgain.Checked; }
		}
		#endregion

		#region static Show methods
		public static DialogResult Show(string caption, string heading, string text)
		{
			return Show(caption, heading, text, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
		}

		public static DialogResult Show(string caption, string heading, string text, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
		{
			return Show(caption, heading, text, buttons, icon, defaultButton, false);
		}

		public static DialogResult Show(string caption, string heading, string text, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, bool showDontShowAgain)
		{
			return Show(caption, heading, text, buttons, icon, defaultButton, showDontShowAgain, null, null, null, null, null, 0);
		}

		/// <summary>
		/// Shows the dialog modal and returns the button pressed.
		/// </summary>
		/// <param name="showDontShowAgain">Offers the check box "don't show again".</param>
		/// <param name="dontShowAgainHandler">Called after closing when the check box was ticked.</param>
		/// <param name="details">Further text shown below the message.</param>
		/// <param name="button1Text">Replaces the text of the first button; null keeps the standard text.</param>
		/// <param name="autoCloseSeconds">Closes the dialog with the default button after this many seconds; 0 waits for the user.</param>
		public static DialogResult Show(string caption, string heading, string text, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, bool showDontShowAgain, NoArgumentHandler dontShowAgainHandler, string details, string button1Text, string button2Text, string button3Text, int autoCloseSeconds)
		{
			if (!string.IsNullOrEmpty(details))
				text = text + Environment.NewLine + Environment.NewLine + details;
			using (AOMessageDialog dialog = new AOMessageDialog(caption, heading, text, buttons, icon, defaultButton, showDontShowAgain, button1Text, button2Text, button3Text, autoCloseSeconds))
			{
				DialogResult result = dialog.ShowDialog();
				if (dialog.DontShowAgain && dontShowAgainHandler != null)
					dontShowAgainHandler();
				return result;
			}
		}

		public static DialogResult ShowError(string heading, string text)
		{
			return Show(heading, null, text, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
		}

		public static DialogResult ShowInfo(string heading, string text)
		{
			return Show(heading, null, text, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
		}

		public static DialogResult ShowExclamation(string heading, string text)
		{
			return ShowExclamation(heading, text, MessageBoxButtons.OK);
		}

		public static DialogResult ShowExclamation(string heading, string text, MessageBoxButtons buttons)
		{
			return Show(heading, null, text, buttons, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
		}

		/// <summary>
		/// Offers "don't show again"; the handler is called when the user ticks it.
		/// </summary>
		public static DialogResult ShowExclamation(string heading, string text, NoArgumentHandler dontShowAgainHandler)
		{
			return Show(heading, null, text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, true, dontShowAgainHandler, null, null, null, null, 0);
		}

		/// <summary>
		/// Reports input that failed validation.
		/// </summary>
		public static DialogResult ShowInputError(string text)
		{
			return ShowInputError(text, 0);
		}

		/// <summary>
		/// Reports input that failed validation; closes itself after autoCloseSeconds unless 0.
		/// </summary>
		public static DialogResult ShowInputError(string text, int autoCloseSeconds)
		{
			return Show(Globals.ResourceHandler.GetString("heading_InputError"), null, text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, false, null, null, null, null, null, autoCloseSeconds);
		}

		public static DialogResult ShowQuestion(string heading, string text)
		{
			return ShowQuestion(heading, text, MessageBoxDefaultButton.Button1);
		}

		public static DialogResult ShowQuestion(string heading, string text, MessageBoxDefaultButton defaultButton)
		{
			return Show(heading, null, text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, defaultButton);
		}

		/// <summary>
		/// The default answer given as a DialogResult: No makes the second button the default,
		/// anything else the first.
		/// </summary>
		public static DialogResult ShowQuestion(string heading, string text, DialogResult defaultResult)
		{
			return ShowQuestion(heading, text, defaultResult == DialogResult.No ? MessageBoxDefaultButton.Button2 : MessageBoxDefaultButton.Button1);
		}
		#endregion

		#region private methods
		private static DialogResult[] GetDialogResults(MessageBoxButtons buttons)
		{
			switch (buttons)
			{
				case MessageBoxButtons.OKCancel:
					return new DialogResult[] { DialogResult.OK, DialogResult.Cancel };
				case MessageBoxButtons.AbortRetryIgnore:
					return new DialogResult[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
				case MessageBoxButtons.YesNoCancel:
					return new DialogResult[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
				case MessageBoxButtons.YesNo:
					return new DialogResult[] { DialogResult.Yes, DialogResult.No };
				case MessageBoxButtons.RetryCancel:
					return new DialogResult[] { DialogResult.Retry, DialogResult.Cancel };
				default:
					return new DialogResult[] { DialogResult.OK };
			}
		}

		private static string GetButtonText(DialogResult result)
		{
			return Globals.ResourceHandler.GetString("buttonText_" + (result == DialogResult.OK ? "OK" : result.ToString()));
		}

		private static Icon GetSystemIcon(MessageBoxIcon icon)
		{
			// Several MessageBoxIcon names share a value (Error = Hand = Stop and so on).
			switch (icon)
			{
				case MessageBoxIcon.Error:
					return SystemIcons.Error;
				case MessageBoxIcon.Exclamation:
					return SystemIcons.Exclamation;
				case MessageBoxIcon.Information:
					return SystemIcons.Information;
				case MessageBoxIcon.Question:
					return SystemIcons.Question;
				default:
					return null;
			}
		}

		private void button_Click(object sender, EventArgs e)
		{
			// AOButton does not close its form by itself like Button does.
			DialogResult = ((AOButton)sender).DialogResult;
		}

		private void autoCloseTimer_Tick(object sender, EventArgs e)
		{
			autoCloseTimer.Stop();
			DialogResult = ((IButtonControl)AcceptButton).DialogResult;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && autoCloseTimer != null)
				autoCloseTimer.Dispose();
			base.Dispose(disposing);
		}
		#endregion

		#region Windows Form-Designer generated code
		private void InitializeComponent()
		{
			this.picIcon = new PictureBox();
			this.lblHeading = new AOLabel();
			this.lblText = new AOLabel();
			this.chkDontShowAgain = new CheckBox();
			this.pnlButtons = new FlowLayoutPanel();
			this.SuspendLayout();
			//
			// picIcon
			//
			this.picIcon.Location = new Point(12, 12);
			this.picIcon.Name = "picIcon";
			this.picIcon.Size = new Size(32, 32);
			this.picIcon.SizeMode = PictureBoxSizeMode.CenterImage;
			//
			// lblHeading
			//
			this.lblHeading.Font = Globals.DefaultBoldFont;
			this.lblHeading.Location = new Point(56, 12);
			this.lblHeading.Name = "lblHeading";
			this.lblHeading.Size = new Size(340, 18);
			this.lblHeading.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			//
			// lblText
			//
			this.lblText.Location = new Point(56, 34);
			this.lblText.Name = "lblText";
			this.lblText.Size = new Size(340, 70);
			this.lblText.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			//
			// chkDontShowAgain
			//
			this.chkDontShowAgain.Font = Globals.DefaultFont;
			this.chkDontShowAgain.Location = new Point(12, 112);
			this.chkDontShowAgain.Name = "chkDontShowAgain";
			this.chkDontShowAgain.Size = new Size(384, 18);
			this.chkDontShowAgain.Text = Globals.ResourceHandler.GetString("caption_DontShowAgain");
			this.chkDontShowAgain.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			//
			// pnlButtons
			//
			this.pnlButtons.Dock = DockStyle.Bottom;
			this.pnlButtons.FlowDirection = FlowDirection.RightToLeft;
			this.pnlButtons.Name = "pnlButtons";
			this.pnlButtons.Padding = new Padding(6);
			this.pnlButtons.Size = new Size(408, 44);
			//
			// AOMessageDialog
			//
			this.ClientSize = new Size(408, 180);
			this.Controls.Add(this.picIcon);
			this.Controls.Add(this.lblHeading);
			this.Controls.Add(this.lblText);
			this.Controls.Add(this.chkDontShowAgain);
			this.Controls.Add(this.pnlButtons);
			this.Font = Globals.DefaultFont;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AOMessageDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}
		#endregion
	}
}
