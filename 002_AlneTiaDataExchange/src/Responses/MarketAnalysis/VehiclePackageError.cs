/*
 * Holds one error entry as XML text with a Text attribute. The attribute named Text and the
 * element's text content, exposed as Value, are therefore two separate strings. Both start null.
 */
using System;
using System.Xml.Serialization;

namespace AlneTia.Data.Exchange.Responses.MarketAnalysis
{
    [Serializable]
    [XmlType(TypeName = "VehiclePackageError")]
    public class VehiclePackageError
    {
        #region Fields

        private String text;
        private String value;

        #endregion Fields

        public VehiclePackageError()
        {
        }

        #region Properties

        [XmlAttribute]
        public String Text
        {
            get { return text; }
            set { text = value; }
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
