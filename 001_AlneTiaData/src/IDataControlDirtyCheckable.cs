namespace AlneTia.Data
{
	/// <summary>
	/// A data control that decides on its own whether its value differs from the data object value.
	/// </summary>
	public interface IDataControlDirtyCheckable
	{
		bool IsDirty(object compareValue);
	}
}
