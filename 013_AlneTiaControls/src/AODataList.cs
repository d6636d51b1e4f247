using System;
using System.Collections.Generic;
using AlneTia.Data;
using System.Data;
using System.Collections.Specialized;

namespace AlneTia.Controls
{
	/// <summary>
	/// Controls which displayes data in a Grid
	/// </summary>
	[Serializable()]
	[System.ComponentModel.DefaultEvent("SelectionChanged")]
	[SkipChildControls]
	public class AODataList : AODataListBase
	{
		#region Constructor, Destructor (2) 

		public AODataList() : base()
		{
		}

		public AODataList(bool handleDataTableChangedEvents)
			: base(handleDataTableChangedEvents)
		{
		}

		#endregion Constructor, Destructor 

		#region Properties (5) 

		/// <summary>
		/// Represents the
		/// <see cref="AODataTable"/>
		/// which manage the displayed data
		/// </summary>
		[System.ComponentModel.Description("Dieser Eigenschaft wird ein AlneTia.Data.AODataTable-Objekt zugewiesen, das die Daten verwaltet, die in der Liste angezeigt werden sollen")]
		[System.ComponentModel.DefaultValue(null)]
		[System.ComponentModel.Browsable(false)]
		public AODataTable DataTable
		{
			get
			{
				return this.DataTableInternal;
			}
			set
			{
				// Assigning a table rebinds the list through the base class.
				this.DataTableInternal = value;
			}
		}

		/// <summary>
		/// Represents the inner <see cref="DataView"/>
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public DataView DataView
		{
			get
			{
				// The view lives in the base class and is exposed read-only. The filtering that
				// Refresh(StringCollection) applies shows up here.
				return this.dataView;
			}
		}

		/// <summary>
		/// Gets the currently <b>selected</b> row in the datalist
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public List<DataRow> SelectedRows
		{
			get
			{
				// This is the base class's live list, not a copy, so changing it changes the
				// selection state the list holds.
				return this.selectedRows;
			}
		}

		/// <summary>
		/// Bestimmt die Art des Editierens der aktuellen Zeile
		/// </summary>
		[System.ComponentModel.Description("Bestimmt die Art des Editierens der aktuellen Zeile")]
		[System.ComponentModel.DefaultValueAttribute(typeof(DataListEditMode), "None")]
		[System.ComponentModel.Category("Behavior")]
		public DataListEditMode EditMode
		{
			get
			{
				return this.EditModeInternal;
			}
			set
			{
				this.EditModeInternal = value;
			}
		}

		/// <summary>
		/// Bestimmt, ob das Editieren der aktuellen Zeile erlaubt ist
		/// </summary>
		[System.ComponentModel.Description("Bestimmt, ob das Editieren der aktuellen Zeile erlaubt ist")]
		[System.ComponentModel.DefaultValueAttribute(false), System.ComponentModel.Category("Behavior")]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.ComponentModel.Browsable(false), System.Obsolete("Use EditMode")]
		public bool Editable
		{
			get
			{
				return this.EditableInternal;
			}
			set
			{
				// This is kept for older callers. It is hidden from the designer and not
				// serialized. EditMode is the property to use.
				this.EditableInternal = value;
			}
		}

		#endregion Properties 

		#region Methods (3) 

		/// <summary>
		/// Refreshed the datalist with the given primarykeyvalue
		/// </summary>
		/// <param name="primaryKeyValue"></param>
		public virtual void Refresh(string primaryKeyValue)
		{
			// The primary key is passed as a string, and the lookup and refresh happen in the base
			// class.
			RefreshInternal(primaryKeyValue);
		}

		/// <summary>
		/// Baut neue anhand der Primärschlüsselcollection eine neue Ansicht auf (intern wird <see cref="DataView.RowFilter"/> geändert)
		/// </summary>
		/// <param name="primaryKeyValues"></param>
		public virtual void Refresh(StringCollection primaryKeyValues)
		{
			// The collection is turned into the view's row filter, so only rows whose keys are
			// listed remain visible.
			RefreshInternal(primaryKeyValues);
		}

		/// <summary>
		/// Legt die zu bearbeitende Zeile in der Datalist fest
		/// </summary>
		/// <param name="columnIndex"></param>
		public void SetEditColumn(int columnIndex)
		{
			// The index is handed on unchecked, and the base class decides what is valid.
			SetEditColumnInternal(columnIndex);
		}

		#endregion Methods 
	}
}
