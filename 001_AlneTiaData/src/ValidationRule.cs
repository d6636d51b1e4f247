namespace AlneTia.Data
{
	/// <summary>
	/// The kinds of rules a <see cref="DynamicDataDescription"/> can carry.
	/// </summary>
	public enum ValidationRuleKind
	{
		Required = 0,
		Minimum = 1,
		Maximum = 2,
		MaximumLength = 3,
		RegularExpression = 4
	}

	/// <summary>
	/// A validation rule of a dynamic data entry, the counterpart of the validation attributes on compiled properties.
	/// </summary>
	public class ValidationRule
	{
		private ValidationRuleKind kind;
		private object value;

		public ValidationRule()
		{
		}

		public ValidationRule(ValidationRuleKind kind, object value)
		{
			this.kind = kind;
			this.value = value;
		}

		public ValidationRuleKind Kind
		{
			get { return kind; }
			set { kind = value; }
		}

		/// <summary>
		/// The bound of the rule: the minimum, maximum, maximum length, the pattern or, for Required, a boolean (null means true).
		/// </summary>
		public object Value
		{
			get { return value; }
			set { this.value = value; }
		}
	}
}
