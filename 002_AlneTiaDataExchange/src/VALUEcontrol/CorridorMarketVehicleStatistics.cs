/*
 * Holds mileage, power and first-registration values as text for corridor vehicle statistics.
 */
namespace AlneTia.Data.Exchange.VALUEcontrol
{
    public class CorridorMarketVehicleStatistics
    {
        public string Mileage { get; set; }

        public string Power { get; set; }

        public string FirstRegistrationDate { get; set; }
    }
}
