namespace AlneTia.Controls
{
	public enum UserFilterMode
	{
		/// <summary>
		/// FilterDisabled is the first member, so filtering is off by default.
		/// </summary>
		FilterDisabled,
		FilterOnChangeFromStart,
		FilterOnDemandFromStart,
		FilterOnChangeInside,
		FilterOnDemandInside,
		/// <summary>
		/// The name the vehicle list uses for FilterDisabled.
		/// </summary>
		None = FilterDisabled
	}
}
