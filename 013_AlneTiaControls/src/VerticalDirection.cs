/*
 * Lists Up, Down and None; the zero default is Up, not None.
 */
namespace AlneTia.Controls
{
	public enum VerticalDirection
	{
		Up,
		Down,
		None
	}
}
