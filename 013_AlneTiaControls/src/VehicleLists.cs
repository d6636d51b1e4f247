/*
 * Defines a model entry that extends VehicleData with optional production start and end dates,
 * plus typed list classes for VehicleData and VehicleModel items.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace AlneTia.Controls
{
	/// <summary>
	/// Die Liste mit den Fahrzeugdaten
	/// </summary>
	class VehicleDataList : List<VehicleData>
	{
	}

	public class VehicleModel : VehicleData
	{
		#region Instanz Felder
		private DateTime? productionStartDate = null;
		private DateTime? productionEndDate = null;
		#endregion

		#region Public Properties
		public DateTime? ProductionStartDate
		{
			get { return productionStartDate; }
			set { productionStartDate = value; }
		}

		public DateTime? ProductionEndDate
		{
			get { return productionEndDate; }
			set { productionEndDate = value; }
		}
		#endregion

		/// <summary>
		/// Appends the dates as month/year. Start 2005-03 and end 2010-06 give "Sedan (03/2005 bis
		/// 06/2010)"; start only gives "Sedan (ab 03/2005)"; end only gives "Sedan (bis 06/2010)";
		/// neither gives just "Sedan".
		/// </summary>
		public override string ToString()
		{
			string addString = null;
			if (productionStartDate != null)
			{
				// The backslash makes the slash literal instead of the culture's date separator.
				addString = ((DateTime)productionStartDate).ToString(@"MM\/yyyy");
			}
			if (productionEndDate != null)
			{
				if (addString != null)
				{
					addString = addString + " bis " + ((DateTime)productionEndDate).ToString(@"MM\/yyyy");
				}
				else
				{
					addString = addString + "bis " + ((DateTime)productionEndDate).ToString(@"MM\/yyyy");
				}
			}
			else
			{
				if (addString != null)
				{
					addString = "ab " + addString;
				}
			}
			return description + ((addString != null) ? " (" + addString + ")" : null);
		}
	}

	class VehicleModelList : List<VehicleModel>
	{
	}
}
