/*
 * Extends VehicleData with a passenger-car flag; the key, description and ToString come unchanged
 * from the base class.
 */
namespace AlneTia.Controls
{
	public class VehicleType : VehicleData
	{
		#region Instanz Felder
		protected bool isPassengerCar;
		#endregion

		#region Öffentliche Eigenschaften
		public bool IsPassengerCar
		{
			get { return isPassengerCar; }
			set { isPassengerCar = value; }
		}
		#endregion

		#region Konstruktoren
		public VehicleType()
		{
		}
		#endregion
	}
}
