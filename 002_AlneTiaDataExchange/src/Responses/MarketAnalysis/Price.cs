/*
 * Holds a price as decimal XML text with a lower-camel-case currencyCode attribute. Because Value
 * is decimal, XmlSerializer parses the text with invariant rules: 1234.50 reads correctly, while
 * 1.234,50 fails. CurrencyCode stays null when the attribute is absent.
 */
using System;
using System.Xml.Serialization;

namespace AlneTia.Data.Exchange.Responses.MarketAnalysis
{
    [Serializable]
    [XmlType(TypeName = "Price")]
    public class Price
    {
        #region Fields

        private String currencyCode;
        private Decimal value;

        #endregion Fields

        public Price()
        {
        }

        #region Properties

        [XmlAttribute(AttributeName = "currencyCode")]
        public String CurrencyCode
        {
            get { return currencyCode; }
            set { currencyCode = value; }
        }

        [XmlText]
        public Decimal Value
        {
            get { return value; }
            set { this.value = value; }
        }

        #endregion Properties
    }
}
