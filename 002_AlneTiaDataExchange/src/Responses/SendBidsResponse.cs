namespace AlneTia.Data.Exchange.Responses
{
	using System.Collections.Generic;
	using EasyOnline;

	#region SendBidsResponse
    /// <summary>
    /// The response for <see cref="SendBids"/>.
    /// </summary>
    public class SendBidsResponse : Response
    {
        #region Private fields
        /// <summary>
        /// Version 1.0.0, passed to the base Response.
        /// </summary>
        private const int VersionMajor = 1;
		private const int VersionMinor = 0;
		private const int VersionRevision = 0;

        private List<BidInfo> bidInfos;
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor.
        /// </summary>
        public SendBidsResponse()
            : base(VersionMajor, VersionMinor, VersionRevision)
        {
            // Starts empty; each entry is written as a BidInfo element inside a BidInfos wrapper.
            bidInfos = new List<BidInfo>();
        }
        #endregion

        #region Public properties
        /// <summary>
        /// A collection of <see cref="BidInfo"/>.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItem(ElementName = "BidInfo")]
		[System.Xml.Serialization.XmlArray]
        public List<BidInfo> BidInfos
        {
            get { return bidInfos; }
			set { bidInfos = value; }
        }
        #endregion
    }
	#endregion

	#region BidInfo
	/// <summary>
    /// Information about a submited bid.
    /// </summary>
    public class BidInfo
	{
		private Status status;
		private int? alneTiaID;
		private string alneTiaVehicleID;
		private System.DateTime? replicationDate;
        /// <summary>
        /// Constructor.
        /// </summary>
        public BidInfo()
		{
			// Status is created up front so callers can read it without a null check.
			status = new Status();
		}

		/// <summary>
		/// Gets or sets <see cref="Status"/>.
		/// </summary>
        [System.Xml.Serialization.XmlElement]
        public Status Status
		{
			get { return status; }
			set { status = value; }
		}

		/// <summary>
        /// The ID of the bid.
        /// </summary>
        [System.Xml.Serialization.XmlElement]
        public int? AlneTiaID
		{
			get { return alneTiaID; }
			set { alneTiaID = value; }
		}

        /// <summary>
        /// The ID of the vehicle.
        /// </summary>
        [System.Xml.Serialization.XmlElement]
        public string AlneTiaVehicleID
		{
			get { return alneTiaVehicleID; }
			set { alneTiaVehicleID = value; }
		}

        /// <summary>
        /// The date-time of the replication time.
        /// </summary>
        [System.Xml.Serialization.XmlElement]
        public System.DateTime? ReplicationDate
		{
			get { return replicationDate; }
			set { replicationDate = value; }
		}
	}
	#endregion
}
