using System;

namespace AlneTia.Common.NullableTypes
{
    /// <summary>
    /// A decimal that may hold no value. The default instance holds none.
    /// </summary>
    [Serializable]
    public struct NullableDecimal : INullableValue, IComparable
    {
        private decimal value;
        private bool hasValue;

        public NullableDecimal(decimal value)
        {
            this.value = value;
            this.hasValue = true;
        }

        /// <summary>
        /// null, DBNull and an empty string give an instance without value; any other value is
        /// converted with Convert.ToDecimal (strings in the current culture), which throws on bad input.
        /// </summary>
        public NullableDecimal(object value)
        {
            if (value is NullableDecimal)
            {
                this = (NullableDecimal) value;
            }
            else if (value is INullableValue && !((INullableValue) value).HasValue)
            {
                this = new NullableDecimal();
            }
            else if (value is INullableValue)
            {
                this = new NullableDecimal(Convert.ToDecimal(((INullableValue) value).Value));
            }
            else if (value == null || value == DBNull.Value || (value is string && ((string) value).Length == 0))
            {
                this = new NullableDecimal();
            }
            else
            {
                this = new NullableDecimal(Convert.ToDecimal(value));
            }
        }

        public bool HasValue
        {
            get { return this.hasValue; }
        }

        /// <summary>
        /// Throws InvalidOperationException when there is no value.
        /// </summary>
        public decimal Value
        {
            get
            {
                if (!this.hasValue)
                {
                    throw new InvalidOperationException("The NullableDecimal has no value.");
                }
                return this.value;
            }
        }

        object INullableValue.Value
        {
            get { return this.Value; }
        }

        public static explicit operator decimal(NullableDecimal x)
        {
            return x.Value;
        }

        /// <summary>
        /// Compares with another NullableDecimal or with anything it can be built from. An instance without
        /// value sorts before every value.
        /// </summary>
        public int CompareTo(object obj)
        {
            NullableDecimal other = new NullableDecimal(obj);
            if (!this.hasValue || !other.hasValue)
            {
                return this.hasValue.CompareTo(other.hasValue);
            }
            return this.value.CompareTo(other.value);
        }

        /// <summary>
        /// The value's text, or an empty string without value.
        /// </summary>
        public override string ToString()
        {
            return this.hasValue ? this.value.ToString() : String.Empty;
        }
    }
}
