using System;
using System.Diagnostics;

namespace AlneTia.Data.Processing.Interfaces
{
    /// <summary>
    /// Value holder that runs Validating, ValueChanging and ValueChanged around every real change
    /// of its value.
    /// </summary>
    [DebuggerDisplay("{Value}")]
    public class Observable<T>
    {

        #region public constructors


        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="t">The initial value.</param>
        public Observable(T t)
        {
            // The construction value is kept apart so Reset can return to it later.
            _value = InitialValue = t;
        }


        /// <summary>
        /// Constructor
        /// </summary>
        public Observable() : this(default(T)) { }


        #endregion


        #region public properties


        /// <summary>
        /// Sets the value.
        /// </summary>
        /// <value>The value.</value>
        public T Value
        {
            get { return _value; }
            set
            {
                lock (_sync)
                {
                    // Equal values are ignored, so no event fires and no validation runs; null is
                    // compared by hand to avoid calling Equals on null.
                    if (Value == null ? value != null : !Value.Equals(value))
                    {
                        if (Validating != null)
                        {
                            var _args = new ValidateEventArgs<T>(value);
                            Validating(this, _args);
                            // A rejected value throws before ValueChanging, so the stored value
                            // and listeners stay untouched.
                            if (!_args.Valid) throw new ArgumentOutOfRangeException("value", _args.Reason);
                        }
                        // ValueChanging carries the old value and ValueChanged the new one;
                        // handlers run inside the lock.
                        if (ValueChanging != null) ValueChanging(this, new SimpleEventArgs<T>(Value));
                        _value = value;
                        if (ValueChanged != null) ValueChanged(this, new SimpleEventArgs<T>(Value));
                    }
                }

            }
        }


        #endregion


        #region public events


        public event SimpleEventHandler<T> ValueChanging, ValueChanged;
        public event ValidateEventHandler<T> Validating;


        #endregion


        #region public operators


        /// <summary>
        /// Convert implicitly to a given Observable value
        /// </summary>
        /// <param name="signaling">The convertable Observable.</param>
        /// <returns></returns>
        public static implicit operator T(Observable<T> signaling)
        {
            return signaling.Value;
        }


        #endregion


        #region public methods


        /// <summary>
        /// Reset the value back to the one given at construction.
        /// </summary>
        public void Reset()
        {
            // Writes the field directly, so no validation runs and no change events fire.
            _value = InitialValue;
        }


        /// <summary>
        /// Reset the value to the one given at construction, then set a new value.
        /// </summary>
        /// <param name="value">The new value.</param>
        public void Reset(T value)
        {
            // Resetting first makes the following set compare against the initial value, so events
            // fire whenever the new value differs from it.
            Reset();
            Value = value;
        }


        #endregion


        #region private fields


        private readonly T InitialValue;
        private T _value;


        private readonly object _sync = new object();


        #endregion

    }
}
