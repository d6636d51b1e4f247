/*
 * Declares a handler signature taking the sender and an AOTreeViewItemCancelEventArgs.
 */
namespace AlneTia.Controls
{
	public delegate void AOTreeViewItemCancelEventHandler(object sender, AOTreeViewItemCancelEventArgs e);
}
