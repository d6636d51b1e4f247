using System;
using System.Diagnostics;

namespace AlneTia.Data.Processing.Interfaces
{
    /// <summary>
    /// Event arguments carrying one read-only value that handlers can read but not replace.
    /// </summary>
    [DebuggerDisplay("{Value}")]
    public class SimpleEventArgs<T> : EventArgs
    {

        #region public constructors


        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="t">The value to be passed.</param>
        public SimpleEventArgs(T t)
        {
            // The value is fixed here and the setter is private, so handlers cannot change it.
            Value = t;
        }


        #endregion


        #region public properties


        /// <summary>
        /// Gets the stored value.
        /// </summary>
        /// <value>The value.</value>
        public T Value { get; private set; }


        #endregion

    }
}
