/*
 * Describes fleet sale settings for XML serialization. Value-type properties follow
 * XmlSerializer's Specified pattern: each setter also sets a matching Specified flag, and the
 * serializer writes the element only while that flag is true. A property that was never assigned
 * is left out, but assigning even a default such as false or 0 puts it in the output. Clearing the
 * flag afterwards removes it again. String properties are written only when they are non-null.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml;

namespace AlneTia.Data.Exchange.Requests
{
	[XmlType]
	[Serializable]
	public class Fleet
	{
		/// <summary>
		/// Only MinimumPrice is created here. Every other value keeps its default, with its
		/// Specified flag false and its strings null.
		/// </summary>
		public Fleet()
		{
			this.minimumPrice = new Cost();
		}
		
		private string displaySaleXml;
		private SaleTypeValue saleType;
		private bool saleTypeSpecified;
		private bool vatShowable;
		private bool vatShowableSpecified;
		private decimal vatRate;
		private bool vatRateSpecified;
		private Cost minimumPrice;
		private DateTime startDate;
		private bool startDateSpecified;
		private DateTime releaseDate;
		private bool releaseDateSpecified;
		private string shortDescription;
		private bool saleConfirmation;
		private bool saleConfirmationSpecified;
		private bool displayVendor;
		private bool displayVendorSpecified;
		private string description;

		[XmlElement]
		public string DisplaySaleXml
		{
			get { return displaySaleXml; }
			set { displaySaleXml = value; }
		}

		[XmlElement]
		public SaleTypeValue SaleType
		{
			get { return saleType; }
			// Setting SaleType to any value, including the enum's default, marks it for output.
			set { saleType = value; saleTypeSpecified = true; }
		}

		/// <summary>
		/// The Specified flags carry XmlIgnore, so they are not written as elements themselves. Any
		/// of them can be set back to false to suppress its element after a value was assigned.
		/// </summary>
		[XmlIgnore]
		public bool SaleTypeSpecified
		{
			get { return saleTypeSpecified; }
			set { saleTypeSpecified = value; }
		}
		
		[XmlElement]
		public bool VatShowable
		{
			get { return vatShowable; }
			// Example: VatShowable = false leaves the stored value unchanged but flips
			// VatShowableSpecified to true, so <VatShowable>false</VatShowable> is serialized.
			set { vatShowable = value; vatShowableSpecified = true; }
		}

		[XmlIgnore]
		public bool VatShowableSpecified
		{
			get { return vatShowableSpecified; }
			set { vatShowableSpecified = value; }
		}

		[XmlElement]
		public decimal VatRate
		{
			get { return vatRate; }
			set { vatRate = value; vatRateSpecified = true; }
		}

		[XmlIgnore]
		public bool VatRateSpecified
		{
			get { return vatRateSpecified; }
			set { vatRateSpecified = value; }
		}

		/// <summary>
		/// Minimum price for a fleetsale is discontinued. Use StartBid in VehiclePackage instead
		/// </summary>
		[XmlElement]
		[Obsolete("Use VehiclePackageType.StartBid instead")]
		public Cost MinimumPrice
		{
			get { return minimumPrice; }
			set { minimumPrice = value; }
		}

		[XmlElement]
		public DateTime StartDate
		{
			get { return startDate; }
			// A StartDate that was never set holds DateTime.MinValue and is omitted. Once
			// assigned, it is written whatever its value.
			set { startDate = value; startDateSpecified = true; }
		}

		[XmlIgnore]
		public bool StartDateSpecified
		{
			get { return startDateSpecified; }
			set { startDateSpecified = value; }
		}
		
		[XmlElement]
		public DateTime ReleaseDate
		{
			get { return releaseDate; }
			set { releaseDate = value; releaseDateSpecified = true; }
		}

		[XmlIgnore]
		public bool ReleaseDateSpecified
		{
			get { return releaseDateSpecified; }
			set { releaseDateSpecified = value; }
		}

		[XmlElement]
		public string ShortDescription
		{
			get { return shortDescription; }
			set { shortDescription = value; }
		}

		[XmlElement]
		public bool SaleConfirmation
		{
			get { return saleConfirmation; }
			set { saleConfirmation = value; saleConfirmationSpecified = true; }
		}

		[XmlIgnore]
		public bool SaleConfirmationSpecified
		{
			 get { return saleConfirmationSpecified; }
			 set { saleConfirmationSpecified = value; }
		}

		[XmlElement]
		public bool DisplayVendor
		{
			get { return displayVendor; }
			set { displayVendor = value; displayVendorSpecified = true; }
		}

		[XmlIgnore]
		public bool DisplayVendorSpecified
		{
			get { return displayVendorSpecified; }
			set { displayVendorSpecified = value; }
		}

		[XmlElement]
		public string Description
		{
			get { return description; }
			set { description = value; }
		}
	}
}
