/*
 * Builds a calculation request whose XML type name is RequestForeignCalculationForfennodor,
 * combining an extended header carrying user credentials with a ForeignCalculation body. The
 * constructors pre-create the header, its UserInformation and Generator, and the body with its
 * location and an empty image collection, so a new request can be filled through getters. Dates
 * follow the Specified pattern and stay out of the XML until they are assigned.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Xml.Schema;
using System.Xml;

namespace AlneTia.Data.Exchange.Requests
{
	[XmlRoot]
	[XmlType("RequestForeignCalculationForfennodor")]
	[Serializable]
	public class ForeignCalculationRequestFennoDor
	{
		private ExtendedRequestHeader header;
		private ForeignCalculation calculation;

		public ForeignCalculationRequestFennoDor()
		{
			// The Header setter only stores the value, so this is the same as setting the field
			// directly.
			this.Header = new ExtendedRequestHeader();
			this.calculation = new ForeignCalculation();
		}

		[XmlElement]
		public ExtendedRequestHeader Header
		{
			get { return header; }
			set { header = value; }
		}

		[XmlElement]
		public ForeignCalculation Calculation
		{
			get { return calculation; }
			set { calculation = value; }
		}
	}

	[XmlType]
	[Serializable]
	public class ExtendedRequestHeader
	{
		UserInformation userInformation;
		string transactionsId;
		Generator generator;
		DateTime creationDate;
		bool creationDateSpecified;
		DateTime sendDate;
		bool sendDateSpecified;
		
		/// <summary>
		/// Unlike RequestHeader, nothing here sets CreationDate, so both dates are omitted from
		/// XmlSerializer output until a caller assigns them.
		/// </summary>
		public ExtendedRequestHeader()
		{
			this.userInformation = new UserInformation();
			this.generator = new Generator();
		}
		
		[XmlElement]
		public UserInformation UserInformation
		{
			get { return userInformation; }
			set { userInformation = value; }
		}

		[XmlElement]
		public string TransactionsID
		{
			get { return transactionsId; }
			set { transactionsId = value; }
		}

		[XmlElement]
		public Generator Generator
		{
			get { return generator; }
			set { generator = value; }
		}

		[XmlElement]
		public DateTime CreationDate
		{
			get { return creationDate; }
			set { creationDate = value; creationDateSpecified = true; }
		}
		
		/// <summary>
		/// The field holds local time: the setter converts with ToLocalTime and the getter converts
		/// back with ToUniversalTime. Example: on a machine at UTC+2, assigning 10:00 UTC stores
		/// 12:00 local and reads back as 10:00 UTC. Only the local value is serialized, through
		/// CreationDate.
		/// </summary>
		[XmlIgnore]
		public DateTime CreationDateUtc
		{
			get { return creationDate.ToUniversalTime(); }
			set { creationDate = value.ToLocalTime(); creationDateSpecified = true; }
		}
		
		[XmlIgnore]
		public bool CreationDateSpecified
		{
			get { return creationDateSpecified; }
			set { creationDateSpecified = value; }
		}

		[XmlElement]
		public DateTime SendDate
		{
			get { return sendDate; }
			set { sendDate = value; sendDateSpecified = true; }
		}
		
		/// <summary>
		/// Uses the same local-storage conversion as CreationDateUtc, and assigning it also marks
		/// SendDate for output.
		/// </summary>
		[XmlIgnore]
		public DateTime SendDateUtc
		{
			get { return sendDate.ToUniversalTime(); }
			set { sendDate = value.ToLocalTime(); sendDateSpecified = true; }
		}
		
		[XmlIgnore]
		public bool SendDateSpecified
		{
			 get { return sendDateSpecified; }
			 set { sendDateSpecified = value; }
		}
	}

	[XmlType]
	[Serializable]
	public class UserInformation
	{
		string userId;
		string userName;
		string userPassword;
		string userEmail;

		[XmlElement]
		public string UserID
		{
			get { return userId; }
			set { userId = value; }
		}

		[XmlElement]
		public string UserName
		{
			get { return userName; }
			set { userName = value; }
		}

		[XmlElement]
		public string UserPassword
		{
			get { return userPassword; }
			set { userPassword = value; }
		}

		[XmlElement]
		public string UserEmail
		{
			get { return userEmail; }
			set { userEmail = value; }
		}
	}

	[XmlType]
	[Serializable]
	public class ForeignCalculation
	{
		string localPackageID;
		string fileNumber;
		DateTime offerValidUntil;
		bool offerValidUntilSpecified;
		ShortLocation location;
		string remarks;
		string internalRemarks;
		SimpleImageCollection images;

		public ForeignCalculation()
		{
			this.location = new ShortLocation();
			this.images = new SimpleImageCollection();
		}

		[XmlElement]
		public string LocalPackageID
		{
			get { return localPackageID; }
			set { localPackageID = value; }
		}

		[XmlElement]
		public string FileNumber
		{
			get { return fileNumber; }
			set { fileNumber = value; }
		}

		[XmlElement]
		public DateTime OfferValidUntil
		{
			get { return offerValidUntil; }
			set { offerValidUntil = value; offerValidUntilSpecified = true; }
		}

		[XmlIgnore]
		public bool OfferValidUntilSpecified
		{
			get { return offerValidUntilSpecified; }
			set { offerValidUntilSpecified = value; }
		}

		[XmlElement]
		public ShortLocation Location
		{
			get { return location; }
			set { location = value; }
		}

		[XmlElement]
		public string Remarks
		{
			get { return remarks; }
			set { remarks = value; }
		}

		[XmlElement]
		public string InternalRemarks
		{
			get { return internalRemarks; }
			set { internalRemarks = value; }
		}

		/// <summary>
		/// XmlSerializer writes each byte array as base64 text in its own Image element inside an
		/// Images wrapper.
		/// </summary>
		[XmlArray]
		[XmlArrayItem(ElementName = "Image", Type = typeof(System.Byte[]))]
		public SimpleImageCollection Images
		{
			get { return images; }
			set { images = value; }
		}
	}

	[XmlType]
	[Serializable]
	public class ShortLocation
	{
		private string country;
		private string postCode;
		
		[XmlElement(ElementName = "LocationCountry")]
		public string Country
		{
			get { return country; }
			set { country = value; }
		}

		[XmlElement(ElementName = "LocationPostCode")]
		public string PostCode
		{
			get { return postCode; }
			set { postCode = value; }
		}
	}

	/// <summary>
	/// A typed wrapper over CollectionBase whose items are byte arrays.
	/// </summary>
	[Serializable]
	public class SimpleImageCollection : System.Collections.CollectionBase
	{

		/// <summary>
		/// Returns the same array it was given, so a caller can add it and keep the reference in
		/// one expression.
		/// </summary>
		public byte[] Add(byte[] image)
		{
			this.List.Add(image);
			return image;
		}

		public void Insert(int index, byte[] image)
		{
			this.List.Insert(index, image);
		}

		/// <summary>
		/// List.Remove compares arrays by reference. A different array with identical bytes does
		/// not match, and CollectionBase throws ArgumentException for an item it cannot find.
		/// </summary>
		public void Remove(byte[] image)
		{
			this.List.Remove(image);
		}

		/// <summary>
		/// The getter casts back to byte[], which holds for items added through this type's typed
		/// members.
		/// </summary>
		public byte[] this[int index]
		{
			get { return (byte[])this.List[index]; }
			set { this.List[index] = value; }
		}
	}
}
