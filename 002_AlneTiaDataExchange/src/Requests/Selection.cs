/*
 * Holds the filter criteria for a vehicle package list request. Value-type criteria use the
 * XmlSerializer Specified pattern, where each setter also sets a companion flag. This lets an
 * unset date, count or flag be left out of the XML instead of being sent as its default value.
 */
namespace AlneTia.Data.Exchange.Requests
{
    using System;
    using System.Xml.Serialization;

    public class Selection
    {
        #region Fields

        private DateTime startDate;
        /// <summary>
        /// A new Selection has StartDate equal to DateTime.MinValue. It is written only after
        /// StartDate is assigned or StartDateSpecified is set to true.
        /// </summary>
        private bool startDateSpecified;
        private DateTime endDate;
        private bool endDateSpecified;
        private string userID;
        private bool completeGroup;
        private bool completeGroupSpecified;
        private Generator generator;
        private int maxVehicleCount;
        private bool maxVehicleCountSpecified;

        #endregion

        #region Constructors

        public Selection()
        {
            // Generator has no Specified flag, so it is created here and always written as an
            // element.
            this.generator = new Generator();
        }

        #endregion

        #region Properties

        [XmlElement]
        public DateTime StartDate
        {
            get { return startDate; }
            set
            {
                startDate = value;
                startDateSpecified = true;
            }
        }
        [XmlIgnore]
        public bool StartDateSpecified
        {
            get { return startDateSpecified; }
            // Setting this to false after a value was assigned removes the element again without
            // clearing the stored value.
            set { startDateSpecified = value; }
        }

        [XmlElement]
        public DateTime EndDate
        {
            get { return endDate; }
            set
            {
                endDate = value;
                endDateSpecified = true;
            }
        }

        [XmlIgnore]
        public bool EndDateSpecified
        {
            get { return endDateSpecified; }
            set { endDateSpecified = value; }
        }

        /// <summary>
        /// A reference type with no flag: XmlSerializer leaves a null UserID out of the XML.
        /// </summary>
        [XmlElement]
        public string UserID
        {
            get { return userID; }
            set { userID = value; }
        }

        [XmlElement]
        public bool CompleteGroup
        {
            get { return completeGroup; }
            set
            {
                completeGroup = value;
                // Assigning false still counts as specified, so an explicit false is sent.
                completeGroupSpecified = true;
            }
        }

        [XmlIgnore]
        public bool CompleteGroupSpecified
        {
            get { return completeGroupSpecified; }
            set { completeGroupSpecified = value; }
        }

        [XmlElement]
        public Generator Generator
        {
            get { return generator; }
            set { generator = value; }
        }

        [XmlElement]
        public int MaxVehicleCount
        {
            get { return maxVehicleCount; }
            set
            {
                maxVehicleCount = value;
                // A count of 0 is sent only if it is assigned explicitly. An unassigned count is
                // left out.
                maxVehicleCountSpecified = true;
            }
        }

        [XmlIgnore]
        public bool MaxVehicleCountSpecified
        {
            get { return maxVehicleCountSpecified; }
            set { maxVehicleCountSpecified = value; }
        }

        #endregion
    }
}
