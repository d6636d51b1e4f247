/*
 * Requires implementers to provide UpdateCultureSpecificValues, a parameterless method that
 * returns nothing.
 */
namespace AlneTia.Controls
{
	public interface ICultureChange
	{
		void UpdateCultureSpecificValues();
	}
}
