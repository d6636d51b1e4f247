/*
 * Counts and percentages of found vehicles whose price includes or excludes VAT; the values are
 * stored as given and not checked against each other.
 */
namespace AlneTia.Data.Exchange.VALUEcontrol.VALUEpilot.External.v02
{
    public class MarketVehicleVatSummary
    {
        public int IncludedCount
        {
            get;
            set;
        }

        public decimal IncludedPercent
        {
            get;
            set;
        }

        public int ExcludedCount
        {
            get;
            set;
        }

        public decimal ExcludedPercent
        {
            get;
            set;
        }
    }
}
