using System;

namespace AlneTia.Common.NullableTypes
{
    /// <summary>
    /// A int that may hold no value. The default instance holds none.
    /// </summary>
    [Serializable]
    public struct NullableInt32 : INullableValue, IComparable
    {
        private int value;
        private bool hasValue;

        public NullableInt32(int value)
        {
            this.value = value;
            this.hasValue = true;
        }

        /// <summary>
        /// null, DBNull and an empty string give an instance without value; any other value is
        /// converted with Convert.ToInt32 (strings in the current culture), which throws on bad input.
        /// </summary>
        public NullableInt32(object value)
        {
            if (value is NullableInt32)
            {
                this = (NullableInt32) value;
            }
            else if (value is INullableValue && !((INullableValue) value).HasValue)
            {
                this = new NullableInt32();
            }
            else if (value is INullableValue)
            {
                this = new NullableInt32(Convert.ToInt32(((INullableValue) value).Value));
            }
            else if (value == null || value == DBNull.Value || (value is string && ((string) value).Length == 0))
            {
                this = new NullableInt32();
            }
            else
            {
                this = new NullableInt32(Convert.ToInt32(value));
            }
        }

        public bool HasValue
        {
            get { return this.hasValue; }
        }

        /// <summary>
        /// Throws InvalidOperationException when there is no value.
        /// </summary>
        public int Value
        {
            get
            {
                if (!this.hasValue)
                {
                    throw new InvalidOperationException("The NullableInt32 has no value.");
                }
                return this.value;
            }
        }

        object INullableValue.Value
        {
            get { return this.Value; }
        }

        public static explicit operator int(NullableInt32 x)
        {
            return x.Value;
        }

        /// <summary>
        /// Compares with another NullableInt32 or with anything it can be built from. An instance without
        /// value sorts before every value.
        /// </summary>
        public int CompareTo(object obj)
        {
            NullableInt32 other = new NullableInt32(obj);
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
