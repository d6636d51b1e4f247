/*
 * Asks for a replacement car offer document built from the given auction data.
 */
namespace AlneTia.Data.Exchange.Requests
{
    using AlneTia.Data.Exchange.Documents.Rco;

    public class ReplacementCarOfferDocumentInfo : DocumentInfo
    {
        #region Public Properties

        public ReplacementCarOfferAuction Auction { get; set; }

        #endregion Public Properties
    }
}
