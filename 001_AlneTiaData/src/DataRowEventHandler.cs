using System;
using System.Data;

namespace AlneTia.Data
{
	/// <summary>
	/// Raised by <see cref="AODataTable"/> and <see cref="AODataRowCollection"/> for a row added or about to be removed.
	/// </summary>
	public delegate void DataRowEventHandler(object sender, DataRowEventArgs e);

	public class DataRowEventArgs : EventArgs
	{
		private DataRow row;

		public DataRowEventArgs(DataRow row)
		{
			this.row = row;
		}

		public DataRow Row
		{
			get { return row; }
		}
	}
}
