/*
 * A document that additionally carries one maximum bid amount.
 */
namespace AlneTia.Data.Exchange.Documents
{
	public class OwnerBidDocument : Document
	{
		private Money maxBid;

		public Money MaxBid
		{
			get { return maxBid; }
			set { maxBid = value; }
		}
	}
}
