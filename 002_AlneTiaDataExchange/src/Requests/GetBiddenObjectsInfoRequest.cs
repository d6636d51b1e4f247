/*
 * Requests information on objects that have been bid on, with version 1.0.0. The request can be
 * limited to active objects and to a From/To date range. WriteRequestXml always writes
 * ActiveObjects and adds From and To only when they hold a value.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml;

namespace AlneTia.Data.Exchange.Requests
{
	public class GetBiddenObjectsInfoRequest : Request
	{
		public const int VersionMajor = 1;
		public const int VersionMinor = 0;
		public const int VersionRevision = 0;
		
		private bool activeObjects;
		private DateTime? from;
		private DateTime? to;

		public GetBiddenObjectsInfoRequest()
			: base(VersionMajor, VersionMinor, VersionRevision)
		{
		}

		public bool ActiveObjects
		{
			get
			{
				return activeObjects;
			}

			set
			{
				activeObjects = value;
			}
		}

		[XmlElement]
		public DateTime? From
		{
			get
			{
				return from;
			}
			
			set
			{
				from = value;
			}
		}

		[XmlElement]
		public DateTime? To
		{
			get
			{
				return to;
			}
			
			set
			{
				to = value;
			}
		}
		
		/// <summary>
		/// Derived from To, so XmlSerializer writes To only when it has a value. The setter ignores
		/// any assignment.
		/// </summary>
		[XmlIgnore]
		public bool ToSpecified
		{
			get 
			{ 
				return to.HasValue;
			}
			set 
			{
			}
		}

		protected override void WriteRequestXml(XmlWriter writer)
		{
			writer.WriteElementString("ActiveObjects", XmlConvert.ToString(this.activeObjects));
			// Example: with From set and To null, the output holds ActiveObjects and From only.
			if (this.from.HasValue)
			{
				writer.WriteElementString("From", XmlConvert.ToString(this.from.Value));
			}
			if (this.to.HasValue)
			{
				writer.WriteElementString("To", XmlConvert.ToString(this.to.Value));
			}
		}
	}
}
