/*
 * Extra vehicle data using the Measure and Money types from the Requests namespace;
 * CombinedEmission is a nullable int, so it may be absent.
 */
using AlneTia.Data.Exchange.Requests;

namespace AlneTia.Data.Exchange.VALUEcontrol
{
    public class VehicleInformation
    {
        public Measure MaximumWeight { get; set; }

        public Measure TotalLength { get; set; }

        public int? CombinedEmission { get; set; }

        public string PollutantCategory { get; set; }

        public Money BasePrice { get; set; }

        public Money OptionsPrice { get; set; }

        public Money EnvironmentTax { get; set; }
    }
}
