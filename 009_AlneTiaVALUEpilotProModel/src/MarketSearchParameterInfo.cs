/*
 * Describes the tolerances and filters of a market search. First registration, power and mileage
 * each have a negative and a positive tolerance with a unit string, and there is a radius with its
 * unit plus variant, equipment and criteria text. Every number is nullable, with null meaning
 * unset; no sign, range or unit is checked.
 */
namespace AlneTia.VALUEpilot.Pro.Model
{
    public class MarketSearchParameterInfo
    {
        public decimal? FirstRegistrationDateNegativeTolerance { get; set; }
        public decimal? FirstRegistrationDatePositiveTolerance { get; set; }
        public string FirstRegistrationDateToleranceUnit { get; set; }

        public decimal? PowerNegativeTolerance { get; set; }
        public decimal? PowerPositiveTolerance { get; set; }
        public string PowerToleranceUnit { get; set; }

        public decimal? MileageNegativeTolerance { get; set; }
        public decimal? MileagePositiveTolerance { get; set; }
        public string MileageToleranceUnit { get; set; }

        public decimal? SearchRadius { get; set; }
        public string SearchRadiusUnit { get; set; }
        public string Variant { get; set; }
        public string Equipment { get; set; }
        public string SearchCriteria { get; set; }        
    }
}
