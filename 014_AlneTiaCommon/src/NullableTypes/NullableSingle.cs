using System;

namespace AlneTia.Common.NullableTypes
{
    /// <summary>
    /// A float that may hold no value. The default instance holds none.
    /// </summary>
    [Serializable]
    public struct NullableSingle : INullableValue, IComparable
    {
        private float value;
        private bool hasValue;

        public NullableSingle(float value)
        {
            this.value = value;
            this.hasValue = true;
        }

        /// <summary>
        /// null, DBNull and an empty string give an instance without value; any other value is
        /// converted with Convert.ToSingle (strings in the current culture), which throws on bad input.
        /// </summary>
        public NullableSingle(object value)
        {
            if (value is NullableSingle)
            {
                this = (NullableSingle) value;
            }
            else if (value is INullableValue && !((INullableValue) value).HasValue)
            {
                this = new NullableSingle();
            }
            else if (value is INullableValue)
            {
                this = new NullableSingle(Convert.ToSingle(((INullableValue) value).Value));
            }
            else if (value == null || value == DBNull.Value || (value is string && ((string) value).Length == 0))
            {
                this = new NullableSingle();
            }
            else
            {
                this = new NullableSingle(Convert.ToSingle(value));
            }
        }

        public bool HasValue
        {
            get { return this.hasValue; }
        }

        /// <summary>
        /// Throws InvalidOperationException when there is no value.
        /// </summary>
        public float Value
        {
            get
            {
                if (!this.hasValue)
                {
                    throw new InvalidOperationException("The NullableSingle has no value.");
                }
                return this.value;
            }
        }

        object INullableValue.Value
        {
            get { return this.Value; }
        }

        public static explicit operator float(NullableSingle x)
        {
            return x.Value;
        }

        /// <summary>
        /// Compares with another NullableSingle or with anything it can be built from. An instance without
        /// value sorts before every value.
        /// </summary>
        public int CompareTo(object obj)
        {
            NullableSingle other = new NullableSingle(obj);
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
