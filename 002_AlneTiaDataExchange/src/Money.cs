/*
 * Money pairs a decimal amount with a currency code for XML output, with the amount as element
 * text and the currency as an attribute. MoneyConverter builds one from IContextMatches keys
 * chosen by the converted property's display name.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using AlneTia.Data.Processing.Interfaces;

namespace AlneTia.Data.Exchange
{
	[TypeConverter(typeof(MoneyConverter))]
   public class Money:ICloneable
	{
		/// <summary>
		/// Initialisiert eine neue Instanz der Money-Klasse.
		/// </summary>
		public Money()
		{
		}

		/// <summary>
		/// Initialisiert eine neue Instanz der Money-Klasse.
		/// </summary>
		public Money(decimal amount, string currency)
		{
			this.Amount = amount;
			this.Currency = currency;
		}

		#region Properties
		/// <summary>
		/// XML Implementierung.
		/// </summary>
		[XmlText]
      public decimal Amount
		{
			// Math.Round with two digits uses banker's rounding: a stored 2.345 reads 2.34 and
			// 2.355 reads 2.36. The field keeps full precision.
			get{return System.Math.Round(this.amount,2);}
			set{this.amount = value;}
		}

		[XmlAttribute]
      public string Currency
		{
			get { return this.currency; }
			set { this.currency = value; }
		}
		#endregion

		#region Public Methods
		public override string  ToString()
		{
			// '{0:n0}' drops the decimals and uses the current culture's group separator, so
			// 1234.56 EUR prints '1,235 EUR' under en-US. A null or empty Currency prints '-'
			// whatever the amount.
			if (string.IsNullOrEmpty(this.Currency))
				return "-";
			else
				return string.Format("{0:n0} {1}", Amount, Currency);
		}

      #region ICloneable Members

      public object Clone()
      {
         var retVal = new Money();

			// Copies the raw field rather than Amount, so the clone keeps unrounded precision.
			retVal.amount = this.amount;
         retVal.currency = this.currency;

         return retVal;
      }

      #endregion

      #endregion

		#region Private Members
		decimal	amount;
		string	currency;
		#endregion
	}

	#region Nested Types
	internal class MoneyConverter:TypeConverter
	{
		public override bool CanConvertFrom(ITypeDescriptorContext context, System.Type sourceType)
		{
			if (sourceType.FullName == "System.String")
				return true;

			return base.CanConvertFrom(context, sourceType);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
		{
			IContextMatches context2 = value as IContextMatches;

			if (context2 != null)
			{
				switch (context.PropertyDescriptor.DisplayName)
				{
					case "DealerNetPurchasePrice":
						// Both the price key and Currency must exist. The invariant culture
						// expects a dot as decimal separator, so '1234.50' gives 1234.50;
						// unparsable text throws FormatException.
						if (context2.Matches.ContainsKey("DealerNetPurchasePrice") && context2.Matches.ContainsKey("Currency"))
							return new Money(decimal.Parse(context2.Matches["DealerNetPurchasePrice"], System.Globalization.CultureInfo.InvariantCulture), context2.Matches["Currency"]);
						
						break;
					case "DealerGrossPurchasePrice":
						if (context2.Matches.ContainsKey("DealerGrossPurchasePrice") && context2.Matches.ContainsKey("Currency"))
							return new Money(decimal.Parse(context2.Matches["DealerGrossPurchasePrice"], System.Globalization.CultureInfo.InvariantCulture), context2.Matches["Currency"]);
						
						break;
				}
			}

			// Unknown display names, missing keys and values that are not IContextMatches all
			// return null, with no exception.
			return null;
		}
	}
	#endregion
}
