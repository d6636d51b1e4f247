namespace AlneTia.Data.Exchange.VALUEcontrol
{
    using System;

    /// <summary>
    /// Summary of vehicles with and without included VAT
    /// </summary>
    [Serializable]
    public class VehicleVatSummary
    {
        /// <summary>
        /// Number of vehicles with VAT included
        /// </summary>
        private int includedCount;

        /// <summary>
        /// Percent of vehicles with VAT included
        /// </summary>
        private decimal includedPercent;

        /// <summary>
        /// Number of vehicles with VAT excluded
        /// </summary>
        private int excludedCount;

        /// <summary>
        /// Percent of vehicles with VAT excluded
        /// </summary>
        private decimal excludedPercent;

        /// <summary>
        /// Initializes a new instance of the <see cref="VehicleVatSummary" /> class.
        /// </summary>
        public VehicleVatSummary()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="VehicleVatSummary" /> class.
        /// </summary>
        /// <param name="includedCount">Number of vehicles with VAT included</param>
        /// <param name="includedPercent">Percent of vehicles with VAT included</param>
        /// <param name="excludedCount">Number of vehicles with VAT excluded</param>
        /// <param name="excludedPercent">Percent of vehicles with VAT excluded</param>
        public VehicleVatSummary(int includedCount, decimal includedPercent, int excludedCount, decimal excludedPercent)
        {
            // The counts and percentages are independent fields. Nothing ensures, for example,
            // that 3 included and 1 excluded are stored with percentages of 75 and 25, or that the
            // two percentages add up to 100.
            this.includedCount = includedCount;
            this.includedPercent = includedPercent;
            this.excludedCount = excludedCount;
            this.excludedPercent = excludedPercent;
        }

        /// <summary>
        /// Gets or sets number of vehicles with VAT included
        /// </summary>
        public int IncludedCount
        {
            // With the parameterless constructor every field is zero, so an empty summary cannot
            // be told apart from one with no vehicles counted.
            get
            {
                return this.includedCount;
            }

            set
            {
                this.includedCount = value;
            }
        }

        /// <summary>
        /// Gets or sets percent of vehicles with VAT included
        /// </summary>
        public decimal IncludedPercent
        {
            get
            {
                return this.includedPercent;
            }

            set
            {
                this.includedPercent = value;
            }
        }

        /// <summary>
        /// Gets or sets number of vehicles with VAT excluded
        /// </summary>
        public int ExcludedCount
        {
            get
            {
                return this.excludedCount;
            }

            set
            {
                this.excludedCount = value;
            }
        }

        /// <summary>
        /// Gets or sets percent of vehicles with VAT excluded
        /// </summary>
        public decimal ExcludedPercent
        {
            get
            {
                return this.excludedPercent;
            }

            set
            {
                this.excludedPercent = value;
            }
        }
    }
}
