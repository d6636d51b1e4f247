namespace AlneTia.Data.Exchange.RequestBidPageForSalvageValueQuickInquiry
{
	/// <summary>
	/// Defines like schema versions
	/// </summary>
	public struct Declarations
	{
		/// <summary>
		/// Define used scheme version
		/// </summary>
		public const string SchemaVersion = "";
	}
}
