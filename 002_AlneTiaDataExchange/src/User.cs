/*
 * Plain mutable record of a user's identity, group, roles, blocking and participation settings,
 * country, currency, culture and subsidiary. No property validates or derives anything.
 */
using System;
using System.Xml.Serialization;

namespace AlneTia.Data.Exchange
{
	public class User
	{
		private string userID;
		private string groupID;
		/// <summary>
		/// Offerer and buyer are separate flags, so a user can be both or neither.
		/// </summary>
		private bool isOfferer;
		private bool isBuyer;
		private bool isBlocked;
		/// <summary>
		/// Nullable, so either bound can be absent; nothing checks that From comes before To.
		/// </summary>
		private DateTime? participationFrom;
		private DateTime? participationTo;
		private bool objectsAreAlwaysBlocked;
		private bool isSalvageParticipant;
		private bool isFleetParticipant;
		private string country;
		private string currency;
		private string cultureCode;
		/// <summary>
		/// Stays 0 when the parameterless constructor is used.
		/// </summary>
		private int subsidiaryID;
		private bool termsAndConditionsAccepted;

		/// <summary>
		/// Leaves strings and dates null, flags false and SubsidiaryID 0.
		/// </summary>
		public User()
		{
		}

		/// <summary>
		/// Takes all fifteen fields positionally. The many adjacent bool parameters, such as
		/// isSalvageParticipant before isFleetParticipant, compile in any order, so swapped
		/// arguments are not caught.
		/// </summary>
		public User(string userID, string groupID, bool isOfferer, bool isBuyer, bool isBlocked, DateTime? participationFrom, DateTime? participationTo, bool objectsAreAlwaysBlocked
			, bool isSalvageParticipant, bool isFleetParticipant, string country, string currency, string cultureCode, int subsidiaryID, bool termsAndConditionsAccepted)
		{
			this.userID = userID;
			this.groupID = groupID;
			this.isOfferer = isOfferer;
			this.isBuyer = isBuyer;
			this.isBlocked = isBlocked;
			this.participationFrom = participationFrom;
			this.participationTo = participationTo;
			this.objectsAreAlwaysBlocked = objectsAreAlwaysBlocked;
			this.isSalvageParticipant = isSalvageParticipant;
			this.isFleetParticipant = isFleetParticipant;
			this.country = country;
			this.currency = currency;
			this.cultureCode = cultureCode;
			this.subsidiaryID = subsidiaryID;
			this.termsAndConditionsAccepted = termsAndConditionsAccepted;
		}

		public string UserID
		{
			get { return this.userID; }
			set { this.userID = value; }
		}

		public string GroupID
		{
			get { return this.groupID; }
			set { this.groupID = value; }
		}

		public bool IsOfferer
		{
			get { return this.isOfferer; }
			set { this.isOfferer = value; }
		}

		public bool IsBuyer
		{
			get { return this.isBuyer; }
			set { this.isBuyer = value; }
		}

		public bool IsBlocked
		{
			get { return this.isBlocked; }
			set { this.isBlocked = value; }
		}

		public DateTime? ParticipationFrom
		{
			get { return this.participationFrom; }
			set { this.participationFrom = value; }
		}

		public DateTime? ParticipationTo
		{
			get { return this.participationTo; }
			set { this.participationTo = value; }
		}

		/// <summary>
		/// Backed by objectsAreAlwaysBlocked; the property name puts the field name's words in a
		/// different order.
		/// </summary>
		public bool AreObjectsAlwaysBlocked
		{
			get { return this.objectsAreAlwaysBlocked; }
			set { this.objectsAreAlwaysBlocked = value; }
		}

		public bool IsFleetParticipant
		{
			get { return this.isFleetParticipant; }
			set { this.isFleetParticipant = value; }
		}

		public bool IsSalvageParticipant
		{
			get { return this.isSalvageParticipant; }
			set { this.isSalvageParticipant = value; }
		}

		public string Country
		{
			get { return this.country; }
			set { this.country = value; }
		}

		public string Currency
		{
			get { return this.currency; }
			set { this.currency = value; }
		}

		public string CultureCode
		{
			get { return this.cultureCode; }
			set { this.cultureCode = value; }
		}

		public int SubsidiaryID
		{
			get { return this.subsidiaryID; }
			set { this.subsidiaryID = value; }
		}

		public bool TermsAndConditionsAccepted
		{
			get { return this.termsAndConditionsAccepted; }
			set { this.termsAndConditionsAccepted = value; }
		}
	}
}
