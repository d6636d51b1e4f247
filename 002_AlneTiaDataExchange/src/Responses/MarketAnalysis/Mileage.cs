/*
 * Holds a mileage as Int32 element text with a Unit attribute; Unit starts empty and Value starts
 * at 0. Because Value is an Int32, non-numeric or fractional text such as 12.5 makes XmlSerializer
 * fail. Power, by contrast, keeps its value as a string.
 */
using System;
using System.Xml.Serialization;

namespace AlneTia.Data.Exchange.Responses.MarketAnalysis
{
    [Serializable]
    [XmlType(TypeName = "Mileage")]
    public class Mileage
    {
        #region Fields

        private String unit;
        private Int32 value;

        #endregion Fields

        public Mileage()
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
        public Int32 Value
        {
            get { return value; }
            set { this.value = value; }
        }

        #endregion Properties
    }
}
