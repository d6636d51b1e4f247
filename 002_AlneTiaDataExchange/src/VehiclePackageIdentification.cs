/*
 * Identifies a vehicle package by a package ID, vehicle ID, offerer user ID, local package ID and
 * file number. The two ID setters fill each other. A 16-character package ID fills an empty
 * vehicle ID, and any non-empty vehicle ID fills an empty package ID, so the order of assignments
 * decides the outcome. Every constructor chains to the five-argument one, and Equals compares all
 * five fields.
 */
using System;
using System.Xml.Serialization;
using System.Diagnostics.CodeAnalysis;

namespace AlneTia.Data.Exchange
{
	public class VehiclePackageIdentification
	{
		private string alneTiaPackageID;
		private string alneTiaVehicleID;
		private string offererUserID;
		private string localPackageID;
		private string fileNumber;

		public VehiclePackageIdentification()
		{
		}
		
		public VehiclePackageIdentification(VehiclePackageIdentification identification)
			:this(identification.AlneTiaPackageID, identification.AlneTiaVehicleID, identification.OffererUserID, identification.LocalPackageID, identification.FileNumber)
		{
		} 
	
		public VehiclePackageIdentification(string alneTiaPackageID)
			: this(alneTiaPackageID, null, null, null)
		{
		}

		public VehiclePackageIdentification(string offererUserID, string localPackageID)
			: this(null, offererUserID, localPackageID, null)
		{
		}

		/// <summary>
		/// Computes the vehicle ID up front because the five-argument constructor assigns it after
		/// the package ID. Passing a 16-character ID sets both fields, while a shorter one leaves
		/// the vehicle ID null.
		/// </summary>
		public VehiclePackageIdentification(string alneTiaPackageID, string offererUserID, string localPackageID, string fileNumber)
			: this(alneTiaPackageID, (alneTiaPackageID!=null && alneTiaPackageID.Length == 16)? alneTiaPackageID: null, offererUserID, localPackageID, fileNumber)
		{
		}

		public VehiclePackageIdentification(string alneTiaPackageID, string alneTiaVehicleID, string offererUserID, string localPackageID, string fileNumber)
		{
			// The package is assigned first and the vehicle second, so an explicit null vehicle ID
			// overwrites one just copied from a 16-character package ID.
			this.AlneTiaPackageID = alneTiaPackageID;
			this.AlneTiaVehicleID = alneTiaVehicleID;
			this.OffererUserID = offererUserID;
			this.LocalPackageID = localPackageID;
			this.FileNumber = fileNumber;
		}

		public string AlneTiaPackageID
		{
			get { return alneTiaPackageID; }
			set 
			{ 
				alneTiaPackageID = value;
				if (string.IsNullOrEmpty(alneTiaVehicleID) && !string.IsNullOrEmpty(value) && value.Length == 16)
					alneTiaVehicleID = value; // VehicleID for 16 digits numbers
			}
		}

		[XmlIgnore]
		public string AlneTiaVehicleID
		{
			get { return alneTiaVehicleID; }
			set 
			{ 
				alneTiaVehicleID = value;
				if (string.IsNullOrEmpty(alneTiaPackageID) && !string.IsNullOrEmpty(value))
					alneTiaPackageID = value; // Backward compatibility with PackageID
			}
		}

		public string OffererUserID
		{
			get { return this.offererUserID; }
			set { this.offererUserID = value; }
		}

		public string LocalPackageID
		{
			get { return this.localPackageID; }
			set { this.localPackageID = value; }
		}

		public string FileNumber
		{
			get { return this.fileNumber; }
			set { this.fileNumber = value; }
		}

		[SuppressMessage("Microsoft.Maintainability", "CA1502")]
		[SuppressMessage("Microsoft.Maintainability", "CA1061")]
		public override bool Equals(object obj)
		{
			VehiclePackageIdentification other = obj as VehiclePackageIdentification;
			if (other == null)
				return false;
			// object.Equals gives ordinal string equality and treats two nulls as equal.
			return object.Equals(other.alneTiaPackageID, this.alneTiaPackageID)
				&& object.Equals(other.alneTiaVehicleID, this.alneTiaVehicleID)
				&& object.Equals(other.offererUserID, this.offererUserID)
				&& object.Equals(other.localPackageID, this.localPackageID)
				&& object.Equals(other.fileNumber, this.fileNumber);
		}
	}
}
