/*
 * Pairs a vehicle attribute ID with its type.
 */
namespace AlneTia.Data.Exchange.Import
{
	// ReSharper disable once InconsistentNaming
	public class VehicleAttributeInfo
	{
		public int ID;

		public VehicleAttributeType Type;

		public VehicleAttributeInfo()
		{
		}

		public VehicleAttributeInfo(int id, VehicleAttributeType? type)
		{
			ID = id;
			// A null type becomes the default value of VehicleAttributeType instead of throwing.
			Type = type == null ? default(VehicleAttributeType) : type.Value;
		}
	}
}
