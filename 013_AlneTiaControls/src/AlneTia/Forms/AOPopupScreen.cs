/*
 * Keeps one splash window in a static field, which startup code updates through static methods
 * without holding a reference. ShowPopupScreen builds the window on first call. The status and
 * progress setters change it and pump the message queue, so the change is painted while the caller
 * keeps the UI thread busy. Closing clears the field, and calls made before showing or after
 * closing touch no window.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace AlneTia.Forms
{
	public class AOPopupScreen :  AOForm
	{
		static AOPopupScreen m_popUp = null;
		
		private System.Windows.Forms.Label	lblCopyright;
		private System.Windows.Forms.LinkLabel		lblHPLink;
		private System.Windows.Forms.Label	lblAdresse;
		private System.Windows.Forms.Label	lblStatus;
		private System.Windows.Forms.Label	lblVersion;
		internal AlneTia.Controls.AOProgressBar aoProgressBar1;

		public AOPopupScreen()
		{
			InitializeComponent();
		}

		public static void ShowPopupScreen(Bitmap background)
		{
			if (m_popUp == null)
			{
				m_popUp = new AOPopupScreen();
			
				Version version = new Version(Application.ProductVersion);
				m_popUp.lblVersion.Text = "Version: " + version.Major.ToString() + "." + version.Minor.ToString();
				if (background != null)
				{
					m_popUp.BackgroundImage = background;
				}
			}
			// This runs on every call, so a repeated call shows the existing window again without
			// changing its image.
			m_popUp.Show();
		}

		public static void SetStatus(string newStatus)
		{
			if (m_popUp != null)
			{
				m_popUp.lblStatus.Text = newStatus;
                Application.DoEvents();
			}
		}

		public static void SetProgressText(string text)
		{
			if (m_popUp != null)
			{
				// The bar starts hidden, so the first progress call reveals it.
				if (!m_popUp.aoProgressBar1.Visible)
				{
					m_popUp.aoProgressBar1.Visible = true;
				}
				m_popUp.aoProgressBar1.Text = text;
                Application.DoEvents();
			}
		}

		public static void SetProgressValue(int percent)
		{
			if (m_popUp != null)
			{
				// Progressbar sichtbar, falls sie es noch nicht ist
				if (!m_popUp.aoProgressBar1.Visible)
				{
					m_popUp.aoProgressBar1.Visible = true;
				}
				m_popUp.aoProgressBar1.Percent = percent;
                Application.DoEvents();
			}
		}

		public static void HideProgress()
		{
			if (m_popUp != null)
			{
				m_popUp.aoProgressBar1.Visible = false;
			}
            Application.DoEvents();
		}

		public static void ClosePopUp()
		{
			if (m_popUp != null)
			{
				m_popUp.Close();
			}
		}
		
		private void lblHPLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			Process.Start("http://www.vendor.example");
		}

		private void AOPopupScreen_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Clearing the field makes later static calls skip the window and lets the next
			// ShowPopupScreen build a new one.
			m_popUp = null;
		}

		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblCopyright = new System.Windows.Forms.Label();
			this.lblHPLink = new System.Windows.Forms.LinkLabel();
			this.lblAdresse = new System.Windows.Forms.Label();
			this.lblVersion = new System.Windows.Forms.Label();
			this.lblStatus = new System.Windows.Forms.Label();
			this.aoProgressBar1 = new AlneTia.Controls.AOProgressBar();
			this.SuspendLayout();
			// 
			// lblCopyright
			// 
			this.lblCopyright.BackColor = System.Drawing.Color.Transparent;
			this.lblCopyright.Location = new System.Drawing.Point(80, 280);
			this.lblCopyright.Name = "lblCopyright";
			this.lblCopyright.Size = new System.Drawing.Size(300, 16);
			this.lblCopyright.TabIndex = 7;
			this.lblCopyright.Text = "| Copyright Sample Vendor Ltd";
			// 
			// lblHPLink
			// 
			this.lblHPLink.ActiveLinkColor = System.Drawing.Color.Black;
			this.lblHPLink.BackColor = System.Drawing.Color.Transparent;
			this.lblHPLink.DisabledLinkColor = System.Drawing.Color.Black;
			this.lblHPLink.LinkColor = System.Drawing.Color.Black;
			this.lblHPLink.Location = new System.Drawing.Point(192, 296);
			this.lblHPLink.Name = "lblHPLink";
			this.lblHPLink.Size = new System.Drawing.Size(190, 16);
			this.lblHPLink.TabIndex = 9;
			this.lblHPLink.TabStop = true;
			this.lblHPLink.Text = "www.vendor.example";
			this.lblHPLink.VisitedLinkColor = System.Drawing.Color.Black;
			this.lblHPLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblHPLink_LinkClicked);
			// 
			// lblAdresse
			// 
			this.lblAdresse.BackColor = System.Drawing.Color.Transparent;
			this.lblAdresse.Location = new System.Drawing.Point(8, 296);
			this.lblAdresse.Name = "lblAdresse";
			this.lblAdresse.Size = new System.Drawing.Size(184, 16);
			this.lblAdresse.TabIndex = 8;
			this.lblAdresse.Text = "Musterweg 1 | 12345 Musterstadt |";
			// 
			// lblVersion
			// 
			this.lblVersion.BackColor = System.Drawing.Color.Transparent;
			this.lblVersion.Location = new System.Drawing.Point(8, 280);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new System.Drawing.Size(72, 16);
			this.lblVersion.TabIndex = 6;
			// 
			// lblStatus
			// 
			this.lblStatus.BackColor = System.Drawing.Color.Transparent;
			this.lblStatus.Location = new System.Drawing.Point(8, 232);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(440, 16);
			this.lblStatus.TabIndex = 10;
			this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// aoProgressBar1
			// 
			this.aoProgressBar1.Location = new System.Drawing.Point(8, 248);
			this.aoProgressBar1.Name = "aoProgressBar1";
			this.aoProgressBar1.Percent = 100;
			this.aoProgressBar1.Size = new System.Drawing.Size(392, 20);
			this.aoProgressBar1.TabIndex = 11;
			this.aoProgressBar1.TabStop = false;
			this.aoProgressBar1.Value = 100;
			this.aoProgressBar1.Visible = false;
			// 
			// AOPopupScreen
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(562, 318);
			this.ControlBox = false;
			this.Controls.Add(this.aoProgressBar1);
			this.Controls.Add(this.lblStatus);
			this.Controls.Add(this.lblCopyright);
			this.Controls.Add(this.lblHPLink);
			this.Controls.Add(this.lblAdresse);
			this.Controls.Add(this.lblVersion);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AOPopupScreen";
			this.ShowInTaskbar = false;
			this.Closing += new System.ComponentModel.CancelEventHandler(this.AOPopupScreen_Closing);
			this.ResumeLayout(false);

		}
		#endregion

	}
}
