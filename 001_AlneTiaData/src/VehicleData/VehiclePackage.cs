using System;
using System.Collections.Generic;

namespace AlneTia.Data.VehicleData
{
	/// <summary>
	/// A file (calculation) with its vehicles, the bids on them and the bid documents.
	/// </summary>
	[Serializable]
	public class VehiclePackage
	{
		/// <summary>
		/// The current version of the VehiclePackage XML format. Older files are lifted by <see cref="Update.Update"/>.
		/// </summary>
		public const int CurrentVersion = 2;

		private int version = CurrentVersion;
		private string localId = Guid.NewGuid().ToString();
		private string fileNumber;
		private string externDataKey;
		private DateTime createDate;
		private DateTime bidBindingEndDate;
		private VehiclePackageStatus status = VehiclePackageStatus.Open;
		private List<Vehicle> vehicles = new List<Vehicle>();
		private List<VehiclePackageBid> vehiclePackageBids = new List<VehiclePackageBid>();
		private List<BidDocument> bidDocuments = new List<BidDocument>();

		public VehiclePackage()
		{
		}

		/// <summary>
		/// The format version; a new package has the <see cref="CurrentVersion"/>, a read one that of its file.
		/// </summary>
		public int Version
		{
			get { return version; }
			set { version = value; }
		}

		/// <summary>
		/// The id of the package on this machine.
		/// </summary>
		public string LocalId
		{
			get { return localId; }
			set { localId = value; }
		}

		public string FileNumber
		{
			get { return fileNumber; }
			set { fileNumber = value; }
		}

		/// <summary>
		/// The key of the package in the system it was imported from.
		/// </summary>
		public string ExternDataKey
		{
			get { return externDataKey; }
			set { externDataKey = value; }
		}

		public DateTime CreateDate
		{
			get { return createDate; }
			set { createDate = value; }
		}

		/// <summary>
		/// The date until which the bidders are bound to their bids.
		/// </summary>
		public DateTime BidBindingEndDate
		{
			get { return bidBindingEndDate; }
			set { bidBindingEndDate = value; }
		}

		public VehiclePackageStatus Status
		{
			get { return status; }
			set { status = value; }
		}

		public List<Vehicle> Vehicles
		{
			get { return vehicles; }
			set { vehicles = value; }
		}

		public List<VehiclePackageBid> VehiclePackageBids
		{
			get { return vehiclePackageBids; }
			set { vehiclePackageBids = value; }
		}

		public List<BidDocument> BidDocuments
		{
			get { return bidDocuments; }
			set { bidDocuments = value; }
		}
	}
}
