/*
 * Lists sort states, with None as the zero default ahead of Ascending and Descending.
 */
namespace AlneTia.Controls
{
	public enum SortDirection
	{
		None,
		Ascending,
		Descending
	}
}
