using System;
using System.Collections.Generic;
using System.Reflection;

namespace AlneTia.Data.Processing.Interfaces {
	/// <summary>
	/// Utility class to attach <see cref="System.Attribute"/>s to members of <see cref="System.Enum"/>.
	/// </summary>
	/// <typeparam name="TEnum">Enum type to be used.</typeparam>
	/// <typeparam name="TAttribute">Attribute type from <see cref="System.Attribute"/>.</typeparam>
	public class EnumBinder<TEnum, TAttribute> where TAttribute : Attribute {
		/// <summary>
		/// Dictionary of enum values and attributes.
		/// </summary>
		public readonly Dictionary<TEnum, TAttribute> Values;

		/// <summary>
		/// Constructor.
		/// </summary>
		public EnumBinder() : this(false) { }

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="ignoreMissingAttribute">Indicates, whether too many or too few attributes are allowed.</param>
		public EnumBinder(bool ignoreMissingAttribute) {
			Values = new Dictionary<TEnum, TAttribute>();
			// TEnum must be an enum type, otherwise Enum.GetValues throws. Members sharing one
			// numeric value produce the same key twice, and Add then throws.
			foreach (TEnum value in Enum.GetValues(typeof(TEnum))) {
				var member = typeof(TEnum).GetMember(Enum.GetName(typeof(TEnum), value))[0];
				// Only attributes declared on the member itself count; if several are returned,
				// the first is kept.
				var attrs = member.GetCustomAttributes(typeof(TAttribute), false) as TAttribute[];
				if (0 == attrs.Length) {
					// With ignoreMissingAttribute, members without the attribute are simply absent
					// from Values.
					if (!ignoreMissingAttribute) {
						throw new InvalidOperationException(string.Format("The member '{0}' has no attribute '{1}'.", member.Name, typeof(TAttribute).Name));
					}
				}
				else {
					Values.Add(value, attrs[0]);
				}
			}
		}
	}
}
