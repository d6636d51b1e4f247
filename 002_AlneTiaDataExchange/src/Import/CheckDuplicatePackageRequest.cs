using System;
using System.Xml.Serialization;
using AlneTia.Data.Exchange.Requests;

namespace AlneTia.Data.Exchange.Import
{
    /// <summary>
    ///     Request send by a publisher for checking the duplicate of an import package in the platform.
    ///     This request is used to check whether an import package is already uploaded in the platform.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = nameof(CheckDuplicatePackageRequest))]
    public class CheckDuplicatePackageRequest : Request
    {
        #region Constant area of the class

        /// <summary>
        /// These hide the base constants so this request reports its own version 1.0.0 to the base
        /// constructor.
        /// </summary>
        public new const int VersionMajor = 1;
        public new const int VersionMinor = 0;
        public new const int VersionRevision = 0;

        #endregion

        #region Constructors

        public CheckDuplicatePackageRequest() : base(VersionMajor, VersionMinor, VersionRevision)
        {
        }

        #endregion

        #region Public Properties

        /// <summary>
        ///     Unique Local Package Id.<br />
        ///     The local package ID that the checked import package has.
        /// </summary>
        [XmlElement]
        public string LocalPackageID
        {
            get;
            // The package is matched by this ID.
            set;
        }

        #endregion
    }
}
