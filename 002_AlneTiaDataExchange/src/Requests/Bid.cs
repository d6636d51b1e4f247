/*
 * Holds a single bid on a vehicle and writes it by hand through WriteXml. A bid is in one of two
 * forms: a cancellation, which writes only the AlneTiaID of the bid it cancels, or a new bid,
 * which writes a date, a vehicle id and a Cost. OwnerRequest links the bid back to the request
 * that holds it.
 */
namespace AlneTia.Data.Exchange.Requests
{
    using System;
    using System.Xml;
    using System.Xml.Serialization;

    public class Bid
    {
        #region Fields

        private SendBidsRequest ownerRequest;
        private bool? isCancelled;
        private int? alneTiaID;
        private DateTime? entryDate;
        private string alneTiaVehicleID;
        private Cost value;

        #endregion 

        #region Constructors

        public Bid()
        {
            // Sets not cancelled here because WriteXml reads isCancelled.Value, which throws if
            // there is no value.
            this.isCancelled = false;
        }

        /// <summary>
        /// Used for cancellations: pass true together with the id of the bid to cancel. If null is
        /// passed for isCancelled, a later WriteXml call throws.
        /// </summary>
        public Bid(bool? isCancelled, int? alneTiaID)
        {
            this.isCancelled = isCancelled;
            this.alneTiaID = alneTiaID;
        }

        /// <summary>
        /// Chains to the four-argument constructor with a null remark.
        /// </summary>
        public Bid(
            DateTime? entryDate, 
            string alneTiaVehicleID, 
            Cost value) : this(entryDate, alneTiaVehicleID, value, null) { }

        /// <summary>
        /// Defaults to not cancelled, so WriteXml writes the bid on the vehicle.
        /// </summary>
        public Bid(
            DateTime? entryDate, 
            string alneTiaVehicleId, 
            Cost value,
            string remark)
        {
            this.isCancelled = false;
            this.entryDate = entryDate;
            this.alneTiaVehicleID = alneTiaVehicleId;
            this.value = value;
            this.Remark = remark;
        }

        #endregion

        #region Properties

        public SendBidsRequest OwnerRequest
        {
            get { return this.ownerRequest; }
            set { this.ownerRequest = value; }
        }

        [XmlElement]
        public bool? IsCancelled
        {
            get { return this.isCancelled; }
            set { this.isCancelled = value; }
        }

        [XmlElement]
        public int? AlneTiaID
        {
            get { return this.alneTiaID; }
            set { this.alneTiaID = value; }
        }

        [XmlElement]
        public DateTime? EntryDate
        {
            get { return this.entryDate; }
            set { this.entryDate = value; }
        }

        [XmlElement]
        public string AlneTiaVehicleID
        {
            get { return this.alneTiaVehicleID; }
            set { this.alneTiaVehicleID = value; }
        }

        [XmlElement]
        public Cost Value
        {
            get { return this.value; }
            set { this.value = value; }
        }

		[XmlElement]
		public string Remark
        { get; set; }

        #endregion

        #region Instance Methods

        /// <summary>
        /// A cancelled bid writes only AlneTiaID. Otherwise it writes the optional date, the
        /// vehicle id and the Value, and a null Value throws.
        /// </summary>
        public void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("Bid");
            // IsCancelled must have a value at this point. XmlConvert writes it in lower case, as
            // "true" or "false".
            writer.WriteElementString("IsCancelled", XmlConvert.ToString(this.isCancelled.Value));
            if (this.isCancelled.Value)
            {
                // If alneTiaID is null, Nullable.ToString returns an empty string, so the element
                // is written empty.
                writer.WriteElementString("AlneTiaID", this.alneTiaID.ToString());
            }
            else
            {
                // When there is no date, the EntryDate element is left out entirely rather than
                // written empty.
                if (entryDate.HasValue)
                    writer.WriteElementString("EntryDate", XmlConvert.ToString(entryDate.Value));

                // Remark is not written here. It reaches XML only when XmlSerializer serializes
                // the property.
                writer.WriteElementString("AlneTiaVehicleID", this.alneTiaVehicleID);
                // Cost writes only its inner content, so the Value element that wraps it is opened
                // and closed here.
                writer.WriteStartElement("Value");
                this.value.WriteXml(writer);
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }

        #endregion
    }
}
