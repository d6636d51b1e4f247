/*
 * Declares a handler signature taking the sender and a ResolveUnknownItemEventArgs.
 */
using System.Windows.Forms;

namespace AlneTia.Controls
{	
	public delegate void ResolveUnknownItemEventHandler(object sender, ResolveUnknownItemEventArgs e);
}
