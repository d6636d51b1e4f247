/*
 * Holds a power value as XML text with a Unit attribute. Unit starts as an empty string and Value
 * as null. Because Value is a string, any text is accepted, with none of the parse failures a
 * numeric type would raise.
 */
using System;
using System.Xml.Serialization;

namespace AlneTia.Data.Exchange.Responses.MarketAnalysis
{
    [Serializable]
    [XmlType(TypeName = "Power")]
    public class Power
    {
        #region Fields

        private String unit;
        private String value;

        #endregion Fields

        public Power()
        {
            Unit = String.Empty;
        }

        #region Properties

        [XmlAttribute]
        public String Unit
        {
            get { return unit; }
            set { unit = value; }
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
