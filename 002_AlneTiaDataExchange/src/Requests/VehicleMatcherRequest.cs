/*
 * A Request subtype that carries a descriptive set of vehicle data, with each value written as its
 * own XML element, plus a MaxWordsTypeModel limit. It passes the fixed version 1.0.0 to the
 * Request base constructor. The constructor sets the string fields to empty rather than null, the
 * registration date to DateTime.MinValue and the word limit to 6. XmlSerializer writes empty
 * strings as empty elements, whereas it would omit nulls. Clone builds a new instance through the
 * default constructor and then copies every field of this class.
 */
using System;
using System.Xml;
using System.Xml.Serialization;



namespace AlneTia.Data.Exchange.Requests
{
	/// <summary>
	/// Summary description for VehicleMatcherRequest.
	/// </summary>
	public class VehicleMatcherRequest : Request, ICloneable 
	{
        #region Fields
        /// <summary>
        /// These three constants form the version passed to the Request base constructor.
        /// </summary>
        private const int MajorVersion = 1;
        private const int MinorVersion = 0;
        private const int Revision = 0;
			
        private string objectID;
        private string manufacturer;
        private string type;
        private string model;
        private DateTime firstRegistrationDate;
        private string engineType;
        private string power;
        private string powerUnit;
        private string engineVolume;
        private string numberOfDoors;
        private string platform;
        private string locationCountry;
		private int maxWordsTypeModel;
        private string hsn;
        private string tsn;
		#endregion

		#region Constructors
		public VehicleMatcherRequest()
            : base(MajorVersion, MinorVersion, Revision)
		{
            // The chained assignment evaluates from right to left, giving each of these properties
            // string.Empty. LocationCountry is not part of the chain and stays null.
            this.HSN = this.TSN = this.Platform = this.NumberOfDoors = 
                this.PowerUnit = this.EngineVolume = this.EengineType = this.Model = this.Type = this.Manufacturer = this.ObjectID = string.Empty;
            this.Power = string.Empty;
			// MinValue stands for a missing date. Because DateTime cannot be null, the value is
			// still written as an element.
			this.FirstRegistrationDate = DateTime.MinValue;
			// The default limit of 6 applies unless a caller changes it.
			this.MaxWordsTypeModel = 6;
		}
		#endregion

		#region Properties
        /// <summary>
        /// ObjectID has no XmlElement attribute, but as a public read/write property it is still
        /// serialized as an element.
        /// </summary>
        public string ObjectID
        {
            get { return this.objectID; }
            set { this.objectID = value; }
        }

        [XmlElementAttribute()]
		public string Manufacturer
		{
			get { return this.manufacturer; }
			set { this.manufacturer = value; }
		}
  
		[XmlElementAttribute()]
		public string Type
		{
			get { return this.type; }
			set { this.type = value; }
		}
  
		[XmlElementAttribute()]
		public string Model
		{
			get { return this.model; }
			set { this.model = value; }
		}

		[XmlElementAttribute()]
		public string HSN
		{
			get { return this.hsn; }
			set { this.hsn = value; }
		}

		[XmlElementAttribute()]
		public string TSN
		{
			get { return this.tsn; }
			set { this.tsn = value; }
		}

		[XmlElementAttribute()]
		public DateTime FirstRegistrationDate
		{
			get { return this.firstRegistrationDate; }
			set { this.firstRegistrationDate = value; }
		}
  
		/// <summary>
		/// The XML element uses the same EengineType spelling as the property, so producers and
		/// readers must match it exactly.
		/// </summary>
		[XmlElementAttribute()]
		public string EengineType
		{
			get { return this.engineType; }
			set { this.engineType = value; }
		}  
		[XmlElementAttribute()]
		public string Power
		{
			get { return this.power; }
			set { this.power = value; }
		}
  
		[XmlElementAttribute()]
		public string PowerUnit
		{
			get { return this.powerUnit; }
			set { this.powerUnit = value; }
		}

		[XmlElementAttribute()]
		public string EngineVolume
		{
			get { return this.engineVolume; }
			set { this.engineVolume = value; }
		}

		[XmlElementAttribute()]
		public string NumberOfDoors
		{
			get { return this.numberOfDoors; }
			set { this.numberOfDoors = value; }
		}

		[XmlElementAttribute()]
		public string Platform
		{
			get { return this.platform; }
			set { this.platform = value; }
		}
  
		[XmlElementAttribute()]
		public string LocationCountry
		{
			get { return this.locationCountry; }
			set { this.locationCountry = value; }
		}
  
		[XmlElementAttribute()]
		public int MaxWordsTypeModel
		{
			get { return this.maxWordsTypeModel; }
			set { this.maxWordsTypeModel = value; }
		}

		#endregion

		#region WriteRequestXml Methods
		protected override void WriteRequestXml(XmlWriter writer)
		{
			
		}
		#endregion
	
		#region ICloneable Member

		public object Clone()
		{
            // The object initializer runs after the default constructor, so each listed field
            // replaces the default the constructor set. Strings are shared by reference and the
            // DateTime is copied by value. Any state held in the Request base comes from the base
            // constructor and is not copied from this instance.
            return new VehicleMatcherRequest
            {
                ObjectID = this.objectID,
                Manufacturer = this.manufacturer,
                Type = this.type,
                Model = this.model,
                EengineType = this.engineType,
                EngineVolume = this.engineVolume,
                Power = this.power,
                PowerUnit = this.powerUnit,
                NumberOfDoors = this.numberOfDoors,
                Platform = this.platform,
                HSN = this.hsn,
                TSN = this.tsn,
                FirstRegistrationDate = this.firstRegistrationDate,
                MaxWordsTypeModel = this.maxWordsTypeModel,
                LocationCountry = this.locationCountry
            };
		}
		#endregion
	}
}
