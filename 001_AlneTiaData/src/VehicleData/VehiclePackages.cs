using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace AlneTia.Data.VehicleData
{
	/// <summary>
	/// A list of vehicle packages; the root of the VehiclePackages XML files.
	/// </summary>
	[Serializable]
	[XmlRoot("VehiclePackages")]
	public class VehiclePackages : List<VehiclePackage>
	{
	}
}
