using System;
using System.Xml;
using System.Xml.Serialization;
using System.ComponentModel;

namespace AlneTia.Data.Exchange.Requests
{
    /// <summary>
    /// Serialized as an element whose text is the number, with Unit as an attribute and Remarks as
    /// a child element. The number is kept as a string so any text the other side sends survives a
    /// round trip.
    /// </summary>
    [Serializable()]
    [XmlType]
    [TypeConverter(typeof(MeasureConverter))]
    public class Measure
    {
        private string value;
        private string unit;
        private string remarks;

        /// <summary>
        /// Initializes a new instance of the <see cref="Measure"/> class.
        /// </summary>
        public Measure()
        {}

        /// <summary>
        /// Initializes a new instance of the <see cref="Measure"/> class.
        /// </summary>
        /// <param name="defaultUnit">The default unit.</param>
        public Measure(string defaultUnit)
        {
            // A null or empty default leaves Unit null, so XmlSerializer leaves the attribute out
            // instead of writing an empty one.
            if (!string.IsNullOrEmpty(defaultUnit))
            {
                this.Unit = defaultUnit;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Measure"/> class.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="unit">The unit.</param>
        public Measure(decimal value, string unit)
        {
            // This goes through DecimalValue, so the number is stored in invariant XML form, e.g.
            // 1234.5m becomes "1234.5".
            this.DecimalValue = value;
            this.unit = unit;
        }

        /// <summary>
        /// Gets or sets the alternative value, read from and written to the "Value" attribute.
        /// </summary>
        /// <value>The alternative value.</value>
        [XmlAttribute(AttributeName = "Value")]
        public string AlternativeValue
        {
            get
            {
                return this.Value;
            }
            set
            {
                this.Value = value;
            }
        }

        /// <summary>
        /// Gets or sets the unit.
        /// </summary>
        /// <value>The unit.</value>
        [XmlAttribute]
        public string Unit
        {
            get { return this.unit; }
            set { this.unit = value; }
        }

        /// <summary>
        /// Gets or sets the remarks.
        /// </summary>
        /// <value>The remarks.</value>
        [XmlElement]
        public string Remarks
        {
            get { return this.remarks; }
            set { this.remarks = value; }
        }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>The value.</value>
        [XmlText]
        public string Value
        {
            get { return this.value; }
            set { this.value = value; }
        }

        /// <summary>
        /// Gets or sets the decimal value.
        /// </summary>
        /// <value>The decimal value.</value>
        [XmlIgnore()]
        public decimal DecimalValue
        {
            // An empty value reads as 0, so it cannot be told apart from a real zero. Use
            // NullableDecimalValue when that difference matters.
            get
            {
                if (string.IsNullOrEmpty(this.Value))
                {
                    return 0;
                }
                // A decimal comma becomes a point before parsing, so "12,5" reads as 12.5. A value
                // with a thousands separator, such as "1,234.5", then has two points and throws
                // FormatException.
                return XmlConvert.ToDecimal(this.Value.Replace(",", "."));
            }
            set
            {
                this.Value = XmlConvert.ToString(value);
            }
        }

        /// <summary>
        /// Gets the nullable decimal value.
        /// </summary>
        /// <value>The nullable decimal value.</value>
        [XmlIgnore()]
        public Decimal? NullableDecimalValue
        {
            // This never throws. Text that is empty, cannot be parsed, or is too large all read as
            // null.
            get
            {
                if (string.IsNullOrEmpty(this.Value))
                {
                    return null;
                }
                try
                {
                    return this.DecimalValue;
                }
                catch (FormatException)
                {// Could not convert, return null.
                    return null;
                }
                catch (OverflowException)
                {// Could not convert, return null.
                    return null;
                }
            }
            set
            {
                this.Value = (value.HasValue ? XmlConvert.ToString(value.Value) : null);
            }
        }

        /// <summary>
        /// With Value null the result starts with a space, and with Unit null it ends with one.
        /// </summary>
        public override string ToString()
        {
            return this.Value + " " + this.Unit;
        }
    }
}
