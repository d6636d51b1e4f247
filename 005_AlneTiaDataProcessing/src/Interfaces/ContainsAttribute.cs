using System;

namespace AlneTia.Data.Processing.Interfaces {
	///<summary>
	/// Used on classes to indicate that they contain other custom attributes.
	///</summary>
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct,AllowMultiple=true,Inherited=true)]
	public class ContainsAttribute : Attribute {
		///<summary>
		/// <see cref="Type"/> of attribute that this class contains.
		///</summary>
		public readonly Type Type;

		///<summary>
		///</summary>
		///<param name="type">A type derived from <see cref="Attribute"/>.</param>
		///<exception cref="ArgumentException"><paramref name="type"/> is not derived from <see cref="Attribute"/>.</exception>
		public ContainsAttribute(Type type) {
			// Checked at construction, so Type always derives from Attribute; a null type fails
			// this check too and is rejected the same way.
			if(!typeof(Attribute).IsAssignableFrom(type)) {
				throw new ArgumentException("Type must be derived from System.Attribute");
			}
			Type = type;
		}
	}
}
