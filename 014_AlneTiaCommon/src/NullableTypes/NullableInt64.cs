using System;

namespace AlneTia.Common.NullableTypes
{
    /// <summary>
    /// A long that may hold no value. The default instance holds none.
    /// </summary>
    [Serializable]
    public struct NullableInt64 : INullableValue, IComparable
    {
        private long value;
        private bool hasValue;

        public NullableInt64(long value)
        {
            this.value = value;
            this.hasValue = true;
        }

        /// <summary>
        /// null, DBNull and an empty string give an instance without value; any other value is
        /// converted with Convert.ToInt64 (strings in the current culture), which throws on bad input.
        /// </summary>
        public NullableInt64(object value)
        {
            if (value is NullableInt64)
            {
                this = (NullableInt64) value;
            }
            else if (value is INullableValue && !((INullableValue) value).HasValue)
            {
                this = new NullableInt64();
            }
            else if (value is INullableValue)
            {
                this = new NullableInt64(Convert.ToInt64(((INullableValue) value).Value));
            }
            else if (value == null || value == DBNull.Value || (value is string && ((string) value).Length == 0))
            {
                this = new NullableInt64();
            }
            else
            {
                this = new NullableInt64(Convert.ToInt64(value));
            }
        }

        public bool HasValue
        {
            get { return this.hasValue; }
        }

        /// <summary>
        /// Throws InvalidOperationException when there is no value.
        /// </summary>
        public long Value
        {
            get
            {
                if (!this.hasValue)
                {
                    throw new InvalidOperationException("The NullableInt64 has no value.");
                }
                return this.value;
            }
        }

        object INullableValue.Value
        {
            get { return this.Value; }
        }

        public static explicit operator long(NullableInt64 x)
        {
            return x.Value;
        }

        /// <summary>
        /// Compares with another NullableInt64 or with anything it can be built from. An instance without
        /// value sorts before every value.
        /// </summary>
        public int CompareTo(object obj)
        {
            NullableInt64 other = new NullableInt64(obj);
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
