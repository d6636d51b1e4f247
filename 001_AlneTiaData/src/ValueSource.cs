namespace AlneTia.Data
{
	/// <summary>
	/// Tells the validation hooks of <see cref="DataBindingBase"/> where the values come from.
	/// </summary>
	public enum ValueSource
	{
		/// <summary>
		/// The values of the bound input controls.
		/// </summary>
		InputControls = 0,
		/// <summary>
		/// The property values of the data object.
		/// </summary>
		Properties = 1
	}
}
