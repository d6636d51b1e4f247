/*
 * Shows the given text in a read-only, multiline box that fills a window without a minimize
 * button.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace AlneTia.Common
{
    internal class TextForm : Form
    {
        private IContainer components;
        private TextBox txtInfo;

        public TextForm(string info)
        {
            InitializeComponent();
            txtInfo.Text = info;
            // Puts the caret at the start with nothing selected, so the text isn't shown
            // highlighted.
            txtInfo.SelectionStart = 0;
            txtInfo.SelectionLength = 0;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.txtInfo = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // txtInfo
            // 
            this.txtInfo.BackColor = System.Drawing.SystemColors.Window;
            this.txtInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtInfo.Location = new System.Drawing.Point(0, 0);
            this.txtInfo.Multiline = true;
            this.txtInfo.Name = "txtInfo";
            this.txtInfo.ReadOnly = true;
            this.txtInfo.Size = new System.Drawing.Size(470, 351);
            this.txtInfo.TabIndex = 0;
            // 
            // TextForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(470, 351);
            this.Controls.Add(this.txtInfo);
            this.MinimizeBox = false;
            this.Name = "TextForm";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
