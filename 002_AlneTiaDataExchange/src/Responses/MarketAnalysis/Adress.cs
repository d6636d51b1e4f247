/*
 * Maps an address block of a market-analysis response to and from XML. Each property is marked
 * XmlElement, so XmlSerializer reads and writes it as a child element named like the property, for
 * example Postcode. The constructor sets nothing, so any element missing from the input leaves its
 * property null.
 */
using System;
using System.Xml.Serialization;

namespace AlneTia.Data.Exchange.Responses.MarketAnalysis
{
    /// <summary>
    /// Serializable marks the type for formatter-based serialization of its fields. XmlSerializer
    /// does not need it and maps the public properties instead.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "Adress")]
    public class Adress
    {
        #region Fields

        /// <summary>
        /// All fields are strings. Postcode here is a plain string, separate from the Postcode type
        /// in this namespace.
        /// </summary>
        private String name;
        private String street;
        private String country;
        private String postcode;
        private String city;
        private String telephone;
        private String fax;
        private String emailAddress;

        #endregion Fields

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create the instance before
        /// it fills the properties.
        /// </summary>
        public Adress()
        {
        }

        #region Properties

        [XmlElement]
        public String Name
        {
            get { return name; }
            set { name = value; }
        }

        [XmlElement]
        public String Street
        {
            get { return street; }
            set { street = value; }
        }

        [XmlElement]
        public String Country
        {
            get { return country; }
            set { country = value; }
        }

        [XmlElement]
        public String Postcode
        {
            get { return postcode; }
            set { postcode = value; }
        }

        [XmlElement]
        public String City
        {
            get { return city; }
            set { city = value; }
        }

        [XmlElement]
        public String Telephone
        {
            get { return telephone; }
            set { telephone = value; }
        }

        [XmlElement]
        public String Fax
        {
            get { return fax; }
            set { fax = value; }
        }

        [XmlElement]
        public String EmailAddress
        {
            get { return emailAddress; }
            set { emailAddress = value; }
        }

        #endregion Properties
    }
}
