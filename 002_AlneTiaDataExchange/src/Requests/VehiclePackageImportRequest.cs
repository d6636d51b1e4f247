using System;
using System.Xml.Serialization;

namespace AlneTia.Data.Exchange.Requests
{
    /// <summary>
    /// Class for import request of vehicle packages, inherits from exchange base class
    /// Is serializable and uses xml serialization attributes
    /// </summary>
    [Serializable]
    [XmlRoot]
    [XmlType(TypeName = "RequestVehiclePackages")]
    public class VehiclePackageImportRequest : Request
    {
        /// <summary>
        /// These hide the base constants with new; the values passed to the base constructor below
        /// are typed literals and have to be kept in step with them by hand.
        /// </summary>
        public new const int VersionMajor = 3;
        public new const int VersionMinor = 0;
        public new const int VersionRevision = 0;

        private bool debug;
        private bool debugSpecified;
        private DateTime serverTime;

        /// <summary>
        /// The version passed here is 3.0.0, the same as the constants above.
        /// </summary>
        public VehiclePackageImportRequest():base( 3 , 0 , 0 )
        {
            this.VehiclePackages = new VehiclePackageCollection();
        }

        /// <summary>
        /// Vehicle package collection
        /// </summary>
        [XmlArray]
        [XmlArrayItem(ElementName = "VehiclePackage", Type = typeof(VehiclePackage))]
        public VehiclePackageCollection VehiclePackages { get; set; }

        /// <summary>
        /// Obsolete: Debug indicator
        /// </summary>
        [Obsolete("Currently unused")]
        [XmlElement]
        public bool Debug
        {
            get { return debug; }
            // Any assignment, including false, makes DebugSpecified true and so writes the
            // element.
            set { debug = value; debugSpecified = true; }
        }

        /// <summary>
        /// Indicates, if Debug is present in XML file.
        /// If true, Debug tag is present.
        /// </summary>
        [XmlIgnore]
        public bool DebugSpecified
        {
            get { return debugSpecified; }
            set { debugSpecified = value; }
        }

        /// <summary>
        /// Request's time
        /// </summary>
        [XmlElement]
        public DateTime ServerTime 
        {
            get { return serverTime; }
            // ServerTime is written only once it has been assigned, because a DateTime of MinValue
            // otherwise has no way to signal "absent".
            set { serverTime = value; ServerTimeSpecified = true; }
        }

        /// <summary>
        /// Indicates, if ServerTime is present in XML file
        /// </summary>
        [XmlIgnore]
        public bool ServerTimeSpecified { get; set; }
    }
}
