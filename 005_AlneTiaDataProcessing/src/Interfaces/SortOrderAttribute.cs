using System;

namespace AlneTia.Data.Processing.Interfaces {
	///<summary>
	/// Indicates an entity's relative order within a sequence of similar entities.
	///</summary>
	[AttributeUsage(AttributeTargets.All)]
	public class SortOrderAttribute : Attribute {
		///<summary>
		/// The numeric value of the order, typically incremental.
		///</summary>
		public readonly int Value;

		///<summary>
		///</summary>
		///<param name="value">The numeric value of the order.</param>
		public SortOrderAttribute(int value) {
			// Any int is accepted, including negatives and duplicates; its meaning comes from
			// whoever sorts by it.
			Value = value;
		}
	}
}
