namespace AlneTia.VALUEpilot.Pro.Model.EquipmentParser
{
	/// <summary>
	/// Holds the position and error count of a fuzzy match.
	/// </summary>
	public class FuzzyMatch
	{
		/// <summary>
		/// match_position is the text index after which the error bound was last exceeded. begin
		/// and length are estimates widened by the error count.
		/// </summary>
		public int match_position;
		public int begin;
		public int length;
		public int errors;
	}
}
