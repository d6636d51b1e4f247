using System;

namespace AlneTia.Common.NullableTypes
{
    /// <summary>
    /// A bool that may hold no value. The default instance holds none.
    /// </summary>
    [Serializable]
    public struct NullableBoolean : INullableValue, IComparable
    {
        private bool value;
        private bool hasValue;

        public NullableBoolean(bool value)
        {
            this.value = value;
            this.hasValue = true;
        }

        /// <summary>
        /// null, DBNull and an empty string give an instance without value; any other value is
        /// converted with Convert.ToBoolean (strings in the current culture), which throws on bad input.
        /// </summary>
        public NullableBoolean(object value)
        {
            if (value is NullableBoolean)
            {
                this = (NullableBoolean) value;
            }
            else if (value is INullableValue && !((INullableValue) value).HasValue)
            {
                this = new NullableBoolean();
            }
            else if (value is INullableValue)
            {
                this = new NullableBoolean(Convert.ToBoolean(((INullableValue) value).Value));
            }
            else if (value == null || value == DBNull.Value || (value is string && ((string) value).Length == 0))
            {
                this = new NullableBoolean();
            }
            else
            {
                this = new NullableBoolean(Convert.ToBoolean(value));
            }
        }

        public bool HasValue
        {
            get { return this.hasValue; }
        }

        /// <summary>
        /// Throws InvalidOperationException when there is no value.
        /// </summary>
        public bool Value
        {
            get
            {
                if (!this.hasValue)
                {
                    throw new InvalidOperationException("The NullableBoolean has no value.");
                }
                return this.value;
            }
        }

        object INullableValue.Value
        {
            get { return this.Value; }
        }

        public static explicit operator bool(NullableBoolean x)
        {
            return x.Value;
        }

        /// <summary>
        /// Compares with another NullableBoolean or with anything it can be built from. An instance without
        /// value sorts before every value.
        /// </summary>
        public int CompareTo(object obj)
        {
            NullableBoolean other = new NullableBoolean(obj);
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
