/*
 * Ordered pair of comparable values acting as a closed range, with the constructor enforcing Left
 * <= Right. Containment and overlap tests treat both ends as inclusive. The + operator builds the
 * smallest range covering both operands.
 */
using System;
using System.Diagnostics;

namespace AlneTia.Data.Processing.Interfaces
{
    [DebuggerDisplay("({Left}, {Right})")]
    public class ComparablePair<T> : Pair<T> where T : IComparable<T>
    {

        #region constructor


        public ComparablePair(T left, T right)
            : base(left, right)
        {
            // Equal ends are allowed, so a pair such as (5, 5) holds a single value.
            if (right.CompareTo(left) < 0) throw new ArgumentOutOfRangeException("right", "The value of 'right' must not be less than 'left'.");
        }


        #endregion


        #region public methods


        public bool Contains(T trial)
        {
            // True when Left <= trial <= Right, so both ends count as inside.
            return Right.CompareTo(trial) >= 0 && Left.CompareTo(trial) <= 0;
        }


        public bool OverlapsWith(ComparablePair<T> other)
        {
            // Both ends are inclusive and the test is symmetric, so [2, 3] and [1, 5] overlap
            // either way round.
            return Left.CompareTo(other.Right) <= 0 && other.Left.CompareTo(Right) <= 0;
        }


        /// <summary>
        /// Holds when both of other's ends fall inside this range, so a range contains itself.
        /// </summary>
        public bool Contains(ComparablePair<T> other)
        {
            return Contains(other.Left) && Contains(other.Right);
        }


        #endregion


        #region public static operators


        /// <summary>
        /// Returns the hull of both ranges even when they are disjoint: [1, 2] + [5, 6] gives [1,
        /// 6].
        /// </summary>
        public static ComparablePair<T> operator +(ComparablePair<T> pair1, ComparablePair<T> pair2)
        {
            T left = pair1.Left.CompareTo(pair2.Left) <= 0 ? pair1.Left : pair2.Left;
            T right = pair1.Right.CompareTo(pair2.Right) >= 0 ? pair1.Right : pair2.Right;

            return new ComparablePair<T>(left, right);
        }


        #endregion
        
    }
}
