using System;
using System.Collections.Generic;

namespace AlneTia.Controls
{
	/// <summary>
	/// Columns of an AODataListBase, in display order; Add attaches the column to the list.
	/// </summary>
	public class DataListColumnCollection : List<DataListColumn>
	{
		private AODataListBase dataList;

		public DataListColumnCollection(AODataListBase dataList)
		{
			this.dataList = dataList;
		}

		/// <summary>Gibt die Spalte mit dem angegebenen Datenfeld zurück (oder null)</summary>
		public DataListColumn this[string dataField]
		{
			get { return this.FindColumn(dataField); }
		}

		/// <summary>Die erste Id-Spalte; ihr Datenfeld dient als Primärschlüssel der Zeilen</summary>
		public DataListColumn PrimaryKeyColumn
		{
			get { return this.Find(delegate(DataListColumn c) { return c is DataListIdColumn; }); }
		}

		/// <summary>Die erste Statusspalte; nach ihr filtern die Status-Schnellfilter</summary>
		public DataListColumn StatusColumn
		{
			get { return this.Find(delegate(DataListColumn c) { return c is DataListStatusColumn; }); }
		}

		public new DataListColumn Add(DataListColumn column)
		{
			if (this.FindColumn(column.DataField) != null)
			{
				throw new Exceptions.DuplicateColumnException(column.DataField);
			}

			base.Add(column);
			column.index = this.Count - 1;
			column.DataList = this.dataList;

			this.dataList.InitializeControl(false);
			return column;
		}

		public DataListColumn FindColumn(string dataField)
		{
			return this.Find(delegate(DataListColumn c) { return c.DataField == dataField; });
		}
	}
}
