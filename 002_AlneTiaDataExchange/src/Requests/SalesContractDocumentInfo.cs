/*
 * Carries the buyer id, the seller's name, address and contact fields, and an internal-request
 * flag for a sales contract document request.
 */
namespace AlneTia.Data.Exchange.Requests
{
    public class SalesContractDocumentInfo : DocumentInfo
    {
        #region Public Properties

        public string BuyerId { get; set; }
        /// <summary>
        /// A plain bool, so XmlSerializer always writes it, as false when not set.
        /// </summary>
        public bool IsInternalRequest { get; set; }
        public string SellerName1 { get; set; }
        public string SellerName2 { get; set; }
        public string SellerStreet { get; set; }
        public string SellerPostCode { get; set; }
        public string SellerCity { get; set; }
        public string SellerPhone { get; set; }
        public string SellerFax { get; set; }

        #endregion Public Properties
    }
}
