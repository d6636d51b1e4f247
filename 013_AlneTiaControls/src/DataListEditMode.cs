using System;

namespace AlneTia.Controls
{
	/// <summary>
	/// Enum holding all data list edit modes. 
	/// </summary>
	public enum DataListEditMode
	{
		/// <summary>
		/// None is the first member and therefore the default edit mode.
		/// </summary>
		None,
		Direct,
		OnDemand,
		/// <summary>
		/// The name the key handling uses for None.
		/// </summary>
		Disabled = None
	}
}
