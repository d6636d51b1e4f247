namespace AlneTia.Data.Exchange.Requests
{
	/// <summary>
	/// Zusammenfassung für MergedBidsDocumentRequest.
	/// </summary>
    /// <remarks>In fact difference to BidsDocumentInfo with maxBidCount = null</remarks>
	public class MergedBidsDocumentInfo : BidsDocumentInfo
	{
		/// <summary>
		/// Adds nothing to BidsDocumentInfo. The type alone marks a merged bids document.
		/// </summary>
		public MergedBidsDocumentInfo()
		{
		}
	}
}
