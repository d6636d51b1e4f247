using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace AlneTia.Data.Processing.Configuration {
	///<summary>
	/// Provides access to the meta information contained within an <see cref="IParameters"/> instance.
	///</summary>
	public class ConfigurationMeta {
		///<summary>
		/// Dictionary of the properties annotated with <see cref="ParameterAttribute"/> attributes.
		///</summary>
		public Dictionary<string, Property> Properties {
			get {
				// Built once on first read. Only properties carrying a ParameterAttribute are
				// listed; the break adds each property once, keyed by its name.
				if (null == m_Properties) {
					m_Properties = new Dictionary<string, Property>();
					foreach (PropertyDescriptor entity in TypeDescriptor.GetProperties(Type)) {
						foreach (var attribute in entity.Attributes) {
							var attr = attribute as ParameterAttribute;
							if (null == attr) {
								continue;
							}
							var property = new Property(entity);
							m_Properties.Add(property.Name, property);
							break;
						}
					}
				}
				return m_Properties;
			}
		}

		private readonly System.Type Type;
		private Dictionary<string, Property> m_Properties;

		///<summary>
		///</summary>
		///<param name="type">Type that is to be analysed.</param>
		public ConfigurationMeta(Type type) {
			// The type is not checked here; it is first used when Properties is read.
			Type = type;
		}
	}
}
