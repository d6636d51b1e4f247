using System.Windows.Forms;

namespace AlneTia.Controls
{	
	/// <summary>
	/// Provides the CheckedChanged event.
	/// </summary>
	/// <param name="sender">
	/// the instance of the object which raised the event
	/// </param>
	public delegate void CheckedChangedEventHandler(
		object sender, CheckedChangedEventArgs e);
}
