using System;
using System.Diagnostics;

namespace AlneTia.Data.Processing.Interfaces
{
    /// <summary>
    /// Event arguments whose value handlers may replace, letting the raiser read back an answer.
    /// </summary>
    [DebuggerDisplay("{Value}")]
    public class SimpleMutableEventArgs<T> : EventArgs
    {

        #region public constructors


        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="t">The value to be passed.</param>
        public SimpleMutableEventArgs(T t)
        {
            // The parameterless constructor leaves Value at default(T) until a handler sets it.
            Value = t;
        }


        /// <summary>
        /// Constructor
        /// </summary>
        public SimpleMutableEventArgs()
        {
        }


        #endregion


        #region public properties


        /// <summary>
        /// Gets / sets the stored value.
        /// </summary>
        /// <value>The value.</value>
        public T Value { get; set; }


        #endregion

    }
}
