namespace AlneTia.Data
{
	/// <summary>
	/// Overall result of <see cref="DataBindingBase.ValidateInput(bool, bool)"/>.
	/// </summary>
	public enum InputValidationResult
	{
		OK = 0,
		/// <summary>
		/// At least one input is invalid, but the data can be saved.
		/// </summary>
		CanSaveButInvalid = 1,
		/// <summary>
		/// At least one input cannot be converted to its type; the data cannot be saved.
		/// </summary>
		Invalid = 2
	}
}
