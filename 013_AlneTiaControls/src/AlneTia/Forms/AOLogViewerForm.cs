/*
 * Shows log files picked from a drop-down list, one file at a time. The constructor copies the
 * given descriptions into a list in the same order as the combo box items, so the selected index
 * maps straight to its LogFileInfo. Selecting index 0 at the end of the constructor fires the
 * selection handler, which loads the first file before the form is shown. Each selection reads the
 * whole file again and scrolls to its end. If the read fails, a localized error text is shown in
 * place of the content.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using AlneTia.Controls;

namespace AlneTia.Forms
{
	/// <summary>
	/// Shows the content of the application's log files; the file is chosen by its friendly name.
	/// </summary>
	public class AOLogViewerForm : Form
	{
		#region private fields
		private List<LogFileInfo> logFileInfos;
		private ComboBox cboLogFile;
		private TextBox txtLog;
		private AOButton btnClose;
		#endregion

		#region constructor
		public AOLogViewerForm(IEnumerable<LogFileInfo> logFileInfos)
		{
			InitializeComponent();
			btnClose.Text = Globals.ResourceHandler.GetString("buttonText_Close");
			Text = Globals.ResourceHandler.GetString("buttonText_ShowLogs");

			// Copied so that list positions stay aligned with the combo box items added below.
			this.logFileInfos = new List<LogFileInfo>(logFileInfos);
			foreach (LogFileInfo logFileInfo in this.logFileInfos)
			{
				cboLogFile.Items.Add(logFileInfo.FriendlyName);
			}
			// An empty list leaves nothing selected, so no file is read and the text box stays
			// empty.
			if (cboLogFile.Items.Count > 0)
				cboLogFile.SelectedIndex = 0;
		}
		#endregion

		#region private methods
		/// <summary>
		/// Reads the file while the application's logger may still hold it open for writing.
		/// </summary>
		private static string ReadLogFile(string path)
		{
			// Sharing ReadWrite and Delete lets the open succeed while another handle is writing
			// the file; without it the read would fail with a sharing violation.
			using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
			using (StreamReader reader = new StreamReader(stream))
			{
				return reader.ReadToEnd();
			}
		}

		private void cboLogFile_SelectedIndexChanged(object sender, EventArgs e)
		{
			LogFileInfo logFileInfo = logFileInfos[cboLogFile.SelectedIndex];
			try
			{
				txtLog.Text = ReadLogFile(logFileInfo.Path);
			}
			catch (Exception ex)
			{
				txtLog.Text = Globals.ResourceHandler.GetString("error_LogFileCouldNotBeRead", logFileInfo.Path, ex.Message);
			}
			// Moves the caret to the end so the last lines of the file are in view.
			txtLog.SelectionStart = txtLog.TextLength;
			txtLog.ScrollToCaret();
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}
		#endregion

		#region Windows Form-Designer generated code
		private void InitializeComponent()
		{
			this.cboLogFile = new ComboBox();
			this.txtLog = new TextBox();
			this.btnClose = new AOButton();
			this.SuspendLayout();
			//
			// cboLogFile
			//
			this.cboLogFile.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.cboLogFile.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboLogFile.Location = new Point(12, 12);
			this.cboLogFile.Name = "cboLogFile";
			this.cboLogFile.Size = new Size(676, 21);
			this.cboLogFile.TabIndex = 0;
			this.cboLogFile.SelectedIndexChanged += new EventHandler(this.cboLogFile_SelectedIndexChanged);
			//
			// txtLog
			//
			this.txtLog.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.txtLog.Font = new Font(FontFamily.GenericMonospace, 8.25F);
			this.txtLog.Location = new Point(12, 40);
			this.txtLog.Multiline = true;
			this.txtLog.Name = "txtLog";
			this.txtLog.ReadOnly = true;
			this.txtLog.ScrollBars = ScrollBars.Both;
			this.txtLog.Size = new Size(676, 370);
			this.txtLog.TabIndex = 1;
			this.txtLog.WordWrap = false;
			//
			// btnClose
			//
			this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnClose.ButtonSize = AOButtonSizes.Small;
			this.btnClose.Location = new Point(593, 420);
			this.btnClose.Name = "btnClose";
			this.btnClose.TabIndex = 2;
			this.btnClose.Click += new EventHandler(this.btnClose_Click);
			//
			// AOLogViewerForm
			//
			this.CancelButton = this.btnClose;
			this.ClientSize = new Size(700, 460);
			this.Controls.Add(this.cboLogFile);
			this.Controls.Add(this.txtLog);
			this.Controls.Add(this.btnClose);
			this.Font = Globals.DefaultFont;
			this.MinimizeBox = false;
			this.Name = "AOLogViewerForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}
		#endregion
	}
}
