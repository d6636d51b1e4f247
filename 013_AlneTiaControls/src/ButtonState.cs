using System;

namespace AlneTia.Controls
{
	/// <summary>
	/// Enum holding all button states. 
	/// </summary>
	internal enum ButtonState
	{
		/// <summary>
		/// Normal is the first member and therefore the default state.
		/// </summary>
		Normal,
		Pressed,
		MouseOver
	}

}
