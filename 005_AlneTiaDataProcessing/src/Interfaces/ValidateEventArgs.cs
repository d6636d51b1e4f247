using System.Diagnostics;

namespace AlneTia.Data.Processing.Interfaces
{
    /// <summary>
    /// Validation arguments: the value counts as valid unless a handler calls SetInvalid.
    /// </summary>
    [DebuggerDisplay("{Value}")]
    public class ValidateEventArgs<T> : SimpleEventArgs<T>
    {

        #region public constructors


        /// <summary>
        /// Initializes a new instance of the <see cref="ValidateEventArgs&lt;T&gt;"/> class.
        /// </summary>
        /// <param name="value">The value to validate.</param>
        public ValidateEventArgs(T value) : base(value)
        {
            // Valid by default, so a value with no handler objecting passes.
            Valid = true;
        }


        #endregion


        #region public properties


        /// <summary>
        /// Gets a value indicating whether the subscriber has declared the passed value valid.
        /// </summary>
        /// <value><c>true</c> if the value is valid, otherwise <c>false</c>.</value>
        public bool Valid { get; private set; }
        /// <summary>
        /// Used as the exception message when Observable rejects a value; null unless a Set method
        /// ran.
        /// </summary>
        public string Reason { get; private set; }


        #endregion


        #region public methods


        /// <summary>
        /// Marks the value as being invalid.
        /// </summary>
        /// <param name="reason">The reason for the invalidation.</param>
        public void SetInvalid(string reason)
        {
            // Handlers run in turn on the same arguments, so a later handler's SetValid can undo
            // an earlier rejection.
            Reason = reason;
            Valid = false;
        }


        /// <summary>
        /// Marks the value as being invalid.
        /// </summary>
        public void SetInvalid()
        {
            Reason = string.Empty;
            Valid = false;
        }


        /// <summary>
        /// Marks the value as being valid.
        /// </summary>
        public void SetValid()
        {
            Reason = string.Empty;
            Valid = true;
        }


        #endregion
        
    }
}
