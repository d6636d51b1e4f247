using System;
using System.Xml.Serialization;

namespace AlneTia.Data.VehicleData
{
	/// <summary>
	/// A document of the bids of a package (the kinds are in Address.cs). Filename is relative to the data path.
	/// </summary>
	[Serializable]
	[XmlInclude(typeof(NationalBidDocument))]
	[XmlInclude(typeof(OwnerBidDocument))]
	[XmlInclude(typeof(RegionalBidDocument))]
	public abstract class BidDocument
	{
		private string filename;
		private bool localFileExists;

		/// <summary>
		/// The name of the kind of document.
		/// </summary>
		public abstract string BaseFilename
		{
			get;
		}

		public string Filename
		{
			get { return filename; }
			set { filename = value; }
		}

		/// <summary>
		/// True if the document file is on this machine.
		/// </summary>
		public bool LocalFileExists
		{
			get { return localFileExists; }
			set { localFileExists = value; }
		}
	}
}
