/*
 * Represents one vehicle entry of a market-analysis car list for XML serialization. The listing
 * number is a lowercase lstno attribute and the scalar details are child elements. The nested
 * parts (power, color, mileage, price, picture and address) are their own XML types from this
 * namespace. The constructor creates each nested object up front, so a freshly built or
 * deserialized Car has non-null nested parts unless the input or a caller replaces them.
 */
using System;
using System.Xml.Serialization;

namespace AlneTia.Data.Exchange.Responses.MarketAnalysis
{
    [Serializable]
    [XmlType(TypeName = "Car")]
    public class Car
    {
        #region Fields

        /// <summary>
        /// Backs the lstno attribute. It is kept as a string, so no numeric parsing happens here.
        /// </summary>
        private String lstno;
        private String distributor;
        private String dealerType;
        private String manufacturer;
        private String type;
        private Power power;
        private String cylinderCapacity;
        private String engineType;
        private Color color;
        /// <summary>
        /// A non-nullable DateTime. When the element is missing it stays DateTime.MinValue, and
        /// XmlSerializer still writes that value out.
        /// </summary>
        private DateTime firstRegistrationDate;
        private Mileage mileage;
        /// <summary>
        /// NumberOfDoors and VatClaimable are value types. A missing element therefore reads as 0
        /// or false, which cannot be told apart from an explicit value.
        /// </summary>
        private Int32 numberOfDoors;
        private Boolean vatClaimable;
        private Price price;
        private String postcode;
        private String equipment;
        private String linkobjectdata;
        private LinkObjectPicture linkObjectPicture;
        private Adress adress;
        private String format;

        #endregion Fields

        /// <summary>
        /// Each nested object starts with its own defaults: Color not metallic, Mileage and Power
        /// with an empty Unit, Price with a null currency and 0. An input without an Adress element
        /// therefore still yields a non-null Adress whose fields are all null.
        /// </summary>
        public Car()
        {
            this.Adress = new Adress();
            this.Color = new Color();
            this.LinkObjectPicture = new LinkObjectPicture();
            this.Mileage = new Mileage();
            this.Power = new Power();
            this.Price = new Price();
        }

        [XmlAttribute(AttributeName = "lstno")]
        public String Lstno
        {
            get { return lstno; }
            set { lstno = value; }
        }

        [XmlElement]
        public String Distributor
        {
            get { return distributor; }
            set { distributor = value; }
        }

        [XmlElement]
        public String DealerType
        {
            get { return dealerType; }
            set { dealerType = value; }
        }

        [XmlElement]
        public String Manufacturer
        {
            get { return manufacturer; }
            set { manufacturer = value; }
        }

        [XmlElement]
        public String Type
        {
            get { return type; }
            set { type = value; }
        }

        [XmlElement]
        public Power Power
        {
            get { return power; }
            set { power = value; }
        }

        [XmlElement]
        public String CylinderCapacity
        {
            get { return cylinderCapacity; }
            set { cylinderCapacity = value; }
        }

        [XmlElement]
        public String EngineType
        {
            get { return engineType; }
            set { engineType = value; }
        }

        [XmlElement]
        public Color Color
        {
            get { return color; }
            set { color = value; }
        }

        [XmlElement]
        public DateTime FirstRegistrationDate
        {
            get { return firstRegistrationDate; }
            set { firstRegistrationDate = value; }
        }

        [XmlElement]
        public Mileage Mileage
        {
            get { return mileage; }
            set { mileage = value; }
        }

        [XmlElement]
        public Int32 NumberOfDoors
        {
            get { return numberOfDoors; }
            set { numberOfDoors = value; }
        }

        [XmlElement]
        public Boolean VatClaimable
        {
            get { return vatClaimable; }
            set { vatClaimable = value; }
        }

        [XmlElement]
        public Price Price
        {
            get { return price; }
            set { price = value; }
        }

        /// <summary>
        /// The element name follows the property, so it is PostCode even though the backing field
        /// is postcode.
        /// </summary>
        [XmlElement]
        public String PostCode
        {
            get { return postcode; }
            set { postcode = value; }
        }

        [XmlElement]
        public String Equipment
        {
            get { return equipment; }
            set { equipment = value; }
        }

        /// <summary>
        /// The XML element is named LinkObjectData after the property; the lowercase field name has
        /// no effect on the XML.
        /// </summary>
        [XmlElement]
        public String LinkObjectData
        {
            get { return linkobjectdata; }
            set { linkobjectdata = value; }
        }

        [XmlElement]
        public LinkObjectPicture LinkObjectPicture
        {
            get { return linkObjectPicture; }
            set { linkObjectPicture = value; }
        }

        [XmlElement]
        public Adress Adress
        {
            get { return adress; }
            set { adress = value; }
        }

        /// <summary>
        /// This car-level Format element is separate from the Format attribute of
        /// LinkObjectPicture.
        /// </summary>
        [XmlElement]
        public String Format
        {
            get { return format; }
            set { format = value; }
        }
    }
}
