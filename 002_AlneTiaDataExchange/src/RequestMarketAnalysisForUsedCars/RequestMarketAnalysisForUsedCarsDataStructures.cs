using System.Xml.Serialization;
using System.Xml.Schema;

namespace AlneTia.Data.Exchange.RequestMarketAnalysisForUsedCars
{
	/// <summary>
	/// No XmlEnum attributes, so the XML text equals the member name. Renaming a member changes the
	/// wire value.
	/// </summary>
	public enum Gearbox
	{

		All,

		MANUAL_GEAR,

		AUTOMATIC_GEAR,
	}

	public enum MarketAnalysisMode
	{

		MarketAnalysisOnly,

		WBWAnalysisOnly,

		MarketAnalysisAndWBWAnalyse,
	}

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
