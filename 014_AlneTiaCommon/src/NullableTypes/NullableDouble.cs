using System;

namespace AlneTia.Common.NullableTypes
{
    /// <summary>
    /// A double that may hold no value. The default instance holds none.
    /// </summary>
    [Serializable]
    public struct NullableDouble : INullableValue, IComparable
    {
        private double value;
        private bool hasValue;

        public NullableDouble(double value)
        {
            this.value = value;
            this.hasValue = true;
        }

        /// <summary>
        /// null, DBNull and an empty string give an instance without value; any other value is
        /// converted with Convert.ToDouble (strings in the current culture), which throws on bad input.
        /// </summary>
        public NullableDouble(object value)
        {
            if (value is NullableDouble)
            {
                this = (NullableDouble) value;
            }
            else if (value is INullableValue && !((INullableValue) value).HasValue)
            {
                this = new NullableDouble();
            }
            else if (value is INullableValue)
            {
                this = new NullableDouble(Convert.ToDouble(((INullableValue) value).Value));
            }
            else if (value == null || value == DBNull.Value || (value is string && ((string) value).Length == 0))
            {
                this = new NullableDouble();
            }
            else
            {
                this = new NullableDouble(Convert.ToDouble(value));
            }
        }

        public bool HasValue
        {
            get { return this.hasValue; }
        }

        /// <summary>
        /// Throws InvalidOperationException when there is no value.
        /// </summary>
        public double Value
        {
            get
            {
                if (!this.hasValue)
                {
                    throw new InvalidOperationException("The NullableDouble has no value.");
                }
                return this.value;
            }
        }

        object INullableValue.Value
        {
            get { return this.Value; }
        }

        public static explicit operator double(NullableDouble x)
        {
            return x.Value;
        }

        /// <summary>
        /// Compares with another NullableDouble or with anything it can be built from. An instance without
        /// value sorts before every value.
        /// </summary>
        public int CompareTo(object obj)
        {
            NullableDouble other = new NullableDouble(obj);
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
