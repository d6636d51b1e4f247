/*
 * Holds one feedback entry about a vehicle for the XML exchange. Every property except UserID maps
 * to an element of the same name. UserID stays in memory only and is never written by
 * XmlSerializer. Party, VehicleObtained and Rating are nullable, so "not given" stays distinct
 * from false or the enum's first value.
 */
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml;

namespace AlneTia.Data.Exchange.Requests
{
	[XmlType]
	[System.Serializable]
	public class Feedback
	{
		private string userID;
		private string alneTiaVehicleID;
		private string localVehicleID;
		private string fileNumber;
		private Party? party;
		private string buyerID;
		private bool? vehicleObtained;
		private Rating? rating;
		private string description;
		
		/// <summary>
		/// XmlIgnore keeps this value out of both serialization and deserialization, so it stays
		/// null on objects read from XML.
		/// </summary>
		[XmlIgnore]
		public string UserID
		{
			get { return userID; }
			set { userID = value; }
		}

		[XmlElement]
		public string AlneTiaVehicleID
		{
			get { return alneTiaVehicleID; }
			set { alneTiaVehicleID = value; }
		}
		
		[XmlElement]
		public string LocalVehicleID
		{
			get { return localVehicleID; }
			set { localVehicleID = value; }
		}
		
		[XmlElement]
		public string FileNumber
		{
			get { return fileNumber; }
			set { fileNumber = value; }
		}
		
		[XmlElement]
		public Party? Party
		{
			get { return party; }
			set { party = value; }
		}
		
		[XmlElement]
		public string BuyerID
		{
			get { return buyerID; }
			set { buyerID = value; }
		}
		
		[XmlElement]
		public bool? VehicleObtained
		{
			get { return vehicleObtained; }
			set { vehicleObtained = value; }
		}
		
		[XmlElement]
		public Rating? Rating
		{
			get { return rating; }
			set { rating = value; }
		}
		
		[XmlElement]
		public string Description
		{
			get { return description; }
			set { description = value; }
		}
	}
}
