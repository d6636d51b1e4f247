/*
 * Describes a deviation range as a negative and a positive Measure and formats it with "-" before
 * the first and " +" before the second.
 */
using System;
using AlneTia.Data.Exchange.Requests;

namespace AlneTia.Data.Exchange.VALUEcontrol
{
    public class Tolerance
    {
        public Tolerance()
        {
        }

        public Tolerance(Measure negative, Measure positive)
        {
            if (negative == null)
                throw new ArgumentNullException("negative");

            if (negative == null)
                throw new ArgumentNullException("positive");
            
            this.Negative = negative;
            this.Positive = positive;
        }

        public Measure Negative { get; set; }

        public Measure Positive { get; set; }

        /// <summary>
        /// String concatenation turns a null measure into empty text, so a Tolerance with both
        /// measures null gives "- +".
        /// </summary>
        public override string ToString()
        {
            return "-" + this.Negative + " +" + this.Positive;
        }
    }
}
