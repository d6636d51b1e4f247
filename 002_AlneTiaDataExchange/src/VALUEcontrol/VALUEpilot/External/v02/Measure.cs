/*
 * A numeric value with a unit; the value becomes the element text and the unit an attribute, so
 * new Measure(150, "kW") used as EnginePower serializes as an EnginePower element with Unit
 * attribute kW and text 150.
 */
using System.Xml.Serialization;

namespace AlneTia.Data.Exchange.VALUEcontrol.VALUEpilot.External.v02
{
    public class Measure
    {
        #region Constructors

        public Measure()
        {
        }

        public Measure(decimal value, string unit)
        {
            Value = value;
            Unit = unit;
        }

        #endregion

        #region Public Properties

        [XmlText]
        public decimal Value
        {
            get;
            set;
        }

        [XmlAttribute]
        public string Unit
        {
            get;
            set;
        }

        #endregion
    }
}
