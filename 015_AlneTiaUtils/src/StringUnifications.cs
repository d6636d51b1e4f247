/*
 * Bit flags that combine with bitwise OR, each named member taking one distinct bit.
 */
using System;

namespace AlneTia.Utils
{
    /// <summary>
    /// The unifications StringUnificator.Unificate applies.
    /// </summary>
    [Flags]
    public enum StringUnifications
    {
        SPECIAL_SIGN = 1,
        CASE = 2,
        SPACE = 4,
        ALPHANUMERIC_ONLY = 8,
        /// <summary>
        /// The OR of all four bits: 1 + 2 + 4 + 8 gives 15.
        /// </summary>
        ALL = SPECIAL_SIGN | CASE | SPACE | ALPHANUMERIC_ONLY
    }
}
