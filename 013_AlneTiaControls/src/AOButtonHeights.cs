/*
 * Lists two button heights, with Small as the zero default and Normal as one.
 */
namespace AlneTia.Controls
{
	public enum AOButtonHeights
	{
		Small,
		Normal
	}
}
