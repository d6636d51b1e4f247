/*
 * Shows the data protection text read-only in a fixed-size dialog; the constructor fills the
 * title, text and button label from Globals.ResourceHandler once InitializeComponent has created
 * the controls.
 */
using System.Drawing;
using System.Windows.Forms;
using AlneTia.Forms;

namespace AlneTia.VALUEpilot.Pro.UI.Windows.Forms
{
    /// <summary>
    /// Data protection (GDPR) notice, shown at start while Settings.ShowGpdr is set.
    /// The notice is switched off in the options.
    /// </summary>
    public class GdprForm : AOForm
    {
        private TextBox txtGdpr;
        private Button btnClose;

        public GdprForm()
        {
            // Has to run first, because the lines below set properties on the controls it creates.
            InitializeComponent();

            Text = Globals.ResourceHandler.GetString("GdprTitle");
            txtGdpr.Text = Globals.ResourceHandler.GetString("GdprText");
            btnClose.Text = Globals.ResourceHandler.GetString("CloseGdprText");
        }

        private void InitializeComponent()
        {
            this.txtGdpr = new TextBox();
            this.btnClose = new Button();
            this.SuspendLayout();
            // 
            // txtGdpr
            // 
            this.txtGdpr.Dock = DockStyle.Fill;
            this.txtGdpr.Multiline = true;
            this.txtGdpr.ReadOnly = true;
            this.txtGdpr.ScrollBars = ScrollBars.Vertical;
            this.txtGdpr.Name = "txtGdpr";
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = DialogResult.OK;
            this.btnClose.Dock = DockStyle.Bottom;
            this.btnClose.Height = 30;
            this.btnClose.Name = "btnClose";
            // 
            // GdprForm
            // 
            this.AcceptButton = this.btnClose;
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(500, 350);
            this.Controls.Add(this.txtGdpr);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GdprForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
