/*
 * Holds the bids shown in a bid document plus a total count and a maximum value; these are set
 * independently, so nothing here keeps them matching the list.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace AlneTia.Data.Exchange.Documents
{
	public class BidsDocument : Document
	{
		private int totalBidCount;
		private Money maxBidValue;
		private List<Common.EffectiveBid> bids;

		public BidsDocument()
		{
			bids = new List<Common.EffectiveBid>();
		}

		[XmlElement]
		public int TotalBidCount
		{
			get { return totalBidCount; }
			set { totalBidCount = value; }
		}

		[XmlElement]
		public Money MaxBidValue
		{
			get { return maxBidValue; }
			set { maxBidValue = value; }
		}

		[XmlArray]
		[XmlArrayItem(ElementName = "Bid", Type = typeof(Common.EffectiveBid))]
		public List<Common.EffectiveBid> Bids
		{
			get { return bids; }
			set { bids = value; }
		}
	}
	
	/// <summary>
	/// Adds no members; it exists as a separate type so the response list can tell merged bids
	/// apart.
	/// </summary>
	public class MergedBidsDocument : BidsDocument
	{
	}
}
