/*
 * Holds a price range as a minimum and a maximum Money value and formats it as text; the
 * parameterless constructor leaves both ends null.
 */
using AlneTia.Data.Exchange.VALUEcontrol;


namespace AlneTia.Data.Exchange.VALUEcontrol
{
    public class Corridor
    {
        private Money minimum;
        private Money maximum;

        public Corridor()
        {
        }

        public Corridor(Money minimum, Money maximum)
        {
            this.minimum = minimum;
            this.maximum = maximum;
 
        }

        public Money Minimum
        {
            get { return minimum; }
            set { minimum = value; }
        }

        public Money Maximum
        {
            get { return maximum; }
            set { maximum = value; }
        }

        public override string ToString()
        {
            // Both ends must be set for the range text; with either one null, for example on a
            // freshly built Corridor, the result is just "-".
            if (minimum != null &&  maximum != null)
            {
                return string.Format("{0} - {1}", minimum, maximum);

            }
            return "-";
        }
    }
}
