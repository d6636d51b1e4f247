namespace AlneTia.Data.VehicleData
{
	/// <summary>
	/// The state of a vehicle package.
	/// </summary>
	public enum VehiclePackageStatus
	{
		Open = 0,
		Canceled = 1
	}
}
