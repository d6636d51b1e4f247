/*
 * Carries the inputs of a forecast request as a Request subclass: vehicle identification,
 * measures, prices and costs, and five equipment flags. The long constructor assigns each argument
 * to the matching property. The parameterless constructor leaves references null, ProductionYear
 * at DateTime.MinValue and every flag false. Nothing is validated or derived here.
 */
using System;
using AlneTia.Data.Exchange.Requests;

namespace AlneTia.Data.Exchange.VALUEcontrol
{
    public class JatoForecastRequest : Request
    {
        public JatoForecastRequest()
        {
        }

        /// <summary>
        /// The parameters are positional and several share a type, for example the four consecutive
        /// Money costs and the five Boolean flags. Swapping two of them compiles without any error.
        /// </summary>
        public JatoForecastRequest(String alneTiaCode, DateTime productionYear, String engineType, Measure mileage,
                                 Measure cylinderCapacity, Measure power, Money originalPrice, 
                                 Money replacementValue, Money costOfWage, Money costOfSpareParts,
                                 Money costOfPainting, Money costOfRepair, 
                                 Boolean hasAirConditioner, Boolean hasNavigationSystem,
                                 Boolean hasXenonLight, Boolean hasLeatherUpholstery, Boolean hasSlidingRoof)
        {
            AlneTiaCode = alneTiaCode;
            ProductionYear = productionYear;
            EngineType = engineType;
            Mileage = mileage;
            CylinderCapacity = cylinderCapacity;
            Power = power;
            OriginalPrice = originalPrice;
            ReplacementValue = replacementValue;
            CostOfWage = costOfWage;
            CostOfSpareParts = costOfSpareParts;
            CostOfPainting = costOfPainting;
            CostOfRepair = costOfRepair;
            HasAirConditioner = hasAirConditioner;
            HasNavigationSystem = hasNavigationSystem;
            HasXenonLight = hasXenonLight;
            HasLeatherUpholstery = hasLeatherUpholstery;
            HasSlidingRoof = hasSlidingRoof;
        }

        public String AlneTiaCode { get; set; }

        /// <summary>
        /// A full DateTime rather than a year number, so a year must be expressed as some date.
        /// This class does not normalize the month or day.
        /// </summary>
        public DateTime ProductionYear { get; set; }

        public String EngineType { get; set; }

        public Measure Mileage { get; set; }

        public Measure CylinderCapacity { get; set; }

        public Measure Power { get; set; }

        public Money OriginalPrice { get; set; }

        public Money ReplacementValue { get; set; }

        public Money CostOfWage { get; set; }

        public Money CostOfSpareParts { get; set; }

        public Money CostOfPainting { get; set; }

        public Money CostOfRepair { get; set; }

        public Boolean HasAirConditioner { get; set; }

        public Boolean HasNavigationSystem { get; set; }

        public Boolean HasXenonLight { get; set; }

        public Boolean HasLeatherUpholstery { get; set; }

        public Boolean HasSlidingRoof { get; set; }
    }
}
