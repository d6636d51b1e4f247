using System;

namespace AlneTia.Common.NullableTypes
{
    /// <summary>
    /// Conversions between the nullable types and the plain values a DataTable holds.
    /// </summary>
    public static class Utils
    {
        /// <summary>
        /// The held value, or DBNull.Value when there is none (a DataRow takes no null).
        /// </summary>
        public static object GetDataValueFromNullable(INullableValue value)
        {
            if (value == null || !value.HasValue)
            {
                return DBNull.Value;
            }
            return value.Value;
        }

        /// <summary>
        /// The plain value type a nullable type holds, e.g. int for NullableInt32. Other types are
        /// returned unchanged.
        /// </summary>
        public static Type ConvertNullableTypeToValueType(Type nullableType)
        {
            if (nullableType.GetInterface(typeof(INullableValue).FullName) == null)
            {
                return nullableType;
            }
            return nullableType.GetProperty("Value").PropertyType;
        }
    }
}
