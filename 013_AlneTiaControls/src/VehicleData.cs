/*
 * Base record for vehicle lookup entries: an integer key plus a description that ToString returns
 * unchanged.
 */
namespace AlneTia.Controls
{
	public class VehicleData
	{
		#region Instanz Felder
		protected int key;
		protected string description = string.Empty;
		#endregion

		#region Eigenschaften
		public int Key
		{
			get { return key; }
			set { key = value; }
		}

		public string Description
		{
			get { return description; }
			set
			{
				// Null becomes an empty string here, so Description and ToString never yield null.
				if (value == null)
				{
					value = string.Empty;
				}
				description = value;
			}
		}
		
		#endregion

		#region Konstruktoren
		public VehicleData()
		{
		}
		#endregion
		public override string ToString()
		{
			return description;
		}
	}
}
