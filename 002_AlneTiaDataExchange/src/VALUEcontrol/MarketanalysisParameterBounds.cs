/*
 * Holds how far mileage, power and first-registration date may deviate below and above a reference
 * value, as separate negative and positive integers, plus three single bound values.
 */
namespace AlneTia.Data.Exchange.VALUEcontrol
{
    public class MarketanalysisParameterBounds
    {
        public MarketanalysisParameterBounds()
        { 
        }

        public MarketanalysisParameterBounds(int mileageNegativeBound, int mileagePositiveBound, int powerNegativeBound, int powerPositiveBound, int firstRegistrationDateNegativeBound, int firstRegistrationDatePositiveBound)
        {
            this.MileageNegativeBound = mileageNegativeBound;
            this.MileagePositiveBound = mileagePositiveBound;
            this.PowerNegativeBound = powerNegativeBound;
            this.PowerPositiveBound = powerPositiveBound;
            this.FirstRegistrationDateNegativeBound = firstRegistrationDateNegativeBound;
            this.FirstRegistrationDatePositiveBound = firstRegistrationDatePositiveBound;
        }

        /// <summary>
        /// Copies the six negative and positive bounds through the six-argument constructor.
        /// MileageBounds, PowerBounds and FirstRegistrationDateBounds are not passed, so they are 0
        /// in the copy. A null other throws NullReferenceException.
        /// </summary>
        public MarketanalysisParameterBounds(MarketanalysisParameterBounds other) : this(other.MileageNegativeBound, other.MileagePositiveBound, 
            other.PowerNegativeBound, other.PowerPositiveBound,
            other.FirstRegistrationDateNegativeBound, other.FirstRegistrationDatePositiveBound)
        {
        }


        public int MileageBounds { get; set; }

        public int PowerBounds { get; set; }
        
        public int FirstRegistrationDateBounds { get; set; }

        public int MileageNegativeBound { get; set; }

        public int MileagePositiveBound { get; set; }

        public int PowerNegativeBound { get; set; }

        public int PowerPositiveBound { get; set; }

        public int FirstRegistrationDateNegativeBound { get; set; }

        public int FirstRegistrationDatePositiveBound { get; set; }
    }
}
