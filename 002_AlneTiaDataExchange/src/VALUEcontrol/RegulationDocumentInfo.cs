namespace AlneTia.Data.Exchange.VALUEcontrol
{
    using System.Xml.Serialization;
    using AlneTia.Data.Exchange.Requests;

    /// <summary>
    /// Fips request document info
    /// </summary>
    public class RegulationDocumentInfo : DocumentInfo
    {
        /// <summary>
        /// Include Vat
        /// </summary>
        public bool IncludeVat
        {
            get
            {
                // includeVat is initialised to true in its field declaration, so a new instance
                // includes VAT unless it is set to false.
                return this.includeVat;
            }

            set
            {
                this.includeVat = value;
            }
        }

        /// <summary>
        /// Include Vat
        /// </summary>
        private bool includeVat = true;

        /// <summary>
        /// Initializes a new instance of the <see cref="RegulationDocumentInfo" /> class.
        /// </summary>
        public RegulationDocumentInfo()
        {
        }
    }
}
