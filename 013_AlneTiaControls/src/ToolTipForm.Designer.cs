namespace AlneTia.Controls
{
	partial class ToolTipForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Windows Form Designer generated code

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

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.lblToolTipp = new AlneTia.Controls.AOLabel();
			this.checkTimer = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// lblToolTipp
			// 
			this.lblToolTipp.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.lblToolTipp.Image = null;
			this.lblToolTipp.Location = new System.Drawing.Point(12, 9);
			this.lblToolTipp.Name = "lblToolTipp";
			this.lblToolTipp.Prefix = null;
			this.lblToolTipp.Size = new System.Drawing.Size(388, 230);
			this.lblToolTipp.Suffix = null;
			this.lblToolTipp.TabIndex = 0;
			// 
			// checkTimer
			// 
			this.checkTimer.Enabled = true;
			this.checkTimer.Tick += new System.EventHandler(this.checkTimer_Tick);
			// 
			// ToolTipForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(412, 248);
			this.ControlBox = false;
			this.Controls.Add(this.lblToolTipp);
			this.Name = "ToolTipForm";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.ToolTipForm_Load);
			this.ResumeLayout(false);

		}

		#endregion

		private AOVehicleSelector vehicleSelector;
		private AOLabel lblToolTipp;
		private System.Windows.Forms.Timer checkTimer;
	}
}
