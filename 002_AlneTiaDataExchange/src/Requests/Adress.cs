/*
 * Carries the postal, contact and register details of one party for XML exchange. Each scalar
 * value is written as its own element, and the name lines are written as a run of repeated Name
 * elements. The constructor always creates an empty NameCollection, so Names is non-null unless a
 * caller assigns null to it. Name1 and Name2 are views onto the first two entries of that
 * collection. Reading one returns null when its slot does not exist yet. Writing one pads the
 * collection with empty strings until the slot exists, then overwrites it.
 */
using System;


namespace AlneTia.Data.Exchange.Requests
{

	/// <summary>
	/// Summary description for Adress.
	/// </summary>
    /// <remarks>
    /// Important: Be sure to set the value of an element, it has not been set before as NameCollection 
    /// is getting instantiated that way (because of xml export, its a bit waste of memory but to make it easier in GUI programming)
    /// and if you dont set the property you will have a theoretically existing but empty Name Element 
    /// </remarks>
	[Serializable()]
	[System.Xml.Serialization.XmlType]
	public class Adress
	{
		#region Fields
        /// <summary>
        /// Holds the name lines in order: index 0 backs Name1 and index 1 backs Name2. Any further
        /// entries can only be reached through Names.
        /// </summary>
        private NameCollection nameCollection;
		private string street;
		private string country;
		private string postcode;
		private string city;

		private string telephone;
		private string telephone2;
		private string fax;
		private string emailAdress;

		private string contactName;
		private string department;

		private string districtCourt;
		private string taxNumber;
		private string tradeRegisterNumber;
		#endregion

		#region Constructors

        public Adress()
        {
            // The collection is created here so that the Name1 and Name2 setters and the XML
            // reader can append entries without a null check.
            this.nameCollection = new NameCollection();
        }
		
		#endregion
		
		#region Properties

        /// <summary>
        /// With Type=string and ElementName=Name, the serializer writes the collection as a flat
        /// sequence of Name elements, one per string, with no wrapping element.
        /// </summary>
        [System.Xml.Serialization.XmlElement(Type = typeof(string), ElementName = "Name")]
        public NameCollection Names
        {
            get { return this.nameCollection; }
            set { this.nameCollection = value;}
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string Name1
        {
            get
            {
                // An empty collection means there is no first name line, so the getter returns
                // null instead of letting the indexer throw.
                if (this.Names.Count <= 0) return null;
                return this.Names[0];
            }
            set
            {
                // A null value is ignored, so Name1 cannot be cleared through this setter and any
                // existing entry stays as it was.
                if (value != null)
                {
                    // Appends one empty entry so that index 0 exists before it is overwritten.
                    if (this.Names.Count < 1) this.Names.Add();
                    this.Names[0] = value;
                }
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string Name2
        {
            get
            {
                // At least two entries are needed; with zero or one entry, the getter returns
                // null.
                if (this.Names.Count <= 1) return null;
                return this.Names[1];
            }
            set
            {
                // Null is ignored, as in Name1. Otherwise the collection is padded before index 1
                // is overwritten. From an empty collection two empty strings are added, which
                // leaves Name1 as an empty string. From a collection with one entry, only one
                // empty string is added.
                if (value != null)
                {                                        
                    while (this.Names.Count < 2) this.Names.Add();
                    this.Names[1] = value;
                }
            }
        }

        [System.Xml.Serialization.XmlElement()]
        public string Street
        {
            get { return this.street; }
            set { this.street = value; }
        }

        [System.Xml.Serialization.XmlElement()]
        public string Country
        {
            get { return this.country; }
            set { this.country = value; }
        }

        /// <summary>
        /// The XML element is spelled Postcode with a lower-case c, while the property is spelled
        /// PostCode.
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "Postcode")]
        public string PostCode
        {
            get { return this.postcode; }
            set { this.postcode = value; }
        }

        [System.Xml.Serialization.XmlElement()]
		public string City 
		{
			get { return this.city; }
			set { this.city = value; }
		}

        [System.Xml.Serialization.XmlElement()]
		public string Telephone
		{
			get { return this.telephone; }
			set { this.telephone = value; }
		}

        /// <summary>
        /// Obsolete only raises compiler warnings at call sites. The property is still serialized
        /// as an element.
        /// </summary>
        [Obsolete("Currently not used")]
        [System.Xml.Serialization.XmlElement()]
		public string Telephone2
		{
			get { return this.telephone2; }
			set { this.telephone2 = value; }
		}

        [System.Xml.Serialization.XmlElement()]
		public string Fax
		{
			get { return this.fax; }
			set { this.fax = value; }
		}

        [System.Xml.Serialization.XmlElement()]
		public string EmailAdress
		{
			get { return this.emailAdress; }
			set { this.emailAdress = value; }
		}

        [System.Xml.Serialization.XmlElement()]
		public string ContactName
		{
			get { return this.contactName; }
			set { this.contactName = value; }
		}

        [System.Xml.Serialization.XmlElement()]
		public string Department
		{
			get { return this.department; }
			set { this.department = value; }
		}

        [System.Xml.Serialization.XmlElement()]
		public string DistrictCourt
		{
			get { return this.districtCourt; }
			set { this.districtCourt = value; }
		}

        [System.Xml.Serialization.XmlElement()]
		public string TaxNumber
		{
			get { return this.taxNumber; }
			set { this.taxNumber = value; }
		}

        [System.Xml.Serialization.XmlElement()]
		public string TradeRegisterNumber
		{
			get { return this.tradeRegisterNumber; }
			set { this.tradeRegisterNumber = value; }
		}

		#endregion
	}
}
