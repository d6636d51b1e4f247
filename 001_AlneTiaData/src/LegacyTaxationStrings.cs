using System.Xml.Serialization;

namespace AlneTia.Data
{
    /// <summary>
	/// This class contains the string values identifying taxation kinds.
    /// </summary>
    public static class LegacyTaxationStrings
	{
        /// <summary>
        /// This value should never be set explicitly.
        /// </summary>
        public static string Unknown = "";
		
        /// <summary>
        /// Label identifying vat inclusive taxation.
        /// </summary>
		public static string VatInclusive = "VatInclusive";
		
        /// <summary>
        /// Label identifying vat exclusive taxation.
        /// </summary>
		public static string VatExclusive = "VatExclusive";
		
        /// <summary>
        /// Label identifying Margin taxation.
        /// </summary>
		public static string Margin = "Margin";
		
        /// <summary>
        /// Label identifying regular taxation.
        /// </summary>
		public static string Regular = "Regular";
		
        /// <summary>
        /// Label identifying paragraph25 taxation.
        /// </summary>
        public static string Paragraph25 = "Paragraph25";
		
        /// <summary>
        /// Label identifying vat-deductible taxation.
        /// </summary>
		public static string VatDeductible = "VatDeductible";
		
        /// <summary>
        /// Label identifying vat-not-deductible taxation.
        /// </summary>
        public static string VatNotDeductible = "VatNotDeductible";
	}
}
