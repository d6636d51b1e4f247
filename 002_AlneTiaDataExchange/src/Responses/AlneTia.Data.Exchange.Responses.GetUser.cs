/*
 * Holds a versioned user-profile reply: four role flags, country, currency, group, subsidiary and
 * a terms-accepted flag. Each role flag has a companion XSpecified property that XmlSerializer
 * finds by naming convention, so a role element is written only after its value has been assigned.
 */
namespace AlneTia.Data.Exchange.Responses
{
	public class GetUserResponse : Response
	{
		private const int VERSION_MAJOR = 1;
		private const int VERSION_MINOR = 0;
		private const int VERSION_REVISION = 0;

		private bool isOfferer, isOffererSpecified;
		private bool isBuyer, isBuyerSpecified;
		private bool isFleetParticipant, isFleetParticipantSpecified;
		private bool isSalvageParticipant, isSalvageParticipantSpecified;
		private string country;
		private string currency;
        private string groupID;
        private int subsidiaryID;
		private bool termsAndConditionsAccepted;

		public GetUserResponse() : base(VERSION_MAJOR, VERSION_MINOR, VERSION_REVISION)
		{ }

		public bool IsOfferer
		{
			get { return isOfferer; }
			// Assigning the flag, even to false, also marks it as specified, which makes the
			// serializer write IsOfferer. If the setter was never called, the element is left out.
			// IsBuyer, IsSalvageParticipant and IsFleetParticipant follow the same pattern.
			set { isOfferer = value; isOffererSpecified = true; }
		}
		/// <summary>
		/// Never written to XML itself, but the serializer consults it. Setting it back to false
		/// after an assignment suppresses the element again, and when reading, the serializer sets
		/// it to true if the element is present.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public bool IsOffererSpecified
		{
			get { return isOffererSpecified; }
			set { isOffererSpecified = value; }
		}

		public bool IsBuyer
		{
			get { return isBuyer; }
			set { isBuyer = value; isBuyerSpecified = true; }
		}
		[System.Xml.Serialization.XmlIgnore()]
		public bool IsBuyerSpecified
		{
			get { return isBuyerSpecified; }
			set { isBuyerSpecified = value; }
		}

		public bool IsSalvageParticipant
		{
			get { return isSalvageParticipant; }
			set { isSalvageParticipant = value; isSalvageParticipantSpecified = true; }
		}
		[System.Xml.Serialization.XmlIgnore()]
		public bool IsSalvageParticipantSpecified
		{
			get { return isSalvageParticipantSpecified; }
			set { isSalvageParticipantSpecified = value; }
		}

		public bool IsFleetParticipant
		{
			get { return isFleetParticipant; }
			set { isFleetParticipant = value; isFleetParticipantSpecified = true; }
		}
		[System.Xml.Serialization.XmlIgnore()]
		public bool IsFleetParticipantSpecified
		{
			get { return isFleetParticipantSpecified; }
			set { isFleetParticipantSpecified = value; }
		}

		public string Country
		{
			get { return country; }
			set { country = value; }
		}
		public string Currency
		{
			get { return currency; }
			set { currency = value; }
		}

        public string GroupID
        {
            get { return groupID; }
            set { groupID = value; }
        }
		/// <summary>
		/// SubsidiaryID and TermsAndConditionsAccepted have no Specified companion, so their
		/// defaults, 0 and false, are written even when they were never set.
		/// </summary>
		public int SubsidiaryID
		{
			get { return subsidiaryID; }
			set { subsidiaryID = value; }
		}
		public bool TermsAndConditionsAccepted
		{
			get { return termsAndConditionsAccepted; }
			set { termsAndConditionsAccepted = value; }
		}
	}
}
