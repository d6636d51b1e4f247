using System;
using System.Xml.Serialization;
using AlneTia.Data.Exchange.Requests;

namespace AlneTia.Data.Exchange.Import
{
    /// <summary>
    ///     Request which is sent by external systems when a specific vehicle barter process must be extended to the following days.
    ///     Usually, the barter process lasts only 24h.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = nameof(ReImportRequest))]
    public class ReImportRequest : Request
    {
        #region Constant area of the class

        public new const int VersionMajor = 1;
        public new const int VersionMinor = 0;
        public new const int VersionRevision = 0;

        #endregion

        #region Public Constructors

        public ReImportRequest() : base(VersionMajor, VersionMinor, VersionRevision)
        {
        }

        #endregion

        #region Public Properties

        /// <summary>
        ///     AlneTia Vehicle package Id.<br />
        ///     The AlneTia vehicle id of the vehicle package you would like to extend the bid time. Must be the same the
        ///     Platform knows as the vehicle was imported the first time.
        /// </summary>
        [XmlElement]
        public string OriginalAlneTiaVehicleID
        {
            // Must equal the ID assigned at the first import, or the vehicle cannot be matched.
            get;
            set;
        }

        /// <summary>
        ///     The time until the offer for this vehicle is valid. This time replaces the original deadline.
        /// </summary>
        [XmlElement]
        public DateTime OfferValidUntil
        {
            // Replaces the original deadline rather than adding to it.
            get;
            set;
        }

        #endregion
    }
}
