/*
 * Declares the toolbar click handler signature, which receives the sender and an
 * AOToolbarClickEventArgs.
 */
namespace AlneTia.Controls
{
	public delegate void AOToolBarClickHandler(object sender, AOToolbarClickEventArgs e);
}
