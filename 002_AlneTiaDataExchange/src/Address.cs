/*
 * Address holds one party's contact data as plain get/set properties: company, postal address,
 * phone and fax numbers, e-mail, culture code and licence plate. AddressConverter, attached
 * through the TypeConverter attribute, builds an Address from an IContextMatches value whose
 * Matches dictionary holds named extracted values. The display name of the property being
 * converted picks the key prefix (Owner, Location or Expert) and the AddressType stamped on the
 * result. The result is null when none of that branch's trigger keys is present. Unsupported
 * display names throw, and values that are not IContextMatches go to the base converter.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using AlneTia.Data.Processing.Interfaces;

namespace AlneTia.Data.Exchange
{
	/// <summary>
	/// Makes TypeDescriptor.GetConverter for Address return AddressConverter, so descriptor-based
	/// conversion reaches the ConvertFrom logic below.
	/// </summary>
	[TypeConverter(typeof(AddressConverter))]
	public class Address
	{
		/// <summary>
		/// Initialisiert eine neue Instanz der Address-Klasse.
		/// </summary>
		public Address()
		{
		}

		/// <summary>
		/// Initialisiert eine neue Instanz der Address-Klasse.
		/// </summary>
		public Address(AddressType type)
		{
			// Only the type is set; every string property stays null until assigned, which lets
			// the converter set just the fields whose keys are present.
			this.type = type;
		}

		/// <summary>
		/// Initialisiert eine neue Instanz der Address-Klasse.
		/// </summary>
		public Address(AddressType type, string userId, string foreName, string lastName, string company, string street, string country, string postCode, string city, string province, string telephoneHome, string telephoneWork, string telephoneMobile, string fax, string email, string remarks, string cultureCode, string licensePlate)
		{
			this.type = type;
			this.userId = userId;
			this.foreName = foreName;
			this.lastName = lastName;
			this.company = company;
			this.street = street;
			this.country = country;
			this.postCode = postCode;
			this.city = city;
			this.province = province;
			this.telephoneHome = telephoneHome;
			this.telephoneWork = telephoneWork;
			this.telephoneMobile = telephoneMobile;
			this.fax = fax;
			this.email = email;
			this.remarks = remarks;
			this.cultureCode = cultureCode;
			this.licensePlate = licensePlate;
		}

		#region Properties
		/// <summary>
		/// XmlIgnore keeps Type out of XmlSerializer output, so a deserialized Address holds the
		/// enum's zero value here.
		/// </summary>
		[XmlIgnore]
		public AddressType Type
		{
			get { return this.type; }
			set { this.type = value; }
		}

		/// <summary>
		/// Eindeutigter Schlüssel des Benutzers.
		/// </summary>
		public string UserID
		{
			get { return this.userId; }
			set { this.userId = value; }
		}

		/// <summary>
		/// Vorname des Benutzers.
		/// </summary>
		public string ForeName
		{
			get { return this.foreName; }
			set { this.foreName = value; }
		}

		/// <summary>
		/// Nachname des Benutzers.
		/// </summary>
		public string LastName
		{
			get { return this.lastName; }
			set { this.lastName = value; }
		}

		/// <summary>
		/// Firma des Benutzers.
		/// </summary>
		public string Company
		{
			get { return this.company; }
			set { this.company = value; }
		}

		/// <summary>
		/// Strasse des Benutzers.
		/// </summary>
		[MapsTo("Street")]
		[Normalize(UsingRule.RegEx, 0, @"\s*str(asse)?\b\.?.*", "")]
		[Normalize(UsingRule.RegEx, 1, @" *\d+.*$", "")]
		public string Street
		{
			// The first Normalize pattern matches 'str' or 'strasse' followed by a word boundary,
			// an optional dot and the rest of the text, e.g. 'strasse 5' in 'Hauptstrasse 5'. The
			// second matches spaces before a digit and everything after it, e.g. ' 12a' in 'Main
			// Road 12a'.
			get { return this.street; }
			set { this.street = value; }
		}

		/// <summary>
		/// Land des Benutzers.
		/// </summary>
		public string Country
		{
			get { return this.country; }
			set { this.country = value; }
		}

		/// <summary>
		/// Postleitzahl des Benutzers.
		/// </summary>
		[MapsTo("PostCode")]
		[Normalize(UsingRule.DigitsOnly, 0, @"[0-9]{5}")]
		public string PostCode
		{
			// The Normalize pattern on PostCode matches five consecutive digits, e.g. '10115' in
			// 'D-10115'.
			get { return this.postCode; }
			set { this.postCode = value; }
		}

		/// <summary>
		/// Ort des Benutzers.
		/// </summary>
		[MapsTo("City")]
		public string City
		{
			get { return this.city; }
			set { this.city = value; }
		}

		/// <summary>
		/// Bundesland des Benutzers.
		/// </summary>
		public string Province
		{
			get { return this.province; }
			set { this.province = value; }
		}

		/// <summary>
		/// Private Telefonnummer (Festnetz) des Benutzers.
		/// </summary>
		public string TelephoneHome
		{
			get { return this.telephoneHome; }
			set { this.telephoneHome = value; }
		}

		/// <summary>
		/// Geschäftliche Telefonnummer des Benutzers.
		/// </summary>
		public string TelephoneWork
		{
			get { return this.telephoneWork; }
			set { this.telephoneWork = value; }
		}

		/// <summary>
		/// Mobiltelefon des Benutzers.
		/// </summary>
		public string TelephoneMobile
		{
			get { return this.telephoneMobile; }
			set { this.telephoneMobile = value; }
		}

		/// <summary>
		/// Faxnummer des Benutzers.
		/// </summary>
		public string Fax
		{
			get { return this.fax; }
			set { this.fax = value; }
		}

		/// <summary>
		/// E-Mail Adresse des Benutzers.
		/// </summary>
		public string Email
		{
			get { return this.email; }
			set { this.email = value; }
		}

		/// <summary>
		/// Sonstige Bemerkungen zum Benutzer.
		/// </summary>
		public string Remarks
		{
			get { return this.remarks; }
			set { this.remarks = value; }
		}

		/// <summary>
		/// Kulturabhängiger Code (nach RFC 1766) für die Sprache des Benutzers.
		/// </summary>
		public string CultureCode
		{
			get { return this.cultureCode; }
			set { this.cultureCode = value; }
		}
		
		/// <summary>
		/// Amtliches Kennzeichen.
		/// </summary>
		public string LicensePlate
		{
			get { return this.licensePlate; }
			set { this.licensePlate = value; }
		}

		#endregion

		#region Private Members
		private AddressType	type;
		private string		userId;
		private string		foreName;
		private string		lastName;
		private string		company;
		private string		street;
		private string		country;
		private string		postCode;
		private string		city;
		private string		province;
		private string		telephoneHome;
		private string		telephoneWork;
		private string		telephoneMobile;
		private string		fax;
		private string		email;
		private string		remarks;
		private string		cultureCode;
		private string		licensePlate;
		#endregion
	}

	#region Nested Types
	/// <summary>
	/// Has no fields; each ConvertFrom call works only from its arguments, so one instance serves
	/// every Address property.
	/// </summary>
	internal class AddressConverter : TypeConverter
	{
		public override bool CanConvertFrom(ITypeDescriptorContext context, System.Type sourceType)
		{
			// Compares the full type name, so only System.String itself is reported as a source;
			// other types are answered by the base converter.
			if (sourceType.FullName == "System.String")
				return true;
			
			return base.CanConvertFrom(context, sourceType);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
		{
			// A value that does not implement IContextMatches gives null here and takes the else
			// branch.
			IContextMatches context2 = value as IContextMatches;

			if (context2 != null)
			{
				Address retVal = null;

				// Whenever value is IContextMatches, context and its PropertyDescriptor must be
				// set; the display name, not the property type, picks the branch.
				switch (context.PropertyDescriptor.DisplayName)
				{
					case "OwnerAddress":
						// An owner Address is created only if at least one of these eight keys
						// exists. OwnerCountry is read below but does not trigger creation, so
						// matches holding only OwnerCountry yield null.
						if (context2.Matches.ContainsKey("RegistrationNumber") ||
							context2.Matches.ContainsKey("OwnerLastName") ||
							context2.Matches.ContainsKey("OwnerStreet") ||
							context2.Matches.ContainsKey("OwnerCity") ||
							context2.Matches.ContainsKey("OwnerPostCode") ||
							context2.Matches.ContainsKey("OwnerRegion") ||
							context2.Matches.ContainsKey("OwnerAreaCode") ||
							context2.Matches.ContainsKey("OwnerPhone"))
						{
							retVal = new Address(AddressType.Owner);

							if (context2.Matches.ContainsKey("RegistrationNumber"))
								retVal.LicensePlate = context2.Matches["RegistrationNumber"];

							// OwnerLastName goes into Company. ForeName and LastName stay null in
							// every branch of this converter.
							if (context2.Matches.ContainsKey("OwnerLastName"))
								retVal.Company = context2.Matches["OwnerLastName"];

							if (context2.Matches.ContainsKey("OwnerStreet"))
								retVal.Street = context2.Matches["OwnerStreet"];

							if (context2.Matches.ContainsKey("OwnerCity"))
								retVal.City = context2.Matches["OwnerCity"];

							if (context2.Matches.ContainsKey("OwnerPostCode"))
								retVal.PostCode = context2.Matches["OwnerPostCode"];

							if (context2.Matches.ContainsKey("OwnerCountry"))
								retVal.Country = context2.Matches["OwnerCountry"];

							if (context2.Matches.ContainsKey("OwnerRegion"))
								retVal.Province = context2.Matches["OwnerRegion"];

							// Area code and number are joined with one space: '030' and '123456'
							// give '030 123456'. An area code alone gives '030 ' with a trailing
							// space, and a number alone gives '123456'. With neither key,
							// TelephoneHome stays null.
							string telephoneHome = string.Empty;

							if (context2.Matches.ContainsKey("OwnerAreaCode"))
								telephoneHome += context2.Matches["OwnerAreaCode"] + " ";

							if (context2.Matches.ContainsKey("OwnerPhone"))
								telephoneHome += context2.Matches["OwnerPhone"];

							if (!string.IsNullOrEmpty(telephoneHome))
								retVal.TelephoneHome = telephoneHome;
						}
						break;
					case "LocationAddress":
						// Because && binds tighter than ||, the last clause needs both
						// LocationAreaCode and LocationPhone. Either phone key alone creates
						// nothing, though both are read once another key has triggered creation.
						// LocationRegion and the fax keys never trigger.
						if (context2.Matches.ContainsKey("LocationCompanyName") ||
							context2.Matches.ContainsKey("LocationStreet") ||
							context2.Matches.ContainsKey("LocationCity") ||
							context2.Matches.ContainsKey("LocationPostCode") ||
							context2.Matches.ContainsKey("LocationCountry") ||
							context2.Matches.ContainsKey("LocationLastName") ||
							context2.Matches.ContainsKey("LocationAreaCode") && context2.Matches.ContainsKey("LocationPhone"))
						{
							retVal = new Address(AddressType.Location);

							if (context2.Matches.ContainsKey("LocationCompanyName"))
								retVal.Company = context2.Matches["LocationCompanyName"];

							if (context2.Matches.ContainsKey("LocationStreet"))
								retVal.Street = context2.Matches["LocationStreet"];

							if (context2.Matches.ContainsKey("LocationCity"))
								retVal.City = context2.Matches["LocationCity"];

							if (context2.Matches.ContainsKey("LocationPostCode"))
								retVal.PostCode = context2.Matches["LocationPostCode"];

							if (context2.Matches.ContainsKey("LocationCountry"))
								retVal.Country = context2.Matches["LocationCountry"];

							string telephoneWork = string.Empty;

							if (context2.Matches.ContainsKey("LocationAreaCode"))
								telephoneWork += context2.Matches["LocationAreaCode"] + " ";

							if (context2.Matches.ContainsKey("LocationPhone"))
								telephoneWork += context2.Matches["LocationPhone"];

							if (!string.IsNullOrEmpty(telephoneWork))
								retVal.TelephoneWork = telephoneWork;

							// Fax parts are concatenated with no separator, unlike the phone:
							// '030' and '98765' give '03098765'.
							string fax = string.Empty;

							if (context2.Matches.ContainsKey("LocationFaxAreaCode"))
								fax += context2.Matches["LocationFaxAreaCode"];
							
							if (context2.Matches.ContainsKey("LocationFaxNumber"))
								fax += context2.Matches["LocationFaxNumber"];

							if (!string.IsNullOrEmpty(fax))
								retVal.Fax = fax;

							// Runs after LocationCompanyName, so when both keys exist, the
							// LocationLastName value ends up in Company.
							if (context2.Matches.ContainsKey("LocationLastName"))
								retVal.Company = context2.Matches["LocationLastName"];

							if (context2.Matches.ContainsKey("LocationRegion"))
								retVal.Province = context2.Matches["LocationRegion"];
						}
						break;
					case "ExpertAddress":
						// Uses the same trigger rule as the location branch: ExpertAreaCode and
						// ExpertPhone count only together, and ExpertRegion and the fax keys never
						// trigger.
						if (context2.Matches.ContainsKey("ExpertName") ||
							context2.Matches.ContainsKey("ExpertStreet") ||
							context2.Matches.ContainsKey("ExpertCity") ||
							context2.Matches.ContainsKey("ExpertPostCode") ||
							context2.Matches.ContainsKey("ExpertCountry") ||
							context2.Matches.ContainsKey("ExpertLastName") ||
							context2.Matches.ContainsKey("ExpertAreaCode") && context2.Matches.ContainsKey("ExpertPhone"))
						{
							retVal = new Address(AddressType.Expert);

							// ExpertLastName, assigned further down, overwrites this Company value
							// when both keys are present.
							if (context2.Matches.ContainsKey("ExpertName"))
								retVal.Company = context2.Matches["ExpertName"];

							if (context2.Matches.ContainsKey("ExpertStreet"))
								retVal.Street = context2.Matches["ExpertStreet"];

							if (context2.Matches.ContainsKey("ExpertCity"))
								retVal.City = context2.Matches["ExpertCity"];

							if (context2.Matches.ContainsKey("ExpertPostCode"))
								retVal.PostCode = context2.Matches["ExpertPostCode"];

							if (context2.Matches.ContainsKey("ExpertCountry"))
								retVal.Country = context2.Matches["ExpertCountry"];

							// Built like the location number: area code, one space, then the
							// number, stored in TelephoneWork.
							string telephoneWork = string.Empty;

							if (context2.Matches.ContainsKey("ExpertAreaCode"))
								telephoneWork += context2.Matches["ExpertAreaCode"] + " ";

							if (context2.Matches.ContainsKey("ExpertPhone"))
								telephoneWork += context2.Matches["ExpertPhone"];

							if (!string.IsNullOrEmpty(telephoneWork))
								retVal.TelephoneWork = telephoneWork;

							string fax = string.Empty;

							if (context2.Matches.ContainsKey("ExpertFaxAreaCode"))
								fax += context2.Matches["ExpertFaxAreaCode"];
							
							if (context2.Matches.ContainsKey("ExpertFaxNumber"))
								fax += context2.Matches["ExpertFaxNumber"];

							if (!string.IsNullOrEmpty(fax))
								retVal.Fax = fax;

							if (context2.Matches.ContainsKey("ExpertLastName"))
								retVal.Company = context2.Matches["ExpertLastName"];

							if (context2.Matches.ContainsKey("ExpertRegion"))
								retVal.Province = context2.Matches["ExpertRegion"];
						}
						break;
					default:
						// Any display name other than the three above throws, even when the
						// matches hold suitable keys.
						throw new NotImplementedException("The conversion from '" + typeof(Address).FullName + "' to '" + context.PropertyDescriptor.DisplayName + "' is currently not supported.");
				}

				// Null here means the display name was supported but none of its trigger keys
				// matched.
				return retVal;
			}
			else
			{
				// Every value that is not IContextMatches, a plain string included, goes to the
				// base TypeConverter unparsed.
				return base.ConvertFrom(context, culture, value);
			}
		}
	}
	#endregion
}
