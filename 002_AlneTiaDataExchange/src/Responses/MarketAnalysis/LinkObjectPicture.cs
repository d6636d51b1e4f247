/*
 * Carries a listing picture as XML text plus two attributes, Embedded and Format. Embedded starts
 * false, while Format and Value start null. The class stores Value as given and does not decode
 * it.
 */
using System;
using System.Xml.Serialization;

namespace AlneTia.Data.Exchange.Responses.MarketAnalysis
{
    [Serializable]
    [XmlType(TypeName = "LinkObjectPicture")]
    public class LinkObjectPicture
    {
        #region Fields

        private Boolean embedded;
        private String format;
        private String value;

        #endregion Fields

        public LinkObjectPicture()
        {
            Embedded = false;
        }

        #region Properties

        [XmlAttribute]
        public Boolean Embedded
        {
            get { return embedded; }
            set { embedded = value; }
        }

        [XmlAttribute]
        public String Format
        {
            get { return format; }
            set { format = value; }
        }

        [XmlText]
        public String Value
        {
            get { return value; }
            // The this prefix targets the field; without it, the setter would assign the implicit
            // value parameter to itself.
            set { this.value = value; }
        }

        #endregion Properties
    }
}
