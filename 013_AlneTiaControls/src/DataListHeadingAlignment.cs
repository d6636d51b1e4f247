/*
 * Lists four heading alignment values: Data, Left, Center and Right, with Data as zero.
 */
namespace AlneTia.Controls
{
	public enum DataListHeadingAlignment
	{
		Data,
		Left,
		Center,
		Right
	}
}
