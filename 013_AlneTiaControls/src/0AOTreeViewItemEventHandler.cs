/*
 * Declares a handler signature taking the sender and an AOTreeViewItemEventArgs.
 */
namespace AlneTia.Controls
{
	public delegate void AOTreeViewItemEventHandler(object sender, AOTreeViewItemEventArgs e);
}
