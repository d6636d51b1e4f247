/*
 * Extra technical and price data returned about a valued vehicle: weight, length, emission,
 * pollutant category and base, options and environment tax prices.
 */
namespace AlneTia.Data.Exchange.VALUEcontrol.VALUEpilot.External.v02
{
    public class VehicleInformation
    {
        #region Public Properties

        public Measure MaximumWeight
        {
            get;
            set;
        }

        public Measure TotalLength
        {
            get;
            set;
        }

        /// <summary>
        /// Nullable, so a missing emission value is distinct from zero.
        /// </summary>
        public int? CombinedEmission
        {
            get;
            set;
        }

        public string PollutantCategory
        {
            get;
            set;
        }

        public Money BasePrice
        {
            get;
            set;
        }

        public Money OptionsPrice
        {
            get;
            set;
        }

        public Money EnvironmentTax
        {
            get;
            set;
        }
        #endregion
    }
}
