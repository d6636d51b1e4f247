/*
 * Borderless popup with a list box that fills it. A click, a double-click or Enter in the list
 * raises Selection. Closing is turned into hiding, so the same instance can be shown again.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using AlneTia.Controls;

namespace AlneTia.Forms
{
	/// <summary>
	/// Zusammenfassung für AOListBoxPopUp.
	/// </summary>
	public class AOListBoxPopUp : AOPopupForm
	{
		public AOListBox ListBox;
		public event EventHandler Selection;


		private void InitializeComponent()
		{
			this.ListBox = new AlneTia.Controls.AOListBox();
			this.SuspendLayout();
			// 
			// ListBox
			// 
			this.ListBox.DataObjectClassName = null;
			this.ListBox.DataObjectPropertyName = null;
			this.ListBox.DisplayMember = "";
			this.ListBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ListBox.InputValidationRegularExpression = null;
			this.ListBox.Location = new System.Drawing.Point(0, 0);
			this.ListBox.Name = "ListBox";
			this.ListBox.ScrollAlwaysVisible = true;
			this.ListBox.SelectedIndex = -1;
			this.ListBox.Size = new System.Drawing.Size(200, 300);
			this.ListBox.TabIndex = 0;
			this.ListBox.ValueMember = "";
			this.ListBox.DoubleClick += new System.EventHandler(this.ListBox_DoubleClick);
			this.ListBox.Click +=new EventHandler(ListBox_Click);
			this.ListBox.KeyPress +=new KeyPressEventHandler(ListBox_KeyPress);
			// 
			// AOListBoxPopUp
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.Transparent;
			this.ClientSize = new System.Drawing.Size(200, 300);
			this.ControlBox = false;
			this.Controls.Add(this.ListBox);
			this.DrawBorder = false;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "AOListBoxPopUp";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.AOListBoxPopUp_Closing);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Erzeugt ein neues AOListBoxPopUp
		/// </summary>
		public AOListBoxPopUp()
		{
			this.InitializeComponent();
		}

		private void AOListBoxPopUp_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The close is cancelled and the form is hidden instead, so the list and its items
			// survive for the next display.
			e.Cancel = true;
			this.Hide();
		}

		private void ListBox_DoubleClick(object sender, System.EventArgs e)
		{
			this.OnSelection();
		}

		private void ListBox_Click(object sender, EventArgs e)
		{
			this.OnSelection();
		}

		private void ListBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Only Enter ('\r') counts as a selection; other keys are left to the list box.
			if(e.KeyChar == '\r') 
			{
				OnSelection();
			}
		}

		/// <summary>
		/// Löst den Selection Event aus
		/// </summary>		
		protected virtual void OnSelection()
		{
			if (this.Selection != null)
				this.Selection(this, new EventArgs());
		}
	}
}
