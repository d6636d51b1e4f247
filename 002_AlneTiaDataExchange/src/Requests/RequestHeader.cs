/*
 * Header for each Request, holding the user identity, credentials, transaction ID, generator,
 * creation and send dates, and language. It reaches XML in two ways: through XmlSerializer, using
 * the attributes and Specified flags, or through WriteXml, which Request.WriteXml calls after the
 * version.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml;

namespace AlneTia.Data.Exchange.Requests
{
	[XmlType]
	[Serializable]
	public class RequestHeader
	{
		private RequestHeaderUser user;
		private string uid;
		private string userPassword;
		private string transactionsId;
		private Generator generator;
		private DateTime creationDate;
		private bool creationDateSpecified;
		private DateTime sendDate;
		private bool sendDateSpecified;
		private string languageCode;
		
		public RequestHeader()
		{
			user = new RequestHeaderUser();
			generator = new Generator();
			// Set through the property, so CreationDateSpecified is already true and a new header
			// carries its creation time. SendDate stays DateTime.MinValue with its flag false.
			CreationDate = DateTime.Now;
		}

		/// <summary>
		/// The user object is serialized under the element name UserID.
		/// </summary>
		[XmlElement(ElementName = "UserID")]
		public RequestHeaderUser User
		{
			get { return user; }
			set { user = value; }
		}

		/// <summary>
		/// Reads and writes through User, so it throws if User has been set to null.
		/// </summary>
		[XmlIgnore]
		public string UserID
		{
			get { return user.UserID; }
			set { user.UserID = value; }
		}

		[XmlElement]
		public string UID
		{
			get { return uid; }
			set { uid = value; }
		}

		[XmlElement]
		public string UserPassword
		{
			get { return userPassword; }
			set { userPassword = value; }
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
		/// back with ToUniversalTime. Both serialization paths write CreationDate in local form.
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

		[XmlElement]
		public string LanguageCode
		{
			 get { return languageCode; }
			 set { languageCode = value; }
		}

		/// <summary>
		/// Ignores the Specified flags and writes all elements in a fixed order. A null string
		/// gives an empty element, and an unset SendDate is written as DateTime.MinValue.
		/// </summary>
		public void WriteXml(XmlWriter writer)
		{
			writer.WriteStartElement("Header");

			writer.WriteElementString("UserID", UserID);
			writer.WriteElementString("UID", UID);
			writer.WriteElementString("UserPassword", UserPassword);
			writer.WriteElementString("TransactionsID", TransactionsID);
			this.Generator.WriteXml(writer);
			writer.WriteElementString("CreationDate", XmlConvert.ToString(CreationDate));
			writer.WriteElementString("SendDate", XmlConvert.ToString(SendDate));
			writer.WriteElementString("LanguageCode", LanguageCode);

			writer.WriteEndElement();
		}
	}
}
