using System;

namespace AlneTia.Controls
{
	/// <summary>
	/// Enum holding all TaskbarNotifier states. 
	/// </summary>
	internal enum TaskbarNotifierStates
	{
		/// <summary>
		/// Hidden is the first member and therefore the default state.
		/// </summary>
		Hidden,
		Appearing,
		Visible,
		Disappearing
	}
}
