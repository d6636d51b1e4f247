using System;

namespace AlneTia.Data
{
	/// <summary>
	/// The bound property must have a value.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class RequiredAttribute : Attribute
	{
	}

	/// <summary>
	/// The bound property is required when <see cref="DataBindingBase"/>.IsRequired of the data class says so.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class ConditionalRequiredAttribute : Attribute
	{
	}

	/// <summary>
	/// The smallest value of the bound property.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class MinimumAttribute : Attribute
	{
		private object minimum;

		public MinimumAttribute(object minimum)
		{
			this.minimum = minimum;
		}

		public object Minimum
		{
			get { return minimum; }
		}
	}

	/// <summary>
	/// The largest value of the bound property; for dates also "now" or "date".
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class MaximumAttribute : Attribute
	{
		private object maximum;

		public MaximumAttribute(object maximum)
		{
			this.maximum = maximum;
		}

		public object Maximum
		{
			get { return maximum; }
		}
	}

	/// <summary>
	/// The largest text length of the bound property.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class MaximumLengthAttribute : Attribute
	{
		private object maximumLength;

		public MaximumLengthAttribute(int maximumLength)
		{
			this.maximumLength = maximumLength;
		}

		public object MaximumLength
		{
			get { return maximumLength; }
		}
	}

	/// <summary>
	/// A regular expression the value of the bound property must match.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class ValidationRegularExpressionAttribute : Attribute
	{
		private string pattern;

		public ValidationRegularExpressionAttribute(string pattern)
		{
			this.pattern = pattern;
		}

		public string Pattern
		{
			get { return pattern; }
		}
	}
}
