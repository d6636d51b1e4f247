namespace AlneTia.Controls
{
	partial class IndexCreationInfoForm
	{
		/// <summary>
		/// The required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private IndexCreationInfoForm()
		{
			InitializeComponent();
		}

		#region Properties
		public static IndexCreationInfoForm Instance
		{
			get { return instance; }
		}

		public string Info
		{
			get { return lblInfo.Text; }
			set { lblInfo.Text = value; }
		}
		#endregion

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
			this.lblInfo = new AOLabel();
			this.SuspendLayout();
			// 
			// lblInfo
			// 
			this.lblInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.lblInfo.Image = null;
			this.lblInfo.Location = new System.Drawing.Point(12, 9);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Prefix = null;
			this.lblInfo.Size = new System.Drawing.Size(299, 73);
			this.lblInfo.Suffix = null;
			this.lblInfo.TabIndex = 0;
			this.lblInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// IndexCreationInfoForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(323, 91);
			this.ControlBox = false;
			this.Controls.Add(this.lblInfo);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "IndexCreationInfoForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Load += new System.EventHandler(this.IndexCreationInfoForm_Load);
			this.ResumeLayout(false);

		}

		#endregion

		private static IndexCreationInfoForm instance = new IndexCreationInfoForm();
		private AOLabel lblInfo;
	}
}
