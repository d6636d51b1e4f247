/*
 * Shows a borderless popup with a list of strings and OK and Cancel buttons, and lets the caller
 * read back the chosen string. The constructor fills and preselects the list; the OK and Cancel
 * handlers set the form's DialogResult, and SelectedString gives the choice. The Load handler
 * replaces the designer's button captions with localized resource strings.
 */
namespace AlneTia.Forms
{
    using System;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Windows.Forms;
    using AlneTia.Controls;

    public class AOStringListPopup : AOPopupForm
    {
        private AOButton btnCancel;
        private AOButton btnOk;
        private IContainer components = null;
        private AOListBox lstStrings;

        /// <summary>
        /// Copies the strings in their given order. If there is at least one, the first entry
        /// (selectFirst true) or the last one (false) is preselected; for three strings with
        /// selectFirst false, index 2 is selected. An empty collection leaves nothing selected.
        /// </summary>
        public AOStringListPopup(StringCollection stringList, bool selectFirst)
        {
            this.InitializeComponent();
            for (int i = 0; i < stringList.Count; i++)
            {
                this.lstStrings.Items.Add(stringList[i]);
            }
            if (this.lstStrings.Items.Count > 0)
            {
                this.lstStrings.SelectedIndex = selectFirst ? 0 : (this.lstStrings.Items.Count - 1);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// The designer gives this button DialogResult.None, so setting OK here is what ends the
        /// dialog. It is also the form's AcceptButton, so Enter takes this path.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lstStrings = new AOListBox();
            this.btnCancel = new AOButton();
            this.btnOk = new AOButton();
            base.SuspendLayout();
            this.lstStrings.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right;
            this.lstStrings.DisplayMember = "";
            this.lstStrings.Location = new System.Drawing.Point(0, 0);
            this.lstStrings.Name = "lstStrings";
            this.lstStrings.SelectedIndex = -1;
            this.lstStrings.Size = new System.Drawing.Size(280, 160);
            this.lstStrings.TabIndex = 0;
            this.lstStrings.Text = "aoListBox1";
            this.lstStrings.ValueMember = "";
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnCancel.CausesValidation = false;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.IconForNormalDisabledState = null;
            this.btnCancel.IconForNormalState = null;
            this.btnCancel.IconForPressedDisabledState = null;
            this.btnCancel.IconForPressedState = null;
            this.btnCancel.Location = new System.Drawing.Point(0x90, 0xa8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(0x7d, 0x1c);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "Abbrechen";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnOk.DialogResult = DialogResult.None;
            this.btnOk.IconForNormalDisabledState = null;
            this.btnOk.IconForNormalState = null;
            this.btnOk.IconForPressedDisabledState = null;
            this.btnOk.IconForPressedState = null;
            this.btnOk.Location = new System.Drawing.Point(8, 0xa8);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(0x7d, 0x1c);
            this.btnOk.TabIndex = 11;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            base.AcceptButton = this.btnOk;
            base.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            base.CancelButton = this.btnCancel;
            base.ClientSize = new System.Drawing.Size(280, 200);
            base.ControlBox = false;
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnOk);
            base.Controls.Add(this.lstStrings);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Name = "AOStringListPopup";
            base.Load += new EventHandler(this.AOStringListPopup_Load);
            base.ResumeLayout(false);
        }

        private void AOStringListPopup_Load(object sender, EventArgs e)
        {
            this.btnOk.Text = Globals.ResourceHandler.GetString("buttonText_OK");
            this.btnCancel.Text = Globals.ResourceHandler.GetString("buttonText_Cancel");
        }

        /// <summary>
        /// Returns null when nothing is selected, which is the case for an empty list.
        /// </summary>
        public string SelectedString
        {
            get
            {
                if (this.lstStrings.SelectedIndex > -1)
                {
                    return this.lstStrings.SelectedItem.ToString();
                }
                return null;
            }
        }
    }
}
