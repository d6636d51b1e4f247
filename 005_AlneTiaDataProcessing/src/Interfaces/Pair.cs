using System.Diagnostics;
using System.Globalization;

namespace AlneTia.Data.Processing.Interfaces
{
    /// <summary>
    /// Two values of the same type, immutable once built.
    /// </summary>
    [DebuggerDisplay("({Left}, {Right})")]
    public class Pair<T>
    {

        #region public constructors


        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="left">The left value.</param>
        /// <param name="right">The right value.</param>
		public Pair(T left, T right)
		{
			Left = left;
			Right = right;
        }


        #endregion


        #region public properties


        /// <summary>
        /// The first value.
        /// </summary>
		public readonly T Left;


        /// <summary>
        /// The second value.
        /// </summary>
		public readonly T Right;


        #endregion


        #region public methods


        /// <summary>
        /// Converts the value of this instance to its equivalent string representation using the culture-independent format.
        /// </summary>
        /// <returns>A culture-independent string representation.</returns>
		public override string ToString()
		{
            // Formatted with the invariant culture so the text is the same under every locale, for
            // example "(1.5, 2)".
            return string.Format(CultureInfo.InvariantCulture, "({0}, {1})", Left, Right);
		}


        #endregion

	}
}
