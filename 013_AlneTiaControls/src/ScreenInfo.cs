using System.Windows.Forms;

namespace AlneTia.Controls
{
	/// <summary>
	/// Used for holding information about how many screen are connected to the system. 
	/// </summary>
	public struct ScreenInfo 
	{
		/// <summary>
		/// Both fields are null in a default instance until they are assigned.
		/// </summary>
		public Screen LeftScreen;
		public Screen RightScreen;
	}
}
