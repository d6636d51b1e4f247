using System.Reflection;

namespace AlneTia.Data
{
	/// <summary>
	/// A bound property of a data class with what the data binding found out about it.
	/// </summary>
	public class ExtendedPropertyInfo
	{
		private PropertyInfo propertyInfo;
		private bool isConditionalRequired;

		public ExtendedPropertyInfo(PropertyInfo propertyInfo)
		{
			this.propertyInfo = propertyInfo;
		}

		public PropertyInfo PropertyInfo
		{
			get { return propertyInfo; }
		}

		/// <summary>
		/// True if the property carries a <see cref="ConditionalRequiredAttribute"/>.
		/// </summary>
		public bool IsConditionalRequired
		{
			get { return isConditionalRequired; }
			set { isConditionalRequired = value; }
		}
	}
}
