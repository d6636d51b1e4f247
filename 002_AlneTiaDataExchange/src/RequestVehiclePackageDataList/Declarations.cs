namespace AlneTia.Data.Exchange.RequestVehiclePackageDataList
{
	/// <summary>
	/// Defines like schema versions
	/// </summary>
	public struct Declarations
	{
		/// <summary>
		/// Define used scheme version
		/// </summary>
		/// <remarks>Should not be change unless called. It must be match the data from markplace.</remarks>
		public const string SchemaVersion = "";
	}
}
