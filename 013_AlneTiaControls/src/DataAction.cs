using System;

namespace AlneTia.Controls
{
	/// <summary>
	/// Enum holding all data actions for changing data in a table. 
	/// </summary>
	internal enum DataAction
	{
		/// <summary>
		/// Add is the first member, so a default DataAction means Add.
		/// </summary>
		Add,
		Delete,
		Change
	}	
}
