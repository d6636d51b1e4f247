/*
 * Dialog that asks the user for the name of a new check-list item. After designer setup, its
 * captions are loaded from the resource handler. ItemName hands back the entered text trimmed. OK
 * closes the dialog only when the trimmed name is not empty; otherwise an input error is shown and
 * the dialog stays open.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using AlneTia.Data;
using AlneTia.Common;
using AlneTia.Forms;

namespace AlneTia.Controls
{
	internal class frmCheckListItem : AlneTia.Forms.AOForm
	{
		private AlneTia.Controls.AOLabel lblItemName;
		private AlneTia.Controls.AOTextBox txtItemName;
		private AlneTia.Controls.AOButton btnOk;
		private System.ComponentModel.IContainer components = null;
		private AlneTia.Controls.AOButton btnCancel;

		public frmCheckListItem()
		{
			InitializeComponent();
			// Runs after InitializeComponent so the resource texts replace the designer's literal
			// captions.
			Text = Globals.ResourceHandler.GetString("caption_CheckList_NewAdditionalItem");
			lblItemName.Text = Globals.ResourceHandler.GetString("caption_CheckList_ItemName");
			btnOk.Text = Globals.ResourceHandler.GetString("buttonText_OK");
			btnCancel.Text = Globals.ResourceHandler.GetString("buttonText_Cancel");
		}

		public string ItemName
		{
			get
			{
				// Empty text yields null, while whitespace-only text comes back trimmed to an
				// empty string.
				if (txtItemName.Text != null && txtItemName.Text.Length > 0)
					return txtItemName.Text.Trim();
				else
					return null;
			}

			set
			{
				txtItemName.Text = value;
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}

		private void btnOk_Click(object sender, System.EventArgs e)
		{
			// The designer gives btnOk DialogResult None, so the dialog closes only when this
			// branch sets OK.
			if (txtItemName.Text != null && txtItemName.Text.Trim().Length > 0)
			{
				DialogResult = DialogResult.OK;
			}
			else
			{
				AOMessageDialog.ShowInputError("Sie haben keinen Namen eingegeben");
			}
		}

		private void frmCheckListItem_Load(object sender, System.EventArgs e)
		{
			// Writes the trimmed value back, so a name preset through ItemName is shown without
			// surrounding spaces.
			txtItemName.Text = ItemName;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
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
			this.lblItemName = new AlneTia.Controls.AOLabel();
			this.txtItemName = new AlneTia.Controls.AOTextBox();
			this.btnOk = new AlneTia.Controls.AOButton();
			this.btnCancel = new AlneTia.Controls.AOButton();
			this.SuspendLayout();
			// 
			// lblItemName
			// 
			this.lblItemName.Anchor = ((AnchorStyles.Top | AnchorStyles.Left));
			this.lblItemName.Image = null;
			this.lblItemName.Location = new System.Drawing.Point(16, 16);
			this.lblItemName.Name = "lblItemName";
			this.lblItemName.Prefix = null;
			this.lblItemName.Size = new System.Drawing.Size(50, 20);
			this.lblItemName.Suffix = null;
			this.lblItemName.TabIndex = 0;
			this.lblItemName.Text = "Name:";
			// 
			// txtItemName
			// 
			this.txtItemName.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.txtItemName.Lines = new string[0];
			this.txtItemName.Location = new System.Drawing.Point(70, 14);
			this.txtItemName.MaxLength = 32767;
			this.txtItemName.Name = "txtItemName";
			this.txtItemName.ReadOnly = false;
			this.txtItemName.SelectedText = "";
			this.txtItemName.SelectionLength = 0;
			this.txtItemName.SelectionStart = 0;
			this.txtItemName.Size = new System.Drawing.Size(328, 24);
			this.txtItemName.TabIndex = 1;
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnOk.IconForNormalDisabledState = null;
			this.btnOk.IconForNormalState = null;
			this.btnOk.IconForPressedDisabledState = null;
			this.btnOk.IconForPressedState = null;
			this.btnOk.Location = new System.Drawing.Point(16, 48);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(125, 28);
			this.btnOk.TabIndex = 2;
			this.btnOk.Text = "OK";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.IconForNormalDisabledState = null;
			this.btnCancel.IconForNormalState = null;
			this.btnCancel.IconForPressedDisabledState = null;
			this.btnCancel.IconForPressedState = null;
			this.btnCancel.Location = new System.Drawing.Point(152, 48);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(125, 28);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Abbrechen";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// frmCheckListItem
			// 
			this.AcceptButton = this.btnOk;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(416, 80);
			this.ControlBox = false;
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.txtItemName);
			this.Controls.Add(this.lblItemName);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmCheckListItem";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Neuer Eintrag";
			this.Load += new System.EventHandler(this.frmCheckListItem_Load);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
