using System.Windows.Forms;

namespace AlneTia.Controls
{	
	/// <summary>
	/// Provides the Sorted event.
	/// </summary>
	/// <param name="sender">
	/// the instance of the object which raised the event.
	/// </param>
	/// <param name="e">
	/// Holds additional event arguments
	/// </param>
	public delegate void SortedEventHandler(object sender, SortedEventArgs e);
}
