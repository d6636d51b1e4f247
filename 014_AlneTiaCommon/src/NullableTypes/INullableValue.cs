namespace AlneTia.Common.NullableTypes
{
    /// <summary>
    /// A value type that may hold no value. Bound controls and data objects use it for optional
    /// fields; an instance without value counts like null.
    /// </summary>
    public interface INullableValue
    {
        bool HasValue { get; }

        /// <summary>
        /// The held value, boxed. Only to be read when HasValue is true.
        /// </summary>
        object Value { get; }
    }
}
