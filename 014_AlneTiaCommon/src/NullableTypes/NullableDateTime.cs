using System;

namespace AlneTia.Common.NullableTypes
{
    /// <summary>
    /// A DateTime that may hold no value. The default instance holds none.
    /// </summary>
    [Serializable]
    public struct NullableDateTime : INullableValue, IComparable
    {
        private DateTime value;
        private bool hasValue;

        public NullableDateTime(DateTime value)
        {
            this.value = value;
            this.hasValue = true;
        }

        /// <summary>
        /// null, DBNull and an empty string give an instance without value; any other value is
        /// converted with Convert.ToDateTime (strings in the current culture), which throws on bad input.
        /// </summary>
        public NullableDateTime(object value)
        {
            if (value is NullableDateTime)
            {
                this = (NullableDateTime) value;
            }
            else if (value is INullableValue && !((INullableValue) value).HasValue)
            {
                this = new NullableDateTime();
            }
            else if (value is INullableValue)
            {
                this = new NullableDateTime(Convert.ToDateTime(((INullableValue) value).Value));
            }
            else if (value == null || value == DBNull.Value || (value is string && ((string) value).Length == 0))
            {
                this = new NullableDateTime();
            }
            else
            {
                this = new NullableDateTime(Convert.ToDateTime(value));
            }
        }

        public bool HasValue
        {
            get { return this.hasValue; }
        }

        /// <summary>
        /// Throws InvalidOperationException when there is no value.
        /// </summary>
        public DateTime Value
        {
            get
            {
                if (!this.hasValue)
                {
                    throw new InvalidOperationException("The NullableDateTime has no value.");
                }
                return this.value;
            }
        }

        object INullableValue.Value
        {
            get { return this.Value; }
        }

        public static explicit operator DateTime(NullableDateTime x)
        {
            return x.Value;
        }

        /// <summary>
        /// Compares with another NullableDateTime or with anything it can be built from. An instance without
        /// value sorts before every value.
        /// </summary>
        public int CompareTo(object obj)
        {
            NullableDateTime other = new NullableDateTime(obj);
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
