/*
 * An amount with a currency code, written as element text plus a Currency attribute, and
 * convertible from the exchange-level Money type.
 */
using System;
using System.Xml.Serialization;

namespace AlneTia.Data.Exchange.VALUEcontrol.VALUEpilot.External.v02
{
    public class Money
    {
        #region Constructors

        public Money()
        {
        }

        public Money(decimal amount, string currency)
        {
            Amount = amount;
            Currency = currency;
        }

        public Money(Exchange.Money money)
            : this(money.Amount, money.Currency)
        {
        }

        #endregion
        #region Public Properties

        [XmlText]
        public decimal Amount
        {
            get;
            set;
        }

        [XmlAttribute]
        public string Currency
        {
            get;
            set;
        }

        #endregion

        public override string ToString()
        {
            // Without a currency it prints a dash; otherwise the amount is grouped with no
            // decimals in the current culture, so 12345.6 with EUR gives 12,346 EUR under en-US.
            return String.IsNullOrEmpty(Currency) ? "-" : $"{Amount:n0} {Currency}";
        }
    }
}
