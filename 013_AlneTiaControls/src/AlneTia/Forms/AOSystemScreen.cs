/*
 * Shows a single system-information window with the operating system, user, machine name,
 * application directory and system directory. The Load handler fills the localized captions and
 * reads the values from Environment and Application. Mail and Print then reuse those label texts
 * rather than reading the system again. One static field holds the open instance: ShowSystemScreen
 * creates it on demand, and the Closing handler clears it.
 */
namespace AlneTia.Forms
{
    using AlneTia.Controls;
    using AlneTia.Mail;
    using Globals = AlneTia.Controls.Globals;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Windows.Forms;

    public class AOSystemScreen : AOForm
    {
        private AOButton btnOk;
        private AOButton btnMail;
        private AOLabel lblUser;
        private AOLabel lblMachineName;
        private AOLabel lblSystemDirectory;
        private AOLabel lblCaptionUser;
        private AOLabel lblCaptionSystemDirectory;
        private AOLabel lblCaptionMachineName;
        private AOLabel lblCaptionOS;
        private AOLabel lblOS;
        private AOLabel lblApplicationDirectory;
        private AOLabel lblCaptionApplicationDirectory;
        /// <summary>
        /// Set by ShowSystemScreen and cleared by the Closing handler, so at most one window opened
        /// through ShowSystemScreen exists at a time. btnOk_Click closes the window through this
        /// field.
        /// </summary>
        private static AOSystemScreen systemScreen = null;
        private AOButton btnDruck;

        public AOSystemScreen()
        {
            //
            // Erforderlich für die Windows Form-Designerunterstützung
            //
            InitializeComponent();
        }

        /// <summary>
        /// Calling this again while the window is open reuses the same instance instead of opening
        /// a second one. After the window has closed, the field is null, so a new instance is
        /// built.
        /// </summary>
        public static void ShowSystemScreen()
        {
            if (systemScreen == null)
            {
                systemScreen = new AOSystemScreen();
            }

            systemScreen.Show();
        }

        /// <summary>
        /// Clearing the field here means the next ShowSystemScreen call builds a fresh form instead
        /// of reusing a closed one.
        /// </summary>
        private void AOSystemScreen_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            systemScreen = null;
        }

        private void btnOk_Click(object sender, System.EventArgs e)
        {
            systemScreen.Close();
        }

        /// <summary>
        /// The body uses fixed German labels, while the printout uses resource captions. Each line
        /// ends in %0d, the percent-encoded carriage return. The values come from the labels filled
        /// in Load.
        /// </summary>
        private void btnMail_Click(object sender, System.EventArgs e)
        {
            MailData md = new MailData("info@vendor.example", "support@vendor.example", "Systeminformation", "Computername: " + this.lblMachineName.Text + "%0d" +
                "Anwender: " + this.lblUser.Text + "%0d" +
                "Anwendungsverzeichnis: " + this.lblApplicationDirectory.Text + "%0d" +
                "Betriebssystem: " + this.lblOS.Text + "%0d" +
                "Systemverzeichnis: " + this.lblSystemDirectory.Text + "%0d",
                null);

            AlneTia.Mail.Mail.SendMail(md, false);
        }

		/// <summary>
		/// The page is printed only if the user confirms the print dialog. Print raises PrintPage,
		/// which draws the content.
		/// </summary>
		private void btnDruck_Click(object sender, System.EventArgs e)
		{
			PrintDocument prt = new PrintDocument();
			PrintDialog dlg = new PrintDialog();

			prt.PrintPage += new PrintPageEventHandler(this.prtLog_PrintPage);
			dlg.Document = prt;

			if (DialogResult.OK == dlg.ShowDialog())
			{
				prt.Print();
			}
        }

        /// <summary>
        /// The bold title is drawn at (50,50) and the body at (50,100), both inside a 700 by 900
        /// rectangle. Each entry is followed by two line breaks. HasMorePages is never set, so the
        /// output is a single page.
        /// </summary>
        private void prtLog_PrintPage(object sender, PrintPageEventArgs e)
		{
            e.Graphics.DrawString("Systeminformation" + System.Environment.NewLine + System.Environment.NewLine,
				new Font("arial", 14f, FontStyle.Bold),
				Brushes.Black,
				new RectangleF(new Point(50, 50), new Size(700, 900)));

            e.Graphics.DrawString(Globals.ResourceHandler.GetString("caption_MachineName") + ": " + this.lblMachineName.Text + System.Environment.NewLine + System.Environment.NewLine +
                Globals.ResourceHandler.GetString("caption_UserName") + ": " + this.lblUser.Text + System.Environment.NewLine + System.Environment.NewLine +
                Globals.ResourceHandler.GetString("caption_ApplicationDirectory") + ": " + this.lblApplicationDirectory.Text + System.Environment.NewLine + System.Environment.NewLine +
                Globals.ResourceHandler.GetString("caption_OS") + ": " + this.lblOS.Text + System.Environment.NewLine + System.Environment.NewLine +
                Globals.ResourceHandler.GetString("caption_SystemDirectory") + ": " + this.lblSystemDirectory.Text + System.Environment.NewLine + System.Environment.NewLine,
				new Font("arial", 12f),
				Brushes.Black,
				new RectangleF(new Point(50, 100), new Size(700, 900)));
        }

        /// <summary>
        /// The label and button texts set here override the designer's fixed German texts. The five
        /// value labels are empty until this handler runs, and Mail and Print read them afterwards.
        /// </summary>
        private void AOSystemScreen_Load(object sender, System.EventArgs e)
        {
            this.Text = Globals.ResourceHandler.GetString("caption_SystemScreen");
            this.btnDruck.Text = Globals.ResourceHandler.GetString("buttonText_Print");
            this.btnMail.Text = Globals.ResourceHandler.GetString("buttonText_Mail");
            this.btnOk.Text = Globals.ResourceHandler.GetString("buttonText_Close");
            this.lblCaptionApplicationDirectory.Text = Globals.ResourceHandler.GetString("caption_ApplicationDirectory");
            this.lblCaptionMachineName.Text = Globals.ResourceHandler.GetString("caption_MachineName");
            this.lblCaptionOS.Text = Globals.ResourceHandler.GetString("caption_OS");
            this.lblCaptionSystemDirectory.Text = Globals.ResourceHandler.GetString("caption_SystemDirectory");
            this.lblCaptionUser.Text = Globals.ResourceHandler.GetString("caption_UserName");

            this.lblOS.Text = Environment.OSVersion.ToString();
            this.lblUser.Text = Environment.UserName.ToString();
            this.lblMachineName.Text = Environment.MachineName.ToString();
            this.lblApplicationDirectory.Text = Application.StartupPath;
            this.lblSystemDirectory.Text = Environment.SystemDirectory.ToString();

        }

        private void InitializeComponent()
        {
            this.btnOk = new AlneTia.Controls.AOButton();
            this.btnMail = new AlneTia.Controls.AOButton();
            this.btnDruck = new AlneTia.Controls.AOButton();
            this.lblCaptionOS = new AlneTia.Controls.AOLabel();
            this.lblOS = new AlneTia.Controls.AOLabel();
            this.lblUser = new AlneTia.Controls.AOLabel();
            this.lblCaptionUser = new AlneTia.Controls.AOLabel();
            this.lblSystemDirectory = new AlneTia.Controls.AOLabel();
            this.lblCaptionSystemDirectory = new AlneTia.Controls.AOLabel();
            this.lblApplicationDirectory = new AlneTia.Controls.AOLabel();
            this.lblCaptionApplicationDirectory = new AlneTia.Controls.AOLabel();
            this.lblMachineName = new AlneTia.Controls.AOLabel();
            this.lblCaptionMachineName = new AlneTia.Controls.AOLabel();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOk.IconForNormalDisabledState = null;
            this.btnOk.IconForNormalState = null;
            this.btnOk.IconForPressedDisabledState = null;
            this.btnOk.IconForPressedState = null;
            this.btnOk.Location = new System.Drawing.Point(280, 223);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(125, 28);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnMail
            // 
            this.btnMail.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnMail.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnMail.IconForNormalDisabledState = null;
            this.btnMail.IconForNormalState = null;
            this.btnMail.IconForPressedDisabledState = null;
            this.btnMail.IconForPressedState = null;
            this.btnMail.Location = new System.Drawing.Point(18, 223);
            this.btnMail.Name = "btnMail";
            this.btnMail.Size = new System.Drawing.Size(125, 28);
            this.btnMail.TabIndex = 1;
            this.btnMail.Text = "Mailen";
            this.btnMail.Click += new System.EventHandler(this.btnMail_Click);
            // 
            // btnDruck
            // 
            this.btnDruck.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnDruck.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnDruck.IconForNormalDisabledState = null;
            this.btnDruck.IconForNormalState = null;
            this.btnDruck.IconForPressedDisabledState = null;
            this.btnDruck.IconForPressedState = null;
            this.btnDruck.Location = new System.Drawing.Point(149, 223);
            this.btnDruck.Name = "btnDruck";
            this.btnDruck.Size = new System.Drawing.Size(125, 28);
            this.btnDruck.TabIndex = 2;
            this.btnDruck.Text = "Drucken";
            this.btnDruck.Click += new System.EventHandler(this.btnDruck_Click);
            // 
            // lblCaptionOS
            // 
            this.lblCaptionOS.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            this.lblCaptionOS.Image = null;
            this.lblCaptionOS.Location = new System.Drawing.Point(15, 15);
            this.lblCaptionOS.Name = "lblCaptionOS";
            this.lblCaptionOS.Prefix = null;
            this.lblCaptionOS.Size = new System.Drawing.Size(144, 32);
            this.lblCaptionOS.Suffix = null;
            this.lblCaptionOS.TabIndex = 13;
            this.lblCaptionOS.Text = "Betriebssystem";
            // 
            // lblOS
            // 
            this.lblOS.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            this.lblOS.Image = null;
            this.lblOS.Location = new System.Drawing.Point(160, 16);
            this.lblOS.Name = "lblOS";
            this.lblOS.Prefix = null;
            this.lblOS.Size = new System.Drawing.Size(392, 32);
            this.lblOS.Suffix = null;
            this.lblOS.TabIndex = 14;
                        // 
            // lblUser
            // 
            this.lblUser.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            this.lblUser.Image = null;
            this.lblUser.Location = new System.Drawing.Point(160, 56);
            this.lblUser.Name = "lblUser";
            this.lblUser.Prefix = null;
            this.lblUser.Size = new System.Drawing.Size(392, 32);
            this.lblUser.Suffix = null;
            this.lblUser.TabIndex = 16;
            // 
            // lblCaptionUser
            // 
            this.lblCaptionUser.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            this.lblCaptionUser.Image = null;
            this.lblCaptionUser.Location = new System.Drawing.Point(15, 55);
            this.lblCaptionUser.Name = "lblCaptionUser";
            this.lblCaptionUser.Prefix = null;
            this.lblCaptionUser.Size = new System.Drawing.Size(144, 32);
            this.lblCaptionUser.Suffix = null;
            this.lblCaptionUser.TabIndex = 15;
            this.lblCaptionUser.Text = "Anwender";
            // 
            // lblSystemDirectory
            // 
            this.lblSystemDirectory.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            this.lblSystemDirectory.Image = null;
            this.lblSystemDirectory.Location = new System.Drawing.Point(160, 176);
            this.lblSystemDirectory.Name = "lblSystemDirectory";
            this.lblSystemDirectory.Prefix = null;
            this.lblSystemDirectory.Size = new System.Drawing.Size(392, 32);
            this.lblSystemDirectory.Suffix = null;
            this.lblSystemDirectory.TabIndex = 18;
            // 
            // lblCaptionSystemDirectory
            // 
            this.lblCaptionSystemDirectory.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            this.lblCaptionSystemDirectory.Image = null;
            this.lblCaptionSystemDirectory.Location = new System.Drawing.Point(15, 175);
            this.lblCaptionSystemDirectory.Name = "lblCaptionSystemDirectory";
            this.lblCaptionSystemDirectory.Prefix = null;
            this.lblCaptionSystemDirectory.Size = new System.Drawing.Size(144, 32);
            this.lblCaptionSystemDirectory.Suffix = null;
            this.lblCaptionSystemDirectory.TabIndex = 17;
            this.lblCaptionSystemDirectory.Text = "Systemverzeichnis";
            // 
            // lblApplicationDirectory
            // 
            this.lblApplicationDirectory.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            this.lblApplicationDirectory.Image = null;
            this.lblApplicationDirectory.Location = new System.Drawing.Point(160, 136);
            this.lblApplicationDirectory.Name = "lblApplicationDirectory";
            this.lblApplicationDirectory.Prefix = null;
            this.lblApplicationDirectory.Size = new System.Drawing.Size(392, 32);
            this.lblApplicationDirectory.Suffix = null;
            this.lblApplicationDirectory.TabIndex = 24;
            // 
            // lblCaptionApplicationDirectory
            // 
            this.lblCaptionApplicationDirectory.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            this.lblCaptionApplicationDirectory.Image = null;
            this.lblCaptionApplicationDirectory.Location = new System.Drawing.Point(15, 135);
            this.lblCaptionApplicationDirectory.Name = "lblCaptionApplicationDirectory";
            this.lblCaptionApplicationDirectory.Prefix = null;
            this.lblCaptionApplicationDirectory.Size = new System.Drawing.Size(144, 32);
            this.lblCaptionApplicationDirectory.Suffix = null;
            this.lblCaptionApplicationDirectory.TabIndex = 25;
            this.lblCaptionApplicationDirectory.Text = "Anwendungsverzeichnis";
            // 
            // lblMachineName
            // 
            this.lblMachineName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            this.lblMachineName.Image = null;
            this.lblMachineName.Location = new System.Drawing.Point(160, 96);
            this.lblMachineName.Name = "lblMachineName";
            this.lblMachineName.Prefix = null;
            this.lblMachineName.Size = new System.Drawing.Size(392, 32);
            this.lblMachineName.Suffix = null;
            this.lblMachineName.TabIndex = 22;
            // 
            // lblCaptionMachineName
            // 
            this.lblCaptionMachineName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            this.lblCaptionMachineName.Image = null;
            this.lblCaptionMachineName.Location = new System.Drawing.Point(15, 95);
            this.lblCaptionMachineName.Name = "lblCaptionMachineName";
            this.lblCaptionMachineName.Prefix = null;
            this.lblCaptionMachineName.Size = new System.Drawing.Size(144, 32);
            this.lblCaptionMachineName.Suffix = null;
            this.lblCaptionMachineName.TabIndex = 23;
            this.lblCaptionMachineName.Text = "Computername";
            // 
            // AOSystemScreen
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(562, 260);
            this.ControlBox = false;
            this.Controls.Add(this.lblMachineName);
            this.Controls.Add(this.lblCaptionMachineName);
            this.Controls.Add(this.lblApplicationDirectory);
            this.Controls.Add(this.lblCaptionApplicationDirectory);
            this.Controls.Add(this.lblSystemDirectory);
            this.Controls.Add(this.lblCaptionSystemDirectory);
            this.Controls.Add(this.lblUser);
            this.Controls.Add(this.lblCaptionUser);
            this.Controls.Add(this.lblOS);
            this.Controls.Add(this.lblCaptionOS);
            this.Controls.Add(this.btnDruck);
            this.Controls.Add(this.btnMail);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AOSystemScreen";
            this.ShowInTaskbar = false;
            this.Text = "System";
            this.Load += new System.EventHandler(this.AOSystemScreen_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.AOSystemScreen_Closing);
            this.ResumeLayout(false);
        }
    }
}
