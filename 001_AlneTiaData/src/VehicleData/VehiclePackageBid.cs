/*
 * Holds one bid as serializable fields behind plain get/set properties that check nothing.
 */
using System;

namespace AlneTia.Data.VehicleData
{
	/// <summary>
	/// A bid on the vehicles of a package.
	/// </summary>
	[Serializable]
	public class VehiclePackageBid
	{
		private string bidderId;
		/// <summary>
		/// Starts as an empty Address, so BidderAdress is non-null unless a caller sets null.
		/// </summary>
		private Address bidderAdress = new Address();
		/// <summary>
		/// Both dates are non-nullable and read DateTime.MinValue until set.
		/// </summary>
		private DateTime dateOfBid;
		private DateTime bidPrintDate;
		private string currency;
		/// <summary>
		/// Defaults to 0, which looks the same as a bid of zero.
		/// </summary>
		private decimal bidValue;
		private string remarks;

		public string BidderId
		{
			get { return bidderId; }
			set { bidderId = value; }
		}

		public Address BidderAdress
		{
			get { return bidderAdress; }
			set { bidderAdress = value; }
		}

		public DateTime DateOfBid
		{
			get { return dateOfBid; }
			set { dateOfBid = value; }
		}

		/// <summary>
		/// The date the bid was printed.
		/// </summary>
		public DateTime BidPrintDate
		{
			get { return bidPrintDate; }
			set { bidPrintDate = value; }
		}

		public string Currency
		{
			get { return currency; }
			set { currency = value; }
		}

		public decimal BidValue
		{
			get { return bidValue; }
			set { bidValue = value; }
		}

		public string Remarks
		{
			get { return remarks; }
			set { remarks = value; }
		}
	}
}
