using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using AlneTia.Common;

namespace AlneTia.Controls
{
	/// <summary>
	/// Description of DataListRecordItem.
	/// </summary>
	public abstract class DataListRecordItem
	{
		private static Log logger = new Log(MethodInfo.GetCurrentMethod().ReflectedType);

        /// <summary>
        /// Owning list, null until the item is added to one. Refreshes and the ReadOnly logic of
        /// derived classes depend on it.
        /// </summary>
        internal AODataListBase DataList;

        #region Members

		private string dataField;	// Name des Datenfeldes, zu welchem die Datenspalte zugeordnet ist

		internal int index; // der Index ist nur im Steuerelement bekannt, deshalb wird er von dort zugewiesen
		#endregion

		public DataListRecordItem()
		{
		}

		public DataListRecordItem(string dataField)
		{
			this.DataField = dataField;
		}

		#region Properties

		public string DataField
		{
			get
			{
				return dataField;
			}
			set
			{
				dataField = value;
			}
		}

		/// <summary>
		/// Read-only from outside. The list assigns the value through the internal field.
		/// </summary>
		public int Index
		{
			get
			{
				return index;
			}
		}
		#endregion

		#region Methods

		public abstract DataListRecordItem Clone();

		public override string ToString()
		{
			return dataField;
		}

		#endregion
	}
}
