/*
 * Declares a handler signature that takes no arguments and returns nothing.
 */
namespace AlneTia.Controls
{
	public delegate void NoArgumentHandler();
}
