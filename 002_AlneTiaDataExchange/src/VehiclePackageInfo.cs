/*
 * Extends the package identification with an optional offer end date and a free-text type.
 */
using System;
using System.Xml.Serialization;
using System.Diagnostics.CodeAnalysis;

namespace AlneTia.Data.Exchange
{
	/// <summary>
	/// Information about a vehicle package.
	/// </summary>
	[Serializable]
	[XmlType]
	public class VehiclePackageInfo: VehiclePackageIdentification
	{
		private DateTime? offerValidUntil;
		private string type;
	
	
		public VehiclePackageInfo()
		{
		}

		/// <summary>
		/// Copies through the seven-argument constructor, so the vehicle ID is taken over as is
		/// rather than re-derived from the package ID.
		/// </summary>
		public VehiclePackageInfo(VehiclePackageInfo other)
			:this(other.AlneTiaPackageID, other.AlneTiaVehicleID, other.OffererUserID, other.LocalPackageID, other.FileNumber, other.OfferValidUntil, other.Type)
		{
		}

		/// <summary>
		/// Goes through the four-ID base constructor, so a 16-character package ID also becomes the
		/// vehicle ID.
		/// </summary>
		public VehiclePackageInfo(string alneTiaPackageID, string offererUserId, string localPackageID, string fileNumber, DateTime? offerValidUntil, string type)
			: base(alneTiaPackageID, offererUserId, localPackageID, fileNumber)
		{
			this.offerValidUntil = offerValidUntil;
			this.type = type;
		}

		public VehiclePackageInfo(string alneTiaPackageID, string alneTiaVehicleID, string offererUserId, string localPackageID, string fileNumber, DateTime? offerValidUntil, string type)
			: base(alneTiaPackageID, alneTiaVehicleID, offererUserId, localPackageID, fileNumber)
		{
			this.offerValidUntil = offerValidUntil;
			this.type = type;
		}

		[XmlElement]
		public DateTime? OfferValidUntil
		{
			get { return offerValidUntil; }
			set { offerValidUntil = value; }
		}

		public string Type
		{
			get { return this.type; }
			set { this.type = value; }
		}

		[SuppressMessage("Microsoft.Maintainability", "CA1502")]
		[SuppressMessage("Microsoft.Maintainability", "CA1061")]
		public override bool Equals(object obj)
		{
			VehiclePackageInfo other = obj as VehiclePackageInfo;
			if (other == null)
				return false;
			// Equality covers the five identification fields and OfferValidUntil, with two null
			// dates counting as equal; Type is not compared.
			return base.Equals(other) && other.offerValidUntil.Equals(this.offerValidUntil);
		}
	}
}
