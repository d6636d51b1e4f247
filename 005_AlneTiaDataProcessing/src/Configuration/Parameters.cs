/*
 * Presents the properties of a derived object that carry a ParameterAttribute as a string-keyed
 * dictionary. The keys are found once per instance and cached. Reads and writes go through each
 * property's descriptor and its TypeConverter in the invariant culture, so a float 1.5 reads as
 * "1.5" under any thread culture. The key set is fixed: adding, removing or clearing entries
 * throws.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace AlneTia.Data.Processing.Configuration {
	///<summary>
	/// Base class for <see cref="IParameter"/> implementations
	/// that enables a dictionary-view of an object via reflection.
	///</summary>
	public class ParametersBase : IDictionary<string, string> {
		/// <summary>
		/// Lazily filled by Properties; holds the annotated properties of this instance's runtime
		/// type, keyed by property name.
		/// </summary>
		private Dictionary<String, Property> m_Properties;

		///<summary>
		/// Do not use. Exposed only for XML serialization.
		///</summary>
		protected ParametersBase() {
		}

		private Dictionary<string, string> Parameters {
			get;
			set;
		}

		#region IDictionary<string,string> Members

		public void Add(string key, string value) {
			throw new InvalidOperationException();
		}

		public bool ContainsKey(string key) {
			return Keys.Contains(key);
		}

		public ICollection<string> Keys {
			get {
				return Properties.Keys;
			}
		}

		private Dictionary<string,Property> Properties { 
			get {
				if (null == m_Properties) {
					// GetType() yields the most-derived type, so parameters declared in subclasses
					// are included.
					m_Properties = new ConfigurationMeta(GetType()).Properties;
				}
				return m_Properties;
			}
		}

		private string GetValue(string key) {
			// An unknown key raises ArgumentOutOfRangeException rather than KeyNotFoundException.
			if(!Keys.Contains(key)) {
				throw new ArgumentOutOfRangeException("key");
			}
			var value = Properties[key].Descriptor.GetValue(this);
			return Properties[key].Descriptor.Converter.ConvertToInvariantString(value);
		}
		private void SetValue(string key, string s) {
			if(!Keys.Contains(key)) {
				throw new ArgumentOutOfRangeException("key");
			}
			// The string is converted before the setter runs, so a value that fails to convert
			// leaves the property unchanged.
			var value = Properties[key].Descriptor.Converter.ConvertFromInvariantString(s);
			Properties[key].Descriptor.SetValue(this, value);
		}

		public bool Remove(string key) {
			throw new InvalidOperationException();
		}

		public bool TryGetValue(string key, out string value) {
			if (!ContainsKey(key)) {
				// A missing key yields an empty string, not null, together with false.
				value = string.Empty;
				return false;
			}
			value = GetValue(key);
			return true;
		}

		public ICollection<string> Values {
			get {
				throw new InvalidOperationException();
			}
		}

		/// <summary>
		/// Both directions throw on unknown keys, unlike TryGetValue, which reports them through
		/// its return value.
		/// </summary>
		public string this[string key] {
			get {
				return GetValue(key);
			}
			set {
				SetValue(key, value);
			}
		}

		#endregion

		#region ICollection<KeyValuePair<string,string>> Members

		public void Add(KeyValuePair<string, string> item) {
			throw new InvalidOperationException();
		}

		public void Clear() {
			throw new InvalidOperationException();
		}

		public bool Contains(KeyValuePair<string, string> item) {
			throw new NotImplementedException();
		}

		public void CopyTo(KeyValuePair<string, string>[] array, int arrayIndex) {
			throw new NotImplementedException();
		}

		public int Count {
			get {
				// Equals the number of annotated properties, whatever their current values.
				return Keys.Count;
			}
		}

		public bool IsReadOnly {
			get {
				return true;
			}
		}

		public bool Remove(KeyValuePair<string, string> item) {
			throw new InvalidOperationException();
		}

		#endregion

		#region IEnumerable<KeyValuePair<string,string>> Members

		public IEnumerator<KeyValuePair<string, string>> GetEnumerator() {
			throw new NotImplementedException();
		}

		IEnumerator IEnumerable.GetEnumerator() {
			throw new NotImplementedException();
		}

		#endregion
	}
}
