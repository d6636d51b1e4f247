/*
 * Holds the allowed deviation below and above a value as two measures, printed as minus then plus.
 */
using System;

namespace AlneTia.Data.Exchange.VALUEcontrol.VALUEpilot.External.v02
{
    public class Tolerance
    {
        #region Constructors

        public Tolerance()
        {
        }

        public Tolerance(Measure negative, Measure positive)
        {
            // A null lower bound is rejected with ArgumentNullException.
            if(negative == null) throw new ArgumentNullException("negative");
            if(negative == null) throw new ArgumentNullException("positive");
            Negative = negative;
            Positive = positive;
        }

        #endregion

        #region Public Properties

        public Measure Negative
        {
            get;
            set;
        }

        public Measure Positive
        {
            get;
            set;
        }

        #endregion

        public override string ToString()
        {
            // Null measures concatenate as empty text, so a default Tolerance prints as a dash, a
            // space and a plus sign.
            return "-" + Negative + " +" + Positive;
        }
    }
}
