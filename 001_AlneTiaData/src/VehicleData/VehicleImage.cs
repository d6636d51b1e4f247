using System;

namespace AlneTia.Data.VehicleData
{
	/// <summary>
	/// An image of a vehicle; FileName is relative to the data directory.
	/// </summary>
	[Serializable]
	public class VehicleImage
	{
		private string fileName;

		public string FileName
		{
			get { return fileName; }
			set { fileName = value; }
		}
	}
}
