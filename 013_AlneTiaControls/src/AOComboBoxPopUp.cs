using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace AlneTia.Controls
{
	/// <summary>
	/// Zusammenfassung für AOComboBoxPopUp.
	/// </summary>
	public class AOComboBoxPopUp: AOPopupWindowBase
	{
		#region private-Instanzvariablen
		private AOComboListBox listBox = null;
		private AOComboBox parent = null;
		#endregion
		/// <summary>
		/// Konstruktor
		/// </summary>
		/// <param name="parent">Referenz auf das zum Popup gehoerende AOComboBox-Control</param>
		/// <param name="listBox">Referenz auf die ListBox des AOComboBox-Controls</param>
		/// <param name="visibleItems">Anzuzeigende Eintraege im Popup</param>
		/// <param name="selectedText">Text des selektierten Eintrags</param>
		/// <param name="dropDownWidth">Breite des Popups</param>
		public AOComboBoxPopUp(AOComboBox parent, AOComboListBox listBox, int visibleItems, string selectedText, int dropDownWidth) : base(parent)
		{
			this.parent = parent;
			// Caps the row count at the number of source items, so a short list does not leave
			// empty rows in the popup.
			if (visibleItems > listBox.Items.Count) visibleItems = listBox.Items.Count;

			this.Width = dropDownWidth;
			// The extra 2 pixels are added to the rows' height. Example: ItemHeight 15 with 8
			// visible items gives 15 * 8 + 2 = 122.
			this.Height = listBox.ItemHeight * visibleItems + 2;

			// The popup shows the caller's own list box. This list box is
			// the one whose clicks close the popup.
			this.listBox = listBox;
			this.listBox.Left = 0;
			this.listBox.Top = 0;
			this.listBox.Width = this.ClientRectangle.Width;
			this.listBox.Height = this.ClientRectangle.Height;
			this.listBox.BackColor = parent.BackColor;

			this.Controls.Add(this.listBox);

			// FindStringExact returns -1 when no entry matches the text, and in that case nothing
			// is preselected.
			int index = this.listBox.FindStringExact(selectedText);
			if (index > -1) 
				this.listBox.SelectedIndex = index;
		}

	}

	/// <summary>
	/// Dieser Typ erbt von AOListbox, allerdings ist er nicht in Designern verwendbar und gibt WM_LBUTTONUP nicht an die Basisklasse weiter.
	/// Stattdessen wird das PopupWindow geschlossen. Das ist notwendig um die ComboBox hinter dem PopupWindow zu schließen und den Wert
	/// zu übernehmen.
	/// </summary>
	[ToolboxItem(false)]
	public class AOComboListBox : AOListBox 
	{
		#region WinAPI-Constants-Declaration
		const int WM_LBUTTONUP =			0x0202;
		const int WM_LBUTTONDOWN =			0x0201;
		const int WM_MBUTTONDOWN =			0x0207;
		#endregion
		/// <summary>
		/// Schließt bei WM_LBUTTONUP das Popup und verhindert, daß WM_LBUTTONUP, WM_LBUTTONDOWN und WM_MBUTTONDOWN an die Basisklasse weitergeleitet werden
		/// </summary>
		/// <param name="m">Message</param>
		protected override void WndProc(ref Message m)
		{
			// Left button up closes the popup and is not passed to the base class. The cast
			// assumes this list box always sits on an AOComboBoxPopUp, which the popup constructor
			// ensures.
			if (m.Msg == WM_LBUTTONUP)
			{
				AOComboBoxPopUp popup = (AOComboBoxPopUp)this.FindForm();
				popup.Close();
			}
			else if (m.Msg == WM_LBUTTONDOWN)
			{
			}
			else if (m.Msg == WM_MBUTTONDOWN)
			{
			}
			else
				base.WndProc(ref m);
		}

		/// <summary>
		/// Leitet die Message direkt an die WndProc der Basisklasse weiter
		/// </summary>
		/// <param name="m">Message</param>
		public void PostMessage(ref Message m)
		{
			// Skips the override above, so a button message posted here reaches the base list box
			// instead of being swallowed.
			base.WndProc(ref m);
		}

	}
}
