namespace AlneTia.VALUEpilot.Pro.UI.Windows.Forms
{
    using AlneTia.Controls;

    partial class NewForm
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
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewForm));
            this.NewForm_btnCreate = new AlneTia.Controls.AOButton();
            this.NewForm_btnCancel = new AlneTia.Controls.AOButton();
            this.NewForm_gbxInput = new AlneTia.Controls.AOGroupBox();
            this.txtFileNumber = new AlneTia.Controls.AOTextBox();
            this.NewForm_gbxInput_lblFilenumber = new AlneTia.Controls.AOLabel();
            this.errorProviderInput = new System.Windows.Forms.ErrorProvider(this.components);
            this.statusStripMain = new AlneTia.Controls.AOStatusBar();
            this.NewForm_gbxInput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderInput)).BeginInit();
            this.SuspendLayout();
            //
            // NewForm_btnCreate
            //
            this.NewForm_btnCreate.ButtonSize = AlneTia.Controls.AOButtonSizes.Large;
            this.NewForm_btnCreate.DialogResult = System.Windows.Forms.DialogResult.None;
            this.NewForm_btnCreate.IconForNormalDisabledState = null;
            this.NewForm_btnCreate.IconForNormalState = null;
            this.NewForm_btnCreate.IconForPressedDisabledState = null;
            this.NewForm_btnCreate.IconForPressedState = null;
            resources.ApplyResources(this.NewForm_btnCreate, "NewForm_btnCreate");
            this.NewForm_btnCreate.Name = "NewForm_btnCreate";
            this.NewForm_btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
            //
            // NewForm_btnCancel
            //
            this.NewForm_btnCancel.ButtonSize = AlneTia.Controls.AOButtonSizes.Large;
            this.NewForm_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.NewForm_btnCancel.IconForNormalDisabledState = null;
            this.NewForm_btnCancel.IconForNormalState = null;
            this.NewForm_btnCancel.IconForPressedDisabledState = null;
            this.NewForm_btnCancel.IconForPressedState = null;
            resources.ApplyResources(this.NewForm_btnCancel, "NewForm_btnCancel");
            this.NewForm_btnCancel.Name = "NewForm_btnCancel";
            this.NewForm_btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            //
            // NewForm_gbxInput
            //
            this.NewForm_gbxInput.Controls.Add(this.txtFileNumber);
            this.NewForm_gbxInput.Controls.Add(this.NewForm_gbxInput_lblFilenumber);
            resources.ApplyResources(this.NewForm_gbxInput, "NewForm_gbxInput");
            this.NewForm_gbxInput.Name = "NewForm_gbxInput";
            //
            // txtFileNumber
            //
            this.txtFileNumber.ErrorProvider = null;
            this.txtFileNumber.Lines = new string[0];
            resources.ApplyResources(this.txtFileNumber, "txtFileNumber");
            this.txtFileNumber.MaxLength = 32767;
            this.txtFileNumber.Name = "txtFileNumber";
            this.txtFileNumber.ReadOnly = false;
            this.txtFileNumber.SelectedText = "";
            this.txtFileNumber.SelectionLength = 0;
            this.txtFileNumber.SelectionStart = 0;
            //
            // NewForm_gbxInput_lblFilenumber
            //
            resources.ApplyResources(this.NewForm_gbxInput_lblFilenumber, "NewForm_gbxInput_lblFilenumber");
            this.NewForm_gbxInput_lblFilenumber.Image = null;
            this.NewForm_gbxInput_lblFilenumber.Name = "NewForm_gbxInput_lblFilenumber";
            this.NewForm_gbxInput_lblFilenumber.Prefix = null;
            this.NewForm_gbxInput_lblFilenumber.Suffix = null;
            this.NewForm_gbxInput_lblFilenumber.Text = "[Aktenzeichen]";
            //
            // errorProviderInput
            //
            this.errorProviderInput.ContainerControl = this;
            //
            // statusStripMain
            //
            resources.ApplyResources(this.statusStripMain, "statusStripMain");
            this.statusStripMain.Name = "statusStripMain";
            //
            // NewForm
            //
            this.AcceptButton = this.NewForm_btnCreate;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.NewForm_btnCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.statusStripMain);
            this.Controls.Add(this.NewForm_gbxInput);
            this.Controls.Add(this.NewForm_btnCancel);
            this.Controls.Add(this.NewForm_btnCreate);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewForm";
            this.Load += new System.EventHandler(this.NewDocumentForm_Load);
            this.NewForm_gbxInput.ResumeLayout(false);
            this.NewForm_gbxInput.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderInput)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private AlneTia.Controls.AOButton NewForm_btnCreate;
        private AlneTia.Controls.AOButton NewForm_btnCancel;
        private AlneTia.Controls.AOGroupBox NewForm_gbxInput;
        private AlneTia.Controls.AOTextBox txtFileNumber;
        private AlneTia.Controls.AOLabel NewForm_gbxInput_lblFilenumber;
        private System.Windows.Forms.ErrorProvider errorProviderInput;
        private AlneTia.Controls.AOStatusBar statusStripMain;
    }
}
