using System;

namespace AlneTia.Data.Processing.Configuration {
	///<summary>
	/// Indicates that a matching property is a parameter and carries additional meta information.
	///</summary>
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
	public class ParameterAttribute : Attribute {
		///<summary>
		/// A user-friendly description of the property.
		///</summary>
		public string Description;
		///<summary>
		/// Default value of the property. If the value is <value>null</value>, no default value is assumed.
		///</summary>
		public object DefaultValue;

		///<summary>
		///</summary>
		///<param name="description">User-friendly description of the property.</param>
		public ParameterAttribute(string description) {
			// Property.GetFriendlyName returns this text for every culture.
			Description = description;
		}

		///<summary>
		///</summary>
		///<param name="description">User-friendly description of the property.</param>
		///<param name="defaultValue">Default value of the property.</param>
		public ParameterAttribute(string description, object defaultValue) : this(description) {
			// Passing null here is the same as the one-argument constructor: no default is
			// assumed.
			DefaultValue = defaultValue;
		}
	}
}
