/*
 * Abstract record item beside DataListColumn, with no heading, width or visibility; it only
 * forwards the data field to DataListRecordItem.
 */
using AlneTia.Common;
using AlneTia.Data;

namespace AlneTia.Controls
{
	/// <summary>
	/// Klasse für die Datenzeilen-Kontrollpalte
	/// </summary>
	public abstract class DataListRowInfo : DataListRecordItem
	{
		
		public DataListRowInfo()
			: base()
		{
		}

		public DataListRowInfo(string dataField)
			: base(dataField)
		{
		}
	}
}
