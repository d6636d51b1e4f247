namespace AlneTia.Data
{
	/// <summary>
	/// Result of the input validation of a data control. The controls use several names for one result;
	/// names of equal meaning have equal values.
	/// </summary>
	public enum ValidationResult
	{
		Ok = 0,
		OK = Ok,
		Valid = Ok,
		Success = Ok,

		RequiredViolation = 1,
		InputRequired = RequiredViolation,
		InputRequiredNotSet = RequiredViolation,
		NotValidBecauseInputIsRequired = RequiredViolation,

		/// <summary>
		/// The input cannot be converted to the value type; the data cannot be saved.
		/// </summary>
		TypeViolation = 2,
		InputInvalidFormat = TypeViolation,
		DateTimeFormatError = TypeViolation,

		MinimumViolation = 3,
		InputMinimumViolation = MinimumViolation,

		MaximumViolation = 4,
		InputMaximumViolation = MaximumViolation,

		MaximumLengthViolation = 5,
		InputTooLong = MaximumLengthViolation,

		RegularExpressionViolation = 6,
		InputRegularExpressionViolation = RegularExpressionViolation,
		InvalidByRegularExpression = RegularExpressionViolation,
		NotValidInputValidationRegularExpression = RegularExpressionViolation,

		/// <summary>
		/// The value was rejected, e.g. by a ValidatingInput handler.
		/// </summary>
		Invalid = 7,
		InputInvalid = Invalid,
		Invalid_BackEnd = Invalid,
		ValidationFaild = Invalid,
		CustomValidationError = Invalid,
		ValueOutOfRange = Invalid,

		IncorrectText = 8,
		FileNotFound = 9,
		DirectoryNotFound = 10
	}
}
