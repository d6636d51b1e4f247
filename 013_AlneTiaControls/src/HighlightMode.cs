using System;

namespace AlneTia.Controls
{
	/// <summary>
	/// Enum holding all Highlight Modes available for a button.
	/// </summary>
	public enum HighlightMode
	{
		/// <summary>
		/// None is the first member, so highlighting is off by default.
		/// </summary>
		None,
		Frame,
		Color
	}
}
