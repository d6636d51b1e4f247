using AlneTia.Utils.Collections;

namespace AlneTia.Data.VehicleData
{
	/// <summary>
	/// A vehicle together with the package it belongs to.
	/// </summary>
	public class VehicleReference
	{
		private VehiclePackage vehiclePackage;
		private Vehicle vehicle;

		public VehicleReference(VehiclePackage vehiclePackage, Vehicle vehicle)
		{
			this.vehiclePackage = vehiclePackage;
			this.vehicle = vehicle;
		}

		public VehiclePackage VehiclePackage
		{
			get { return vehiclePackage; }
		}

		public Vehicle Vehicle
		{
			get { return vehicle; }
		}
	}

	/// <summary>
	/// A list of vehicle references that reports its changes.
	/// </summary>
	public class VehicleReferences : CollectionWithEvents
	{
		public VehicleReference this[int index]
		{
			get { return (VehicleReference)List[index]; }
		}

		public int Add(VehicleReference vehicleReference)
		{
			return List.Add(vehicleReference);
		}

		public int Add(VehiclePackage vehiclePackage, Vehicle vehicle)
		{
			return List.Add(new VehicleReference(vehiclePackage, vehicle));
		}
	}
}
