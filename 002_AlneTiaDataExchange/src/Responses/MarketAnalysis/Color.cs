/*
 * Holds a car color as element text with a Boolean Metallic attribute. Value stays null until it
 * is read or set.
 */
using System;
using System.Xml.Serialization;

namespace AlneTia.Data.Exchange.Responses.MarketAnalysis
{
    [Serializable]
    [XmlType(TypeName = "Color")]
    public class Color
    {
        #region Fields

        private Boolean metallic;
        private String value;

        #endregion Fields

        public Color()
        {
            // Sets false explicitly, which matches the Boolean default.
            Metallic = false;
        }

        #region Properties

        [XmlAttribute]
        public Boolean Metallic
        {
            get { return metallic; }
            set { metallic = value; }
        }

        [XmlText]
        public String Value
        {
            get { return value; }
            // The this prefix targets the field. Without it, the setter would assign its implicit
            // value parameter to itself.
            set { this.value = value; }
        }

        #endregion Properties
    }
}
