namespace AlneTia.Data
{
	/// <summary>
	/// A data control that chooses how its text is compared in the dirty check of the data binding.
	/// </summary>
	public interface IDataControlCaseSensitiveCompare
	{
		bool CaseSensitiveDirtyCompare { get; set; }
	}
}
