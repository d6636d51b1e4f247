using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace AlneTia.Data.Exchange
{
	[Serializable, XmlType]
	[TypeConverter(typeof(VehicleTypeConverter))]
	public class VehicleType : StringWithID
	{
		/// <summary>
		/// Defaults to true, so instances from the parameterless constructor and from XML also
		/// require the date.
		/// </summary>
		private bool isFirstRegistrationDateRequired = true;
	
		public VehicleType()
		{
		}

		public VehicleType(string id)
			: base(id) 
		{
		}

		public VehicleType(string id, string value)
			: base(id, value)
		{
			// if first registration date necessary or not
			this.isFirstRegistrationDateRequired = true;
		}

		public VehicleType(string id, string value, bool isFirstRegistrationDateRequired)
			: base(id, value)
		{
			// if first registration date necessary or not
			this.isFirstRegistrationDateRequired = isFirstRegistrationDateRequired;
		}

		[XmlIgnore]
		public bool IsFirstRegistrationDateRequired
		{
			get { return this.isFirstRegistrationDateRequired; }
			set { this.isFirstRegistrationDateRequired = value; }
		}

		/// <summary>
		/// Immer 2-stelliges Fahrzeugtyp ID, z.B. "10"
		/// </summary>
		[XmlIgnore]
		public string BaseId
		{
			// IDs shorter than two characters, and null or empty ones, are returned unchanged; for
			// example "10204" gives "10".
			get { return !String.IsNullOrEmpty(this.ID) && this.ID.Length >= 2 ? this.ID.Substring(0, 2) : this.ID; }
		}

		/// <summary>
		/// Bei erweiterter ID, Fahrzeugtyp ID, z.B. "10204"
		/// </summary>
		[XmlIgnore]
		public string ExtendedId
		{
			// Only IDs longer than three characters count as extended; a shorter value passed to
			// the setter is ignored without error.
			get { return this.ID != null && this.ID.Length > 3 ? this.ID : null; }
			set { if (value != null && value.Length > 3) this.ID = value; }
		}
	}
}
