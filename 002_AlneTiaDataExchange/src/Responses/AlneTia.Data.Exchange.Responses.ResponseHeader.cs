/*
 * Carries the header of each reply: user and transaction identifiers, generator, status, creation
 * and send times, language, and processing time. It serves XmlSerializer through the attributed
 * properties and also writes itself by hand in WriteXml. The constructor fills Generator and
 * Status so that the manual path does not meet null.
 */
using System;
using AlneTia.Data.Exchange.Responses;
using System.Xml;
using System.Xml.Serialization;

namespace AlneTia.Data.Exchange.Responses
{
	[Serializable()]
	[XmlType]
	public class ResponseHeader
	{
		private string userID;
		private string transactionsID;
		private Generator generator;
		private Status status;
		private System.DateTime creationDate, sendDate;
		private string languageCode;
		private bool creationDateSpecified, sendDateSpecified;
		private System.TimeSpan processingTime;
		private bool processingTimeSpecified;

		public ResponseHeader()
		{
			this.Generator = new Generator();
			this.Status = new Status();
		}

		[XmlElement]
		public string UserID { get { return this.userID; } set { this.userID = value; } }

		[XmlElement]
		public string TransactionsID
		{
			get { return this.transactionsID; }
			set { this.transactionsID = value; }
		}

		[XmlElement]
		public Generator Generator { get { return this.generator; } set { this.generator = value; } }

		[XmlElement]
		public Status Status { get { return this.status; } set { this.status = value; } }

		[XmlElement]
		public System.DateTime CreationDate
		{
			get { return this.creationDate; }
			// Setting the date marks it as specified, so XmlSerializer writes CreationDate only
			// after a value has been assigned; SendDate works the same way.
			set { this.creationDate = value; CreationDateSpecified = true; }
		}

		[XmlIgnore()]
		public System.DateTime CreationDateUtc
		{
			get { return this.creationDate.ToUniversalTime(); }
			set
			{
				// The value is stored in local time and the getter converts it back to UTC, so a
				// UTC value makes the round trip. ToLocalTime treats a value whose Kind is
				// Unspecified as UTC.
				this.creationDate = value.ToLocalTime();
				CreationDateSpecified = true;
			}
		}

		[XmlElement]
		public System.DateTime SendDate
		{
			get { return this.sendDate; }
			set { this.sendDate = value; SendDateSpecified = true; }
		}

		[XmlIgnore()]
		public System.DateTime SendDateUtc
		{
			get { return this.sendDate.ToUniversalTime(); }
			set
			{
				this.sendDate = value.ToLocalTime();
				SendDateSpecified = true;
			}
		}

		[XmlElement]
		public string LanguageCode
		{
			get { return this.languageCode; }
			set { this.languageCode = value; }
		}

		[XmlIgnore()]
		public bool CreationDateSpecified
		{
			get { return this.creationDateSpecified; }
			set { this.creationDateSpecified = value; }
		}
		[XmlIgnore()]
		public bool SendDateSpecified
		{
			get { return this.sendDateSpecified; }
			set { this.sendDateSpecified = value; }
		}

		[XmlIgnore()]
		public System.TimeSpan ProcessingTime
		{
			get
			{
				return this.processingTime;
			}
			set
			{
				this.processingTime = value;
				this.processingTimeSpecified = true;
			}
		}

		[XmlElement(ElementName = "ProcessingTime")]
		public decimal ProcessingTimeTicks
		{
			// Exposes the span as decimal seconds under the element name ProcessingTime; for
			// example, 15,000,000 ticks divided by 10,000,000 gives 1.5.
			get { return ((decimal)this.ProcessingTime.Ticks) / 10000000.0M; }
			// The reverse conversion truncates to whole ticks: 1.23456789 seconds becomes
			// 12,345,678.9, and the cast gives 12,345,678 ticks. Going through ProcessingTime also
			// sets processingTimeSpecified.
			set { this.ProcessingTime = new System.TimeSpan((long)(value * (decimal)10000000)); }
		}

		[XmlIgnore]
		public bool ProcessingTimeSpecified
		{
			get { return processingTimeSpecified; }
			set { processingTimeSpecified = value; }
		}

		/// <summary>
		/// Writes a Header element with its children in a fixed order and ignores the Specified
		/// flags. Dates that were never set are written as DateTime.MinValue, and a processing time
		/// that was never set is written as 0.
		/// </summary>
		public void WriteXml(XmlWriter writer)
		{
			writer.WriteStartElement("Header");
			writer.WriteElementString("UserID", this.UserID);
			writer.WriteElementString("TransactionsID", this.TransactionsID);

			this.Generator.WriteXml(writer);
			this.Status.WriteXml(writer);
			writer.WriteElementString("CreationDate", XmlConvert.ToString(this.CreationDate));
			writer.WriteElementString("SendDate", XmlConvert.ToString(this.SendDate));
			writer.WriteElementString("LanguageCode", this.LanguageCode);

			writer.WriteElementString("ProcessingTime", XmlConvert.ToString(this.ProcessingTimeTicks));

			writer.WriteEndElement();
		}
	}
}
