using System.Xml.Serialization;

namespace AlneTia.Data.Exchange
{
	/// <summary>
	/// Defines the available documenttypes for detail pages
	/// </summary>
	public enum VehicleDetailsDocumentType
	{
		/// <summary>
		/// buyer
		/// </summary>
		Buyer,

		/// <summary>
		/// seller
		/// </summary>
		Seller,
	}
}
