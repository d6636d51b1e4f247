using System;

namespace AlneTia.Controls
{
	/// <summary>
	/// Enum holding all possible control modes. 
	/// </summary>
	internal enum DataListControlModes
	{
		/// <summary>
		/// Normal is the first member and therefore the default mode.
		/// </summary>
		Normal,
		ColumnResizeInProgress,
		ColumnMoveOrSortInProgress
	}
}
