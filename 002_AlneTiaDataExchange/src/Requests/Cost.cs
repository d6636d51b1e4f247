/*
 * Represents a money amount and its currency code. It is serialized as an element whose text is
 * the amount and whose attributes are Currency and, optionally, TaxIncluded. TaxIncluded and Value
 * each have a companion ...Specified flag, which their setters raise; this follows the naming
 * pattern XmlSerializer uses to decide whether to write a member. The hand-written WriteXml checks
 * the same flags. TaxIncludedNullable, ValueString and EuroValueString translate between these
 * value-and-flag pairs and null-based representations.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.ComponentModel;
using AlneTia.Data.Processing.Interfaces;

namespace AlneTia.Data.Exchange.Requests
{

	[Serializable]
	[XmlTypeAttribute]
	[TypeConverter(typeof(CostConverter))]
	public class Cost
	{

		#region Fields
		private string currency;
		private bool taxIncluded;
		private bool taxIncludedSpecified;
		private decimal value;
		private bool valueSpecified;
		#endregion

		#region Constructors
		/// <summary>
		/// Sets the currency to EUR by default. Value stays unspecified until it is assigned.
		/// </summary>
		public Cost()
		{
			Currency = "EUR";
		}

		public Cost(decimal value, string currency)
		{
			// Assigning through the property, rather than the field, also marks the value as
			// specified.
			Value = value;
			Currency = currency;
		}
		#endregion

		#region Properties
		[XmlAttributeAttribute()]
		[Import("Currency")]
		public string Currency 
		{
			get { return this.currency; }
			set { this.currency = value; }
		}

		[XmlAttributeAttribute()]
        public bool TaxIncluded
		{
			get { return this.taxIncluded; }
			// Any assignment, including false, marks TaxIncluded as specified.
			set
			{
				this.taxIncluded = value;
				this.taxIncludedSpecified = true;
			}
		}
		[XmlIgnore()]
		public bool TaxIncludedSpecified
		{
			get { return this.taxIncludedSpecified; }
			set { this.taxIncludedSpecified = value; }
		}
		[XmlIgnore()]
		public bool? TaxIncludedNullable
		{
			get
			{
				if (this.TaxIncludedSpecified)
				{
					return this.TaxIncluded;
				}
				else
				{
					return null;
				}
			}
			set
			{
				if (value != null)
				{
					this.TaxIncluded = value.Value;
				}
				else
				{
					// Assigning null only clears the flag. The stored bool keeps its last value
					// but is no longer reported.
					this.TaxIncludedSpecified = false;
				}
			}
		}
		[XmlIgnore()]
        public bool TaxExcluded
		{
			// This is the plain negation of TaxIncluded. It therefore reads true when tax
			// inclusion was never specified, because the stored bool defaults to false.
			get { return !this.TaxIncluded; }
		}
		[XmlText()]
        public decimal Value
		{
			get { return this.value; }
			set
			{
				this.value = value;
				this.valueSpecified = true;
			}
		}
		[XmlIgnore()]
        public bool ValueSpecified
		{
			get { return this.valueSpecified; }
			set { this.valueSpecified = value; }
		}
		[XmlIgnore()]
        public string ValueString
		{
			get
			{
				if (this.ValueSpecified)
				{
					return this.Value.ToString();
				}
				else
				{
					return null;
				}
			}
			set
			{
				// This only fills in a value that is not yet specified; once ValueSpecified is
				// true, later strings are ignored. Parsing uses the current culture, so under a
				// German culture "1,5" becomes 1.5.
				if (value != null && value != string.Empty && this.ValueSpecified == false)
					this.Value = Convert.ToDecimal(value);
			}
		}
		[XmlIgnore()]
        public string EuroValueString
		{
			get
			{
				// Returns null for amounts in any other currency, even when a value is set.
				if (this.ValueSpecified && this.Currency == "EUR")
				{
					return this.Value.ToString();
				}
				else
				{
					return null;
				}
			}
			set
			{
				if (value != null && value != string.Empty)
				{
					// Unlike ValueString, this overwrites any existing value and parses with the
					// invariant culture, so "12.50" becomes 12.50. It then forces the currency to
					// EUR.
					this.Value = Convert.ToDecimal(value, System.Globalization.CultureInfo.InvariantCulture);
					this.Currency = "EUR";
				}
			}
		}
		#endregion

		#region ToString Methods
		public override string ToString()
		{
			// Reads the fields directly and ignores the Specified flags. For example, a Cost from
			// the default constructor prints as "0 EUR".
			return this.value + " " + this.currency;
		}
		#endregion
		
		#region WriteXml Methods
        /// <summary>
        /// Writes into an element the caller has already opened. Attributes must come before the
        /// text, because XmlWriter rejects attributes once content has been written. Currency is
        /// always written, while TaxIncluded and the amount are written only when specified.
        /// </summary>
        public void WriteXml(XmlWriter writer)
        {
            writer.WriteAttributeString("Currency", this.currency);
            if (this.taxIncludedSpecified)
            {
                writer.WriteAttributeString("TaxIncluded", XmlConvert.ToString(this.taxIncluded));
            }
            if (this.valueSpecified)
            {
                writer.WriteValue(this.@value);
            }
        } 
		#endregion
	}
}
