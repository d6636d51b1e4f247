/*
 * Holds one equipment item tied to a VehicleTrimVariant, with an id, a standard-equipment flag, a
 * description and production dates. Every setter is internal, so only this assembly can change
 * those values after construction.
 */
namespace AlneTia.Controls
{
	public class EquipmentVariant 
	{
		#region Instanz Felder
		int id;
		bool isStandardEquipment;
		string description;
		/// <summary>
		/// Created up front so ToString can format it even when no dates were assigned.
		/// </summary>
		ProductionInfo productionInfo = new ProductionInfo();
		VehicleTrimVariant trimVariant;
		#endregion

		#region Öffentliche Eigenschaften
		/// <summary>
		/// Gibt die eindeutige ID der Variante zurück.
		/// </summary>
		public int Id
		{
			get { return id; }
			internal set { id = value; }
		}

		public bool IsStandardEquipment
		{
			get { return isStandardEquipment; }
			internal set { isStandardEquipment = value; }
		}

		public string Description
		{
			get { return description; }
			internal set { description = value; }
		}

		public ProductionInfo ProductionInfo
		{
			get { return productionInfo; }
			internal set { productionInfo = value; }
		}

		public VehicleTrimVariant TrimVariant
		{
			get { return trimVariant; }
			internal set { trimVariant = value; }
		}
		#endregion
		#region Konstruktoren
		public EquipmentVariant(VehicleTrimVariant variant, string description)
		{
			trimVariant = variant;
			this.description = description;
		}
		#endregion
		public override string ToString()
		{
			// Example: "Sunroof (Ab 3/2005)", with the range text coming from
			// ProductionInfo.ToString.
			return Description + " (" + productionInfo.ToString() + ")";
		}
	}
}
