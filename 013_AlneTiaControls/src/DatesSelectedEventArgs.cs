using System.Windows.Forms;

namespace AlneTia.Controls
{	
	/// <summary>
	/// Provides the DateSelectedEvent.
	/// </summary>
	public delegate void DateSelectedEventHandler(
		object sender, DateSelectedEventArgs e);
}
