/*
 * Defines XML-serializable data holders for one ranked bid and the bidder who placed it. An
 * EffectiveBid owns a Bidder, which owns an address. Both constructors create these children, so a
 * new object can be filled in without null checks. XmlSerializer builds instances through the
 * parameterless constructors and then overwrites only the members present in the document, so a
 * child element missing from the input leaves the default instance in place.
 */
using System;
using System.Xml.Serialization;


namespace AlneTia.Data.Exchange.Common
{
	[System.Serializable()]
	[System.Xml.Serialization.XmlTypeAttribute()]
	public class Bidder
	{

		/// <summary>
		/// Written as an XML attribute. A null value leaves the attribute out of the output.
		/// </summary>
		private string userIDField;

		private Requests.Adress addressField;

		public Bidder()
		{
			// Created up front, so Address is non-null on a new Bidder. It also stays non-null
			// after deserializing a document that has no Address element.
			this.addressField = new Requests.Adress();
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string UserID
		{
			get
			{
				return this.userIDField;
			}
			set
			{
				this.userIDField = value;
			}
		}

		[System.Xml.Serialization.XmlElementAttribute()]
		public Requests.Adress Address
		{
			get
			{
				return this.addressField;
			}
			set
			{
				this.addressField = value;
			}
		}
	}

	[System.Serializable()]
	[System.Xml.Serialization.XmlTypeAttribute()]
	public class EffectiveBid
	{

		private int idField;

		private int rankField;

		/// <summary>
		/// A value type: if it is never set it stays DateTime.MinValue and is still written, and
		/// the same holds for BidBindingEndDate.
		/// </summary>
		private System.DateTime dateField;

		private Money bidValueField;

		/// <summary>
		/// The constructor does not create this one or GrossBidValue, unlike BidValue, so both keep
		/// the Money default until they are assigned.
		/// </summary>
		private Money netBidValueField;

		private Money grossBidValueField;

		/// <summary>
		/// Nullable, so a bid can carry no VAT rate at all, which is different from a rate of zero.
		/// </summary>
		private decimal? vatRateField;

		private Bidder bidderField;

		/// <summary>
		/// Serialized by member name (AlneTia, carTV, WOM), not by its numeric value.
		/// </summary>
		private Competitor competitorField;

		private System.DateTime bidBindingEndDateField;

		private string referenceObjectIDField;

		private bool isForeignBidderField;

		private bool isAutoBidField;

		private int distanceToObjectField;

		private string certifiedDismantlerField;

		/// <summary>
		/// Only BidValue and Bidder get default instances here. Every other member starts at its
		/// type default.
		/// </summary>
		public EffectiveBid()
		{
			this.bidValueField = new Money();
			this.bidderField = new Bidder();
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public int ID
		{
			get
			{
				return this.idField;
			}
			set
			{
				this.idField = value;
			}
		}

		[System.Xml.Serialization.XmlElementAttribute()]
		public int Rank
		{
			get
			{
				return this.rankField;
			}
			set
			{
				this.rankField = value;
			}
		}

		[System.Xml.Serialization.XmlElementAttribute()]
		public System.DateTime Date
		{
			get
			{
				return this.dateField;
			}
			set
			{
				this.dateField = value;
			}
		}

		[System.Xml.Serialization.XmlElementAttribute()]
		public Money BidValue
		{
			get
			{
				return this.bidValueField;
			}
			set
			{
				this.bidValueField = value;
			}
		}

		[System.Xml.Serialization.XmlElementAttribute()]
		public Money NetBidValue
		{
			get
			{
				return this.netBidValueField;
			}
			set
			{
				this.netBidValueField = value;
			}
		}

		[System.Xml.Serialization.XmlElementAttribute()]
		public Money GrossBidValue
		{
			get
			{
				return this.grossBidValueField;
			}
			set
			{
				this.grossBidValueField = value;
			}
		}

		[System.Xml.Serialization.XmlElementAttribute()]
		public decimal? VatRate
		{
			get
			{
				return this.vatRateField;
			}
			set
			{
				this.vatRateField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute()]
		public Bidder Bidder
		{
			get
			{
				return this.bidderField;
			}
			set
			{
				this.bidderField = value;
			}
		}

		[System.Xml.Serialization.XmlElementAttribute()]
		public Competitor Competitor
		{
			get
			{
				return this.competitorField;
			}
			set
			{
				this.competitorField = value;
			}
		}

		[System.Xml.Serialization.XmlElementAttribute()]
		public System.DateTime BidBindingEndDate
		{
			get
			{
				return this.bidBindingEndDateField;
			}
			set
			{
				this.bidBindingEndDateField = value;
			}
		}

		[System.Xml.Serialization.XmlElementAttribute()]
		public string ReferenceObjectID
		{
			get
			{
				return this.referenceObjectIDField;
			}
			set
			{
				this.referenceObjectIDField = value;
			}
		}

		[System.Xml.Serialization.XmlElementAttribute()]
		public bool IsForeignBidder
		{
			get
			{
				return this.isForeignBidderField;
			}
			set
			{
				this.isForeignBidderField = value;
			}
		}

		/// <summary>
		/// XmlIgnore keeps this property and the next two out of the XML in both directions. Their
		/// values live only in memory and come back as false, 0 and null after a round trip through
		/// XmlSerializer.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool IsAutoBid
		{
			get
			{
				return this.isAutoBidField;
			}
			set
			{
				this.isAutoBidField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public int DistanceToObject
		{
			get
			{
				return this.distanceToObjectField;
			}
			set
			{
				this.distanceToObjectField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string CertifiedDismantler
		{
			get
			{
				return this.certifiedDismantlerField;
			}
			set
			{
				this.certifiedDismantlerField = value;
			}
		}
	}
}
