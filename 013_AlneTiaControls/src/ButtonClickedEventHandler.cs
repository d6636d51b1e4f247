using System;
using System.Windows.Forms;

namespace AlneTia.Controls
{	
	/// <summary>
	/// Provides the ButtonClicked event.
	/// </summary>
	/// <param name="sender">
	/// the instance of the object which raised the event
	/// </param>
	public delegate void ButtonClickedEventHandler(
		object sender, System.EventArgs e);
}
