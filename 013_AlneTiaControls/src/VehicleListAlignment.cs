namespace AlneTia.Controls
{
	/// <summary>
	/// Lists the values for the orientation of the rows in the VehicleList.
	/// </summary>
	public enum VehicleListAlignment
	{
		/// <summary>
		/// Vertical is the first member and therefore the default alignment.
		/// </summary>
		Vertical,
		Horizontal
	}
}
