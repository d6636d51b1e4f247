/*
 * Holds a postcode as XML text with Rank and Radius attributes, all three strings. Numeric-looking
 * values therefore pass through without parsing, and a missing attribute stays null because the
 * constructor sets nothing.
 */
using System;
using System.Xml.Serialization;

namespace AlneTia.Data.Exchange.Responses.MarketAnalysis
{
    [Serializable]
    [XmlType(TypeName = "Postcode")]
    public class Postcode
    {
        #region Fields

        private String rank;
        private String radius;
        private String value;

        #endregion Fields

        public Postcode()
        {
        }

        #region Properties

        [XmlAttribute]
        public String Rank
        {
            get { return rank; }
            set { rank = value; }
        }

        [XmlAttribute]
        public String Radius
        {
            get { return radius; }
            set { radius = value; }
        }

        [XmlText]
        public String Value
        {
            get { return value; }
            set { this.value = value; }
        }

        #endregion Properties
    }
}
