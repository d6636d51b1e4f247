/*
 * Dialog that lets the user rename, reorder, add and delete the default entries of a check list.
 * On load it copies the items flagged as default into a two-column table (Guid id, name) shown in
 * the data list. Every edit, move, insert and delete acts only on that table. Only OK writes back:
 * it renames matched items, adopts non-default items with the same name, creates missing ones,
 * removes or demotes defaults the user dropped, reorders the list and renumbers Index. Cancel only
 * sets the dialog result, so the check list stays as it was.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;

using AlneTia.Data;

namespace AlneTia.Controls
{
	internal class frmEditStandardItems : AlneTia.Forms.AOForm
	{
		// zu bearbeitende CheckListe
		private AOCheckList checkList;
		/// <summary>
		/// Grid holding the working copy; column 0 is the Guid id and column 1 the name, and
		/// btnOk_Click reads them by these positions.
		/// </summary>
		private AODataList dlItems;
		private AOButton btnCancel;
		private AOButton btnOk;
		private AOButton btnUp;
		private AOButton btnDown;
		private AOButton btnDelete;
		private AOButton btnInsertNew;
		private AOLabel lblInfo;

		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// The check list is kept by reference and changed only in btnOk_Click; the captions set
		/// here are set again in the Load handler.
		/// </summary>
		public frmEditStandardItems(AOCheckList checkList)
		{
			//
			// Erforderlich für die Windows Form-Designerunterstützung
			//
			InitializeComponent();
			this.checkList = checkList;

			this.Text = Globals.ResourceHandler.GetString("caption_CheckList_EditDefaultItems");
			this.btnOk.Text = Globals.ResourceHandler.GetString("buttonText_OK");
			this.btnCancel.Text = Globals.ResourceHandler.GetString("buttonText_Cancel");
		}

		/// <summary>
		/// Fills the working table with the check list's default items in list order and selects
		/// the first row when at least one exists.
		/// </summary>
		private void frmEditStandardItems_Load(object sender, System.EventArgs e)
		{
			this.Text = Globals.ResourceHandler.GetString("info_CheckListItemEditDefaultItems");
			this.lblInfo.Text = Globals.ResourceHandler.GetString("info_EditCheckListDefaultItems");
			this.btnUp.Text = Globals.ResourceHandler.GetString("info_CheckListItemUp");
			this.btnDown.Text = Globals.ResourceHandler.GetString("info_CheckListItemDown");
			this.btnDelete.Text = Globals.ResourceHandler.GetString("info_CheckListItemDelete"); 
			this.btnInsertNew.Text = Globals.ResourceHandler.GetString("info_CheckListItemInsert");
			this.btnOk.Text = Globals.ResourceHandler.GetString("buttonText_OK");
			this.btnCancel.Text = Globals.ResourceHandler.GetString("buttonText_Cancel");

			this.dlItems.SuspendLayout();

			this.dlItems.Legend.Visible = false;
			this.dlItems.Columns.Add(
				new DataListIdColumn("Id", "Id", 0, 10, false, System.Windows.Forms.HorizontalAlignment.Left, false, false, false, null));
			DataListColumn nameCol = this.dlItems.Columns.Add(
				new DataListPlainTextColumn(
				Globals.ResourceHandler.GetString("caption_CheckList_ItemName"),
				"Name", -1, 10, false, System.Windows.Forms.HorizontalAlignment.Left, true, false, false, null, false));

			AODataTable t = new AODataTable();
			t.Columns.Add("Id", typeof(Guid));
			t.Columns.Add("Name", typeof(string));

			// Non-default items are left out; btnOk_Click later decides whether one is adopted by
			// name or kept as it is.
			foreach(CheckListItem it in this.checkList.Items)
			{
				if (it.IsDefault)
				{
					t.Rows.Add(new object[] {it.Id, it.Name});
				}
			}

			this.dlItems.DataTableInternal = t;

			if(t.Rows.Count > 0)
				this.dlItems.SelectedIndex = 0;

			this.dlItems.ResumeLayout();
		}

		private void btnUp_Click(object sender, System.EventArgs e)
		{
			this.MoveCurrentItemUp();
		}

		private void btnDown_Click(object sender, System.EventArgs e)
		{
			this.MoveCurrentItemDown();
		}

		private void btnInsertNew_Click(object sender, System.EventArgs e)
		{
			this.InsertNewItem();
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			this.DeleteCurrentItem();
		}

		/// <summary>
		/// Writes the table back in five passes: match each named row by id or by case-insensitive
		/// name, drop or demote defaults no longer in the table, move demoted items behind the last
		/// default, order the items as in the table, and renumber Index.
		/// </summary>
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			this.dlItems.DataTableInternal.AcceptChanges();
			// Position of the item matched for the previous row, so a newly created item goes
			// right after it; -1 means before the first item. E.g. items A(0), B(1), C(2) and rows
			// A, X: A sets it to 0, X is inserted at 1 and it becomes 1.
			int lastIndexInCheckList = -1;			
			System.Collections.Generic.Dictionary<Guid, string> defaultItems = new System.Collections.Generic.Dictionary<Guid, string>();
			System.Collections.Generic.List<CheckListItem> changedNonDefaultItems = new System.Collections.Generic.List<CheckListItem>();
			System.Collections.Generic.List<CheckListItem> checkListedDefaultItems;
			int lastValuatedDefaultItemIndex;
			foreach (DataRow dr in this.dlItems.DataTableInternal.Rows)
			{
				// DBNull and empty names are treated alike, so such rows are neither matched nor
				// created and their defaults count as dropped.
				string name = dr[1] != DBNull.Value ? dr[1].ToString() : null;
				Guid id = (Guid)dr[0];
				if (!string.IsNullOrEmpty(name))
				{
					// in allen Fällen muss der Eintrag im Default-Abschnitt erscheinen.
					// die Frage ist nur ob mit checked oder unchecked
					defaultItems.Add(id, name);
					// id gefunden?
					// dann den passenden item behalteb
					bool found = false;
					foreach(CheckListItem checkListItem in this.checkList.Items)
					{
						if (checkListItem.Id == id)
						{
							checkListItem.Name = name;
							// Index is read as the position in Items; the last loop of this method
							// keeps Index equal to that position.
							lastIndexInCheckList = checkListItem.Index;							
							found = true;
							break;
						}
					}
					if (!found)
					{
						// gibt es den Namen noch nicht im Default-Bereich?
						// dann einen Nicht-Default-Item adoptieren
						foreach(CheckListItem checkListItem in this.checkList.Items)
						{
							if (!checkListItem.IsDefault)
							{
								// Case-insensitive: a row named "milk" adopts a non-default item
								// "Milk", which keeps its own id rather than the row's.
								if (string.Compare(checkListItem.Name, name, true) == 0)
								{
									checkListItem.IsDefault = true;
									// Recorded because this item's id differs from the row's id,
									// so the removal pass would otherwise treat it as a dropped
									// default.
									changedNonDefaultItems.Add(checkListItem);
									lastIndexInCheckList = checkListItem.Index;
									found = true;
									break;
								}					
							}
						}
						if (!found)
						{
							// einen neuen Eintrag hinten anhängen
							if (lastIndexInCheckList < (this.checkList.Items.Count - 1))
							{
								// E.g. with 5 items and lastIndexInCheckList 2, the new item is
								// inserted at 3 and later new rows follow it.
								this.checkList.Items.Insert(lastIndexInCheckList + 1, id, name, true);
								lastIndexInCheckList++;
							}
							else
							{
								// Reached when the previous row's item is last or the list is
								// empty (-1 < -1 is false), so the new item is appended.
								this.checkList.Items.Add(id, name, true);
								lastIndexInCheckList = this.checkList.Items.Count - 1;
							}
						}
					}
				}
			}

			// abgewertete defaults behalten
			checkListedDefaultItems = new System.Collections.Generic.List<CheckListItem>();

			// jetzt alle bisherigen Default-Items, die nicht mehr in der Liste sind, entfernen
			for (int i = this.checkList.Items.Count - 1; i >= 0; i--)
			{
				// Running from the end keeps RemoveAt(i) from shifting items that are still to be
				// visited.
				if (this.checkList.Items[i].IsDefault)
				{
					// gibt es diesen Eintrag noch in der Liste?
					if (!defaultItems.ContainsKey(this.checkList.Items[i].Id)
						&& !changedNonDefaultItems.Contains(this.checkList.Items[i]))
					{																	
						// ist es ein abgewerteter Default?
						if (this.checkList.Items[i].Value)
						{
							// merken
							this.checkList.Items[i].IsDefault = false;
							// Collected for the repositioning pass; because the loop runs
							// backwards they are gathered in reverse list order, so reinserting
							// each after the last default restores their original relative order.
							checkListedDefaultItems.Add(this.checkList.Items[i]);
						}
						else
						{
							// A dropped default whose Value is not set is deleted outright.
							this.checkList.Items.RemoveAt(i);
						}
					}
				}
			}

			// den letzte Default Eintrag bestimmen
			lastValuatedDefaultItemIndex = -1;
			// Ends on the position of the last remaining default item, or -1 when none remains.
			foreach (CheckListItem ci in this.checkList.Items)
			{
				if (ci.IsDefault)
					lastValuatedDefaultItemIndex = this.checkList.Items.IndexOf(ci);
			}

			// abgewertete Defaulteinträge hinter letzten Default Eintrag setzen
			foreach (CheckListItem ci in checkListedDefaultItems)
			{
				// Each demoted item is removed and reinserted directly after the last remaining
				// default; the index is decremented when the removed item stood before it, and
				// later items land in front of earlier ones.
				int pos = this.checkList.Items.IndexOf(ci);
				this.checkList.Items.RemoveAt(pos);
				if (pos < lastValuatedDefaultItemIndex)
					lastValuatedDefaultItemIndex--;
				// E.g. defaults at 0..2 in a list of 6 items: 2 < 5, so the item is inserted at 3;
				// when the last default is the final item, it is appended.
				if (lastValuatedDefaultItemIndex < this.checkList.Items.Count - 1)
					this.checkList.Items.Insert(lastValuatedDefaultItemIndex + 1, ci);
				else
					this.checkList.Items.Add(ci);
			}

			// die Sortierreihenfolge des Dialogs umsetzen...			
			for(int i = 0; i < this.dlItems.DataTableInternal.Rows.Count; i++)
			{
				// die ID auslesen
				Guid id = (Guid)this.dlItems.DataTableInternal.Rows[i][0];
				// die Position in ChceckList bestimmen
				int meIdx = this.checkList.Items.IndexOf(id);
				// wenn man da ist, aber die Position eine andere, muss getauscht werden
				if (meIdx > -1 && meIdx != i)
				{
					// tauschen
					CheckListItem tmpItem = this.checkList.Items[i];
					// Swaps so the item with row i's id lands at position i. A row whose id is not
					// in the check list, such as one that adopted an item by name, gives -1 and is
					// skipped.
					this.checkList.Items[i] = this.checkList.Items[meIdx];
					this.checkList.Items[meIdx] = tmpItem;
				}
			}

			// zum Schluss alle Items aktualisieren
			for(int i = 0; i < this.checkList.Items.Count; i++)
			{
				// Makes Index equal the position again, which the matching pass relies on the next
				// time OK is pressed.
				this.checkList.Items[i].Index = i;
			}

			// Set in code because btnOk has DialogResult.None in the designer, so the modal form
			// closes only after the write-back has run.
			this.DialogResult = DialogResult.OK;
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// Up needs a row above, Down a row below, Delete any selection; e.g. selecting the last of
		/// 4 rows (index 3) enables Up and Delete but not Down.
		/// </summary>
		private void dlItems_SelectionChanged(object sender, AODataListBase.SelectionChangedEventArgs e)
		{
			this.btnUp.Enabled = this.dlItems.SelectedIndex > -1 && this.dlItems.SelectedIndex > 0;
			this.btnDown.Enabled = this.dlItems.SelectedIndex > -1 && this.dlItems.SelectedIndex < this.dlItems.DataTableInternal.Rows.Count - 1;
			this.btnDelete.Enabled = this.dlItems.SelectedIndex > -1;
		}

		/// <summary>
		/// Ctrl+Up and Ctrl+Down move the selected row and mark the key handled; Delete and Insert
		/// act without a modifier and leave Handled unset.
		/// </summary>
		private void dlItems_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Up:
					if (e.Modifiers == Keys.Control)
					{
						this.MoveCurrentItemUp();
						e.Handled = true;
					}
					break;

				case Keys.Down:
					if (e.Modifiers == Keys.Control)
					{
						this.MoveCurrentItemDown();
						e.Handled = true;
					}
					break;

				case Keys.Delete:
					this.DeleteCurrentItem();
					break;

				case Keys.Insert:
					this.InsertNewItem();
					break;

				default:
					break;
			}
		}

		/// <summary>
		/// Rejects a name that another row already has, compared case-insensitively; the row at
		/// SelectedIndex is skipped as the one being edited. On a clash the user is warned and the
		/// editor stays open. Null and empty values pass.
		/// </summary>
		private void dlItems_BeforeUpdate(object sender, AODataListBase.BeforeUpdateEventArgs e)
		{
			if (e.Value != null)
			{
				if (e.Value.ToString().Length > 0)
				{
					string val = e.Value.ToString();
					for (int i = 0; i < this.dlItems.DataViewInternal.Count; i++)
					{
						if (i != this.dlItems.SelectedIndex)
						{
							string name = this.dlItems.DataViewInternal[i][1].ToString();
							if (name.ToLower() == val.ToLower())
							{
								AlneTia.Forms.AOMessageDialog.ShowExclamation(
									Globals.ResourceHandler.GetString("heading_CheckListItem_Already_Exists"),
									Globals.ResourceHandler.GetString("info_CheckListItem_Already_Exists", val));
								e.EditCancelMode = AODataListBase.EditCancelMode.CancelAndLetEditControlVisible;
								break;
							}
						}
					}

				}
			}
		}

		/// <summary>
		/// Clearing a name and closing the editor removes the row, so no nameless rows are left
		/// behind.
		/// </summary>
		private void dlItems_AfterEdit(object sender, AODataListBase.AfterEditEventArgs e)
		{
			if (e.EditControlIsClosed)
			{
				if (e.Value == null || e.Value.ToString().Trim().Length == 0)
				{
					this.DeleteCurrentItem();
					// sind wir mittendrin, dann muss man die Selektion halten
					if (this.dlItems.SelectedIndex > 0 && this.dlItems.SelectedIndex < this.dlItems.DataViewInternal.Count - 1)
						this.dlItems.SelectedIndex--;
				}
			}
		}

		/// <summary>
		/// Removes the selected table row and keeps the selection at the same index, or moves it to
		/// the new last row when the last one was deleted; e.g. deleting index 4 of 5 rows selects
		/// index 3. With no rows left, Up, Down and Delete are disabled.
		/// </summary>
		private void DeleteCurrentItem()
		{
			if (this.dlItems.SelectedIndex > -1)
			{
				int oldIndex = this.dlItems.SelectedIndex;
				this.dlItems.DataTableInternal.Rows.RemoveAt(this.dlItems.SelectedIndex);
				this.dlItems.RenewDataView();

				if (oldIndex < this.dlItems.DataTableInternal.Rows.Count)
				{
					this.dlItems.SelectedIndex = oldIndex;
				}
				else if (this.dlItems.DataTableInternal.Rows.Count > 0)
				{
					this.dlItems.SelectedIndex = this.dlItems.DataTableInternal.Rows.Count - 1;
				}
				this.dlItems.HideEditControl();
				if (this.dlItems.DataViewInternal.Count == 0)
				{
					this.btnDelete.Enabled = false;
					this.btnUp.Enabled = false;
					this.btnDown.Enabled = false;
				}
			}
		}

		/// <summary>
		/// Adds a row with a fresh Guid and no name directly below the selection, or at the end
		/// without one, then selects it and opens the name column for editing. If the editor closes
		/// empty, the AfterEdit handler removes it again.
		/// </summary>
		private void InsertNewItem()
		{			
			DataRow newRow = this.dlItems.DataTableInternal.NewRow();
			Guid id = Guid.NewGuid();			
			newRow[0] = id;
			newRow[1] = null;
			int newPos = 0;
			if (this.dlItems.SelectedIndex > -1 && this.dlItems.SelectedIndex < this.dlItems.DataViewInternal.Count)
			{
				newPos = this.dlItems.SelectedIndex + 1;
				this.dlItems.DataTableInternal.Rows.InsertAt(newRow, newPos);
			}
			else
			{
				newPos = this.dlItems.DataViewInternal.Count;
				this.dlItems.DataTableInternal.Rows.Add(newRow);
			}
			this.dlItems.DataTableInternal.AcceptChanges();

			this.dlItems.SelectedIndex = newPos;
			this.dlItems.EnsureVisible(newPos);
			this.dlItems.SetEditColumn(1);
		}

		/// <summary>
		/// Swaps the values of the selected row and the one below through ItemArray, so the DataRow
		/// objects stay in place and only their contents move; the selection follows to currPos +
		/// 1.
		/// </summary>
		private void MoveCurrentItemDown()
		{
			if (this.dlItems.SelectedIndex > -1 && this.dlItems.SelectedIndex < this.dlItems.DataViewInternal.Count - 1)
			{
				int currPos = this.dlItems.SelectedIndex;
				object[] tmpRow = this.dlItems.DataTableInternal.Rows[currPos + 1].ItemArray;
				this.dlItems.DataTableInternal.Rows[currPos + 1].ItemArray = this.dlItems.DataTableInternal.Rows[currPos].ItemArray;
				this.dlItems.DataTableInternal.Rows[currPos].ItemArray = tmpRow;
				this.dlItems.RenewDataView();
				this.dlItems.SelectedIndex = currPos + 1;
				this.dlItems.Refresh();
			}
		}

		/// <summary>
		/// Same as MoveCurrentItemDown in the other direction; row 0 has no row above, hence the
		/// check SelectedIndex &gt; 0.
		/// </summary>
		private void MoveCurrentItemUp()
		{
			if (this.dlItems.SelectedIndex > 0)
			{
				int currPos = this.dlItems.SelectedIndex;
				object[] tmpRow = this.dlItems.DataTableInternal.Rows[currPos - 1].ItemArray;
				this.dlItems.DataTableInternal.Rows[currPos - 1].ItemArray = this.dlItems.DataTableInternal.Rows[currPos].ItemArray;
				this.dlItems.DataTableInternal.Rows[currPos].ItemArray = tmpRow;
				this.dlItems.RenewDataView();
				this.dlItems.SelectedIndex = currPos - 1;
				this.dlItems.Refresh();
			}
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown (e);
			if (e.KeyCode == Keys.Q)
			{
				Debugger.Break();
			}
		}

		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.dlItems = new AODataList();
			this.btnCancel = new AOButton();
			this.btnOk = new AOButton();
			this.btnUp = new AOButton();
			this.btnDown = new AOButton();
			this.btnDelete = new AOButton();
			this.btnInsertNew = new AOButton();
			this.lblInfo = new AOLabel();
			this.SuspendLayout();
			// 
			// dlItems
			// 
			this.dlItems.AllowColumnMoving = false;
			this.dlItems.AllowIndividualRowHeights = false;
			this.dlItems.AllowSorting = false;
			this.dlItems.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.dlItems.DataWordWrap = false;
			this.dlItems.EditModeInternal = DataListEditMode.OnDemand;
			this.dlItems.Location = new System.Drawing.Point(8, 8);
			this.dlItems.MultiSelect = false;
			this.dlItems.Name = "dlItems";
			this.dlItems.SelectedIndex = -1;
			this.dlItems.ShowCurrentColumn = true;
			this.dlItems.Size = new System.Drawing.Size(288, 360);
			this.dlItems.TabIndex = 0;
			this.dlItems.TextRowsPerDataRow = 1;
			this.dlItems.TopIndex = 0;
			this.dlItems.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dlItems_KeyDown);
			this.dlItems.SelectionChanged += new AlneTia.Controls.AODataListBase.SelectionChangedHandler(this.dlItems_SelectionChanged);
			this.dlItems.BeforeUpdate += new AlneTia.Controls.AODataListBase.BeforeUpdateEventHandler(this.dlItems_BeforeUpdate);
			this.dlItems.AfterEdit += new AlneTia.Controls.AODataListBase.AfterEditEventHandler(this.dlItems_AfterEdit);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnCancel.CausesValidation = false;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.IconForNormalDisabledState = null;
			this.btnCancel.IconForNormalState = null;
			this.btnCancel.IconForPressedDisabledState = null;
			this.btnCancel.IconForPressedState = null;
			this.btnCancel.Location = new System.Drawing.Point(144, 376);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(125, 28);
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Text = "Abbrechen";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOk
			// 
			this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnOk.IconForNormalDisabledState = null;
			this.btnOk.IconForNormalState = null;
			this.btnOk.IconForPressedDisabledState = null;
			this.btnOk.IconForPressedState = null;
			this.btnOk.Location = new System.Drawing.Point(8, 376);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(125, 28);
			this.btnOk.TabIndex = 5;
			this.btnOk.Text = "OK";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnUp
			// 
			this.btnUp.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnUp.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnUp.Enabled = false;
			this.btnUp.IconForNormalDisabledState = null;
			this.btnUp.IconForNormalState = null;
			this.btnUp.IconForPressedDisabledState = null;
			this.btnUp.IconForPressedState = null;
			this.btnUp.Location = new System.Drawing.Point(312, 8);
			this.btnUp.Name = "btnUp";
			this.btnUp.Size = new System.Drawing.Size(125, 28);
			this.btnUp.TabIndex = 1;
			this.btnUp.Text = "Nach oben";
			this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
			// 
			// btnDown
			// 
			this.btnDown.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDown.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnDown.Enabled = false;
			this.btnDown.IconForNormalDisabledState = null;
			this.btnDown.IconForNormalState = null;
			this.btnDown.IconForPressedDisabledState = null;
			this.btnDown.IconForPressedState = null;
			this.btnDown.Location = new System.Drawing.Point(312, 40);
			this.btnDown.Name = "btnDown";
			this.btnDown.Size = new System.Drawing.Size(125, 28);
			this.btnDown.TabIndex = 2;
			this.btnDown.Text = "Nach unten";
			this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDelete.CausesValidation = false;
			this.btnDelete.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnDelete.Enabled = false;
			this.btnDelete.IconForNormalDisabledState = null;
			this.btnDelete.IconForNormalState = null;
			this.btnDelete.IconForPressedDisabledState = null;
			this.btnDelete.IconForPressedState = null;
			this.btnDelete.Location = new System.Drawing.Point(312, 104);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(125, 28);
			this.btnDelete.TabIndex = 4;
			this.btnDelete.Text = "Löschen";
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnInsertNew
			// 
			this.btnInsertNew.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnInsertNew.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnInsertNew.IconForNormalDisabledState = null;
			this.btnInsertNew.IconForNormalState = null;
			this.btnInsertNew.IconForPressedDisabledState = null;
			this.btnInsertNew.IconForPressedState = null;
			this.btnInsertNew.Location = new System.Drawing.Point(312, 72);
			this.btnInsertNew.Name = "btnInsertNew";
			this.btnInsertNew.Size = new System.Drawing.Size(125, 28);
			this.btnInsertNew.TabIndex = 3;
			this.btnInsertNew.Text = "Einfügen";
			this.btnInsertNew.Click += new System.EventHandler(this.btnInsertNew_Click);
			// 
			// lblInfo
			// 
			this.lblInfo.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblInfo.Image = null;
			this.lblInfo.Location = new System.Drawing.Point(304, 136);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Prefix = null;
			this.lblInfo.Size = new System.Drawing.Size(160, 248);
			this.lblInfo.Suffix = null;
			this.lblInfo.TabIndex = 7;
			// 
			// frmEditStandardItems
			// 
			this.ClientSize = new System.Drawing.Size(472, 408);
			this.ControlBox = false;
			this.Controls.Add(this.lblInfo);
			this.Controls.Add(this.btnInsertNew);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnDown);
			this.Controls.Add(this.btnUp);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.dlItems);
			this.MinimumSize = new System.Drawing.Size(480, 416);
			this.Name = "frmEditStandardItems";
			this.Text = "Standard-Einträge bearbeiten";
			this.Load += new System.EventHandler(this.frmEditStandardItems_Load);
			this.ResumeLayout(false);

		}
	}
}
