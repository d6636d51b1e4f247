using AlneTia.Common;
using AlneTia.Data;

namespace AlneTia.Controls
{
	/// <summary>
	/// Klasse für die Datenzeilen-Kontrollpalte
	/// </summary>
	public class DataListRowColorInfo : DataListRowInfo
	{

		#region Members
		
		/// <summary>
		/// Created once per item and exposed get-only, so callers fill it in place.
		/// </summary>
		private DataListRowColorCollection rowColors = new DataListRowColorCollection();	// Farben der Datenzeilenelemente
		#endregion members
		
		public DataListRowColorInfo()
			: base()
		{
		}

		public DataListRowColorInfo(string dataField)
			: base(dataField)
		{
		}

		#region Properties

		/// <summary>
		/// Ruft die Zeilenfarben ab.
		/// </summary>
		public DataListRowColorCollection RowColors
		{
			get
			{
				return rowColors;
			}
		}

		#endregion

		#region Methods

		public override DataListRecordItem Clone()
		{
			// Only DataField is carried over. The clone starts with an empty RowColors collection.
			DataListRowColorInfo newDataListRowColorInfo = new DataListRowColorInfo(DataField);

			// Kind-Controls werden im Clone nicht gesetzt ...
			
			return newDataListRowColorInfo;
		}

		#endregion methods
	}
}
