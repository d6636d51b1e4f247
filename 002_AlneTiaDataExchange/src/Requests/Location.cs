/*
 * Describes a place by country, state, region and postcode, each written as an element with a
 * Location-prefixed name. Some properties also carry an Import attribute, and its names do not
 * always match the XML names; for example, Region is tagged "Location". The constructors fill in
 * progressively more of the fields. Latitude and Longitude are nullable and excluded from the XML.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.ComponentModel;
using AlneTia.Data.Processing.Interfaces;

namespace AlneTia.Data.Exchange.Requests
{
    /// <summary>
    /// Summary description for Location.
    /// </summary>
    [Serializable]
    [XmlTypeAttribute]
    [TypeConverter(typeof(LocationConverter))]
    public class Location
    {
        #region Fields
        private string country;
        private string state;
        private string region;
        private string postCode;

        private double? latitude;
        private double? longitude;
        #endregion

        #region Constructors

        public Location()
        {
        }

        public Location(string country, string postCode)
        {
            this.country = country;
            this.postCode = postCode;
        }

        public Location(string country, string postCode, string region)
        {
            this.country = country;
            this.postCode = postCode;
            this.region = region;
        }

        /// <summary>
        /// Parameters come in the order country, postCode, region, state, so state is last even
        /// though it is assigned first.
        /// </summary>
        public Location(string country, string postCode, string region, string state)
        {
            this.country = country;
            this.state = state;
            this.region = region;
            this.postCode = postCode;
        }
        #endregion

        #region Properties

        [XmlElement(ElementName = "LocationCountry")]
        [Import("LocationCountry")]
        public string Country
        {
            get { return this.country; }
            set { this.country = value; }
        }

        [XmlElement(ElementName = "LocationState")]
        public string State
        {
            get { return this.state; }
            set { this.state = value; }
        }

        /// <summary>
        /// The Import name "Location" differs from both the property name and the XML element name
        /// LocationRegion.
        /// </summary>
        [XmlElement(ElementName = "LocationRegion")]
        [Import("Location")]
        public string Region
        {
            get { return this.region; }
            set { this.region = value; }
        }

        [XmlElement(ElementName = "LocationPostCode")]
        [Import("LocationPostcode")]
        public string PostCode
        {
            get { return this.postCode; }
            set { this.postCode = value; }
        }

        /// <summary>
        /// Has only a getter. XmlSerializer skips read-only properties like this one, so it never
        /// appears in the output.
        /// </summary>
        public string RegionAndState
        {
            get
            {
                // Passes region and state to StringHelper.ConcatAndSeparate together with the
                // separator ", ".
                return StringHelper.ConcatAndSeparate(", ", this.region, this.state);
            }
        }

        /// <summary>
        /// Excluded from the XML. Null means no coordinate is known.
        /// </summary>
        [XmlIgnore]
        public double? Latitude
        {
            get { return this.latitude; }
            set { this.latitude = value; }
        }

        [XmlIgnore]
        public double? Longitude
        {
            get { return this.longitude; }
            set { this.longitude = value; }
        }
        #endregion
    }
}
