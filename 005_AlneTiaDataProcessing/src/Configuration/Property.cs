using System;
using System.ComponentModel;
using System.Globalization;

// ReSharper disable ValueParameterNotUsed
namespace AlneTia.Data.Processing.Configuration {
	///<summary>
	/// Instances of this class wrap a meta-description of <see cref="IParameters"/> properties.
	///</summary>
	public class Property {
		internal readonly PropertyDescriptor Descriptor;
		public Property(PropertyDescriptor descriptor) {
			Descriptor = descriptor;
		}

		///<summary>
		/// Obtains a friendly name in the specified culture.
		///</summary>
		///<param name="info">Culture information</param>
		public string GetFriendlyName(CultureInfo info) {
			// The culture argument does not change the result.
			return Attribute.Description;
		}

		/// <summary>
		/// Looked up on every access. Throws if the descriptor has no ParameterAttribute, so only
		/// descriptors listed by ConfigurationMeta should be wrapped.
		/// </summary>
		private ParameterAttribute Attribute {
			get {
				foreach (var attr in Descriptor.Attributes) {
					var e = attr as ParameterAttribute;
					if (null != e) {
						return e;
					}
				}
				throw new Exception("Wrong property descriptor.");
			}
		}

		///<summary>
		/// Obtains the type of this property.
		///</summary>
		public Type Type {
			get {
				return Descriptor.PropertyType;
			}
		}

		///<summary>
		/// Obtains the programmatic name of this property.
		///</summary>
		public string Name {
			get {
				return Descriptor.Name;
			}
		}
		///<summary>
		/// Obtains the default value of this property.
		///</summary>
		public object DefaultValue {
			get {
				// null means no default value.
				return Attribute.DefaultValue;
			}
		}
	}
}
// ReSharper restore ValueParameterNotUsed
