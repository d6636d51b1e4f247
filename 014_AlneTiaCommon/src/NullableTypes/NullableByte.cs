using System;

namespace AlneTia.Common.NullableTypes
{
    /// <summary>
    /// A byte that may hold no value. The default instance holds none.
    /// </summary>
    [Serializable]
    public struct NullableByte : INullableValue, IComparable
    {
        private byte value;
        private bool hasValue;

        public NullableByte(byte value)
        {
            this.value = value;
            this.hasValue = true;
        }

        /// <summary>
        /// null, DBNull and an empty string give an instance without value; any other value is
        /// converted with Convert.ToByte (strings in the current culture), which throws on bad input.
        /// </summary>
        public NullableByte(object value)
        {
            if (value is NullableByte)
            {
                this = (NullableByte) value;
            }
            else if (value is INullableValue && !((INullableValue) value).HasValue)
            {
                this = new NullableByte();
            }
            else if (value is INullableValue)
            {
                this = new NullableByte(Convert.ToByte(((INullableValue) value).Value));
            }
            else if (value == null || value == DBNull.Value || (value is string && ((string) value).Length == 0))
            {
                this = new NullableByte();
            }
            else
            {
                this = new NullableByte(Convert.ToByte(value));
            }
        }

        public bool HasValue
        {
            get { return this.hasValue; }
        }

        /// <summary>
        /// Throws InvalidOperationException when there is no value.
        /// </summary>
        public byte Value
        {
            get
            {
                if (!this.hasValue)
                {
                    throw new InvalidOperationException("The NullableByte has no value.");
                }
                return this.value;
            }
        }

        object INullableValue.Value
        {
            get { return this.Value; }
        }

        public static explicit operator byte(NullableByte x)
        {
            return x.Value;
        }

        /// <summary>
        /// Compares with another NullableByte or with anything it can be built from. An instance without
        /// value sorts before every value.
        /// </summary>
        public int CompareTo(object obj)
        {
            NullableByte other = new NullableByte(obj);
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
