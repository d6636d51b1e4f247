/*
 * Models the reply to a vehicle package import. It is a version-3 response holding packages, and
 * each package has local and AlneTia identifiers, a file number, an offer expiry, a status and its
 * vehicles. Each vehicle has an index, an identifier and a forecast. Indexes and the offer expiry
 * use XSpecified companions, so the serializer writes them only after they are assigned. The XML
 * type names carry a Response prefix, which keeps them distinct from the market-analysis
 * VehiclePackage type name.
 */
namespace AlneTia.Data.Exchange.Responses
{
	using System.Xml.Serialization;
	using System;

	#region Response

	[Serializable()]
	[XmlType(TypeName = "ResponseVehicle")]
	public class Vehicle
	{
		private int index; private bool indexSpecified;
		private string alneTiaVehicleID;
		private AlneTia.Data.Exchange.VALUEcontrol.Forecast forecast;

		[XmlAttribute]
		public int Index
		{
			get { return this.index; }
			// Assigning Index, including 0, sets IndexSpecified, so the Index attribute is
			// written; a vehicle whose index was never set has no attribute.
			set { this.index = value; this.indexSpecified = true; }
		}
		[XmlIgnore()]
		public bool IndexSpecified
		{
			get { return indexSpecified; }
			set { indexSpecified = value; }
		}

		[XmlElement]
		public string AlneTiaVehicleID { get { return this.alneTiaVehicleID; } set { this.alneTiaVehicleID = value; } }

		[XmlElement]
		public AlneTia.Data.Exchange.VALUEcontrol.Forecast Forecast { get { return this.forecast; } set { this.forecast = value; } }
	}

	[Serializable()]
	[XmlType(TypeName = "ResponseVehiclePackage")]
	public class VehiclePackage
	{
		private int index; private bool indexSpecified;
		private string localPackageID, alneTiaPackageID;
		private string fileNumber;
		private System.DateTime offerValidUntil;
		private bool offerValidUntilSpecified;
		private Status status;
		private VehicleCollection vehicles;

		/// <summary>
		/// Status and the vehicle list start non-null. Callers can set status fields or add
		/// vehicles directly, and both elements always appear in the output, with an empty Vehicles
		/// element if no vehicles were added.
		/// </summary>
		public VehiclePackage()
		{
			this.Status = new Status();
			this.Vehicles = new VehicleCollection();
		}

		[XmlAttribute]
		public int Index
		{
			get { return this.index; }
			set { this.index = value; this.indexSpecified = true; }
		}
		[XmlIgnore()]
		public bool IndexSpecified
		{
			get { return indexSpecified; }
			set { indexSpecified = value; }
		}

		[XmlElement]
		public string LocalPackageID { get { return this.localPackageID; } set { this.localPackageID = value; } }

		[XmlElement]
		public string AlneTiaPackageID { get { return this.alneTiaPackageID; } set { this.alneTiaPackageID = value; } }

		[XmlElement]
		public string FileNumber { get { return this.fileNumber; } set { this.fileNumber = value; } }

		[XmlElement]
		public System.DateTime OfferValidUntil
		{
			get { return this.offerValidUntil; }
			set { this.offerValidUntil = value; this.offerValidUntilSpecified = true; }
		}
		[XmlIgnore()]
		public bool OfferValidUntilSpecified
		{
			get { return offerValidUntilSpecified; }
			set { offerValidUntilSpecified = value; }
		}
		[XmlIgnore()]
		public System.DateTime OfferValidUntilUtc
		{
			get { return this.offerValidUntil.ToUniversalTime(); }
			set
			{
				// The value is stored in local time and the getter converts it back. This setter
				// also marks the value as specified, so assigning through either property makes
				// the serializer write OfferValidUntil.
				this.offerValidUntil = value.ToLocalTime();
				this.offerValidUntilSpecified = true;
			}
		}

		[XmlElement]
		public Status Status { get { return this.status; } set { this.status = value; } }

		[XmlArray]
		[XmlArrayItem(ElementName = "Vehicle", Type = typeof(Vehicle))]
		public VehicleCollection Vehicles { get { return this.vehicles; } set { this.vehicles = value; } }
	}

	[Serializable()]
	[XmlType(TypeName = "ResponseVehiclePackages")]
	[XmlRoot]
	public class VehiclePackageImportResponse : AlneTia.Data.Exchange.Responses.Response
	{
		private const int VersionMajor = 3;
		private const int VersionMinor = 0;
		private const int VersionRevision = 0;

		/// <summary>
		/// Declares schema version 3.0.0 and starts with an empty package list. XmlArrayItem writes
		/// each entry as a VehiclePackage element inside a VehiclePackages wrapper.
		/// </summary>
		public VehiclePackageImportResponse() : base(VersionMajor, VersionMinor, VersionRevision) 
		{
			this.vehiclePackages = new VehiclePackageCollection();
		}

		private VehiclePackageCollection vehiclePackages;

		[XmlArray]
		[XmlArrayItem(ElementName = "VehiclePackage", Type = typeof(VehiclePackage))]
		public VehiclePackageCollection VehiclePackages
		{
			get { return vehiclePackages; }
			set { vehiclePackages = value; }
		}
	}

	#endregion
}
