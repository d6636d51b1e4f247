using System;
using System.Xml.Serialization;



namespace AlneTia.Data.Exchange.Responses
{
    #region FeedbackInfo
    /// <summary>
    /// Information about a feedback.
    /// </summary>
    [Serializable()]
    [XmlType()]
    public class FeedbackInfo
    {
        private string alneTiaVehicleID;
        private Status status;

        /// <summary>
        /// Constructor.
        /// </summary>
        public FeedbackInfo()
        {
            // Set through the property; Status is never null on a new instance.
            this.Status = new Status();
        }


        /// <summary>
        /// The ID of the vehicle.
        /// </summary>
        [System.Xml.Serialization.XmlElement()]
        public string AlneTiaVehicleID
        {
            get { return alneTiaVehicleID; }
            set { alneTiaVehicleID = value; }
        }

        /// <summary>
        /// Gets or sets <see cref="Status"/>.
        /// </summary>
        [System.Xml.Serialization.XmlElement()]
        public Status Status
        {
            get { return status; }
            set { status = value; }
        }
    }
    #endregion

    /// <summary>
    /// The response for <see cref="SendFeedback"/>.
    /// </summary>
    [Serializable()]
    [XmlRoot("ResponseFeedback")]
    public class FeedbackResponse : Response
    {
        #region Private fields
        /// <summary>
        /// Version 2.0.0, passed to the base Response.
        /// </summary>
        private const int VersionMajor = 2;
        private const int VersionMinor = 0;
        private const int VersionRevision = 0;

        private FeedbackInfoCollection feedbacks;
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor.
        /// </summary>
        public FeedbackResponse()
            : base(VersionMajor, VersionMinor, VersionRevision)
        {
            // Created in the constructor, so Feedbacks is never null on a new response.
            Feedbacks = new FeedbackInfoCollection();
        }
        #endregion

        #region Public properties
        /// <summary>
        /// The collection of <see cref="FeedbackInfo"/>.
        /// </summary>
        [XmlArray()]
        [XmlArrayItem(ElementName = "Feedback", Type = typeof(FeedbackInfo))]
        public FeedbackInfoCollection Feedbacks
        {
            get { return feedbacks; }
            set { feedbacks = value; }
        }
        #endregion
    }

}
