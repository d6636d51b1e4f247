namespace AlneTia.Data.Import.UI.WinForms
{
    partial class ImportErrorForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportErrorForm));
            this.btnSendMail = new AlneTia.Controls.AOButton();
            this.btnIgnore = new AlneTia.Controls.AOButton();
            this.btnIgnoreAll = new AlneTia.Controls.AOButton();
            this.btnAbort = new AlneTia.Controls.AOButton();
            this.label1 = new AlneTia.Controls.AOLabel();
            this.lblFileName = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.aoLabel1 = new AlneTia.Controls.AOLabel();
            this.SuspendLayout();
            // 
            // btnSendMail
            // 
            this.btnSendMail.ButtonSize = AlneTia.Controls.AOButtonSizes.Medium;
            this.btnSendMail.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSendMail.IconForNormalDisabledState = null;
            this.btnSendMail.IconForNormalState = null;
            this.btnSendMail.IconForPressedDisabledState = null;
            this.btnSendMail.IconForPressedState = null;
            resources.ApplyResources(this.btnSendMail, "btnSendMail");
            this.btnSendMail.Name = "btnSendMail";
            this.btnSendMail.Click += new System.EventHandler(this.btnSendMail_Click);
            // 
            // btnIgnore
            // 
            this.btnIgnore.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnIgnore.IconForNormalDisabledState = null;
            this.btnIgnore.IconForNormalState = null;
            this.btnIgnore.IconForPressedDisabledState = null;
            this.btnIgnore.IconForPressedState = null;
            resources.ApplyResources(this.btnIgnore, "btnIgnore");
            this.btnIgnore.Name = "btnIgnore";
            // 
            // btnIgnoreAll
            // 
            this.btnIgnoreAll.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnIgnoreAll.IconForNormalDisabledState = null;
            this.btnIgnoreAll.IconForNormalState = null;
            this.btnIgnoreAll.IconForPressedDisabledState = null;
            this.btnIgnoreAll.IconForPressedState = null;
            resources.ApplyResources(this.btnIgnoreAll, "btnIgnoreAll");
            this.btnIgnoreAll.Name = "btnIgnoreAll";
            // 
            // btnAbort
            // 
            this.btnAbort.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnAbort.IconForNormalDisabledState = null;
            this.btnAbort.IconForNormalState = null;
            this.btnAbort.IconForPressedDisabledState = null;
            this.btnAbort.IconForPressedState = null;
            resources.ApplyResources(this.btnAbort, "btnAbort");
            this.btnAbort.Name = "btnAbort";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Image = null;
            this.label1.Name = "label1";
            this.label1.Prefix = null;
            this.label1.Suffix = null;
            // 
            // lblFileName
            // 
            resources.ApplyResources(this.lblFileName, "lblFileName");
            this.lblFileName.Name = "lblFileName";
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // aoLabel1
            // 
            resources.ApplyResources(this.aoLabel1, "aoLabel1");
            this.aoLabel1.Image = null;
            this.aoLabel1.Name = "aoLabel1";
            this.aoLabel1.Prefix = null;
            this.aoLabel1.Suffix = null;
            // 
            // ImportErrorForm
            // 
            this.AcceptButton = this.btnIgnore;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblFileName);
            this.Controls.Add(this.aoLabel1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnAbort);
            this.Controls.Add(this.btnIgnoreAll);
            this.Controls.Add(this.btnIgnore);
            this.Controls.Add(this.btnSendMail);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImportErrorForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.ResumeLayout(false);

        }

        #endregion

        private AlneTia.Controls.AOButton btnSendMail;
        private AlneTia.Controls.AOButton btnIgnore;
        private AlneTia.Controls.AOButton btnIgnoreAll;
        private AlneTia.Controls.AOButton btnAbort;
        private AlneTia.Controls.AOLabel label1;
        private System.Windows.Forms.Label lblFileName;
        private System.Windows.Forms.Label label2;
        private AlneTia.Controls.AOLabel aoLabel1;
    }
}
