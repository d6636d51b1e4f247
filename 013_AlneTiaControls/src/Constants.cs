using System.Drawing;

namespace AlneTia.Controls
{
	/// <summary>
	/// Fixed values of the library.
	/// </summary>
	public static class Constants
	{
		/// <summary>
		/// Text colour of disabled controls.
		/// </summary>
		public static readonly Color DISABLED_CONTROL_TEXTCOLOR = Color.FromArgb(160, 160, 160);
	}
}
