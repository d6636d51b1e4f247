/*
 * Is the version 3.0.0 request for a list of vehicle packages, filtered by one Selection element.
 */
namespace AlneTia.Data.Exchange.Requests
{
    using System.Xml.Serialization;
    
    using AlneTia.Data.Exchange.Requests;

    [XmlRoot]
    [System.Serializable]
    public class VehiclePackageListRequest : Request
    {
        #region Constants

        private const int VersionMajor = 3;
        private const int VersionMinor = 0;
        private const int VersionRevision = 0;

        #endregion

        #region Fields

        private Selection selection;
        #endregion
		
        #region Constructors

        public VehiclePackageListRequest()
            : base(VersionMajor, VersionMinor, VersionRevision)
        {
            // Assigned through the property. Creating the Selection here means callers can set
            // criteria on a new request directly.
            this.Selection = new Selection();
        }

        #endregion

        #region Properties

        [XmlElement]
        public Selection Selection
        {
            get { return selection; }
            set { selection = value; }
        }

        #endregion
    }
}
