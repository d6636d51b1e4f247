using AlneTia.Common;
using AlneTia.Data;

namespace AlneTia.Controls
{
	/// <summary>
	/// Klasse für die Datenzeilen-Kontrollpalte
	/// </summary>
	public class DataListRowEnabledInfo : DataListRowInfo
	{

		public DataListRowEnabledInfo()
			: base()
		{
		}

		public DataListRowEnabledInfo(string dataField)
			: base(dataField)
		{
		}

		#region Methods

		public override DataListRecordItem Clone()
		{
			// Only DataField is copied. This type keeps no other state.
			DataListRowEnabledInfo newDataListRowEnabledInfo = new DataListRowEnabledInfo(DataField);

			// Kind-Controls werden im Clone nicht gesetzt ...
			
			return newDataListRowEnabledInfo;
		}

		#endregion methods
	}
}
