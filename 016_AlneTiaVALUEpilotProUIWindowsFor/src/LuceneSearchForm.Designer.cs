namespace AlneTia.VALUEpilot.Pro.UI.Windows.Forms
{
    partial class LuceneSearchForm
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LuceneSearchForm));
            this.LuceneSearchForm_btnOk = new AlneTia.Controls.AOButton();
            this.LuceneSearchForm_btnCancel = new AlneTia.Controls.AOButton();
            this.LucenSearchForm_VehicleSelector = new AlneTia.Controls.AOVehicleSelector();
            this.SuspendLayout();
            // 
            // LuceneSearchForm_btnOk
            // 
            this.LuceneSearchForm_btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.LuceneSearchForm_btnOk.IconForNormalDisabledState = null;
            this.LuceneSearchForm_btnOk.IconForNormalState = null;
            this.LuceneSearchForm_btnOk.IconForPressedDisabledState = null;
            this.LuceneSearchForm_btnOk.IconForPressedState = null;
            resources.ApplyResources(this.LuceneSearchForm_btnOk, "LuceneSearchForm_btnOk");
            this.LuceneSearchForm_btnOk.Name = "LuceneSearchForm_btnOk";
            this.LuceneSearchForm_btnOk.Click += new System.EventHandler(this.LuceneSearchForm_btnOk_Click);
            // 
            // LuceneSearchForm_btnCancel
            // 
            this.LuceneSearchForm_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.LuceneSearchForm_btnCancel.IconForNormalDisabledState = null;
            this.LuceneSearchForm_btnCancel.IconForNormalState = null;
            this.LuceneSearchForm_btnCancel.IconForPressedDisabledState = null;
            this.LuceneSearchForm_btnCancel.IconForPressedState = null;
            resources.ApplyResources(this.LuceneSearchForm_btnCancel, "LuceneSearchForm_btnCancel");
            this.LuceneSearchForm_btnCancel.Name = "LuceneSearchForm_btnCancel";
            this.LuceneSearchForm_btnCancel.Click += new System.EventHandler(this.LuceneSearchForm_btnCancel_Click);
            // 
            // LucenSearchForm_VehicleSelector
            // 
            resources.ApplyResources(this.LucenSearchForm_VehicleSelector, "LucenSearchForm_VehicleSelector");
            this.LucenSearchForm_VehicleSelector.MinimumSize = new System.Drawing.Size(997, 483);
            this.LucenSearchForm_VehicleSelector.Name = "LucenSearchForm_VehicleSelector";
            this.LucenSearchForm_VehicleSelector.SplitterDistance = 244;
            this.LucenSearchForm_VehicleSelector.SelectionChanged += new AlneTia.Controls.AOVehicleSelector.SelectionChangedEventHandler(this.LuceneSearchForm_vehicleSelector_SelectionChanged);
            // 
            // LuceneSearchForm
            // 
            this.AcceptButton = this.LuceneSearchForm_btnOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.LuceneSearchForm_btnCancel;
            this.Controls.Add(this.LuceneSearchForm_btnOk);
            this.Controls.Add(this.LuceneSearchForm_btnCancel);
            this.Controls.Add(this.LucenSearchForm_VehicleSelector);
            this.Name = "LuceneSearchForm";
            this.ResumeLayout(false);

        }

        #endregion

        private AlneTia.Controls.AOButton LuceneSearchForm_btnOk;
        private AlneTia.Controls.AOButton LuceneSearchForm_btnCancel;
        private AlneTia.Controls.AOVehicleSelector LucenSearchForm_VehicleSelector;
    }
}
