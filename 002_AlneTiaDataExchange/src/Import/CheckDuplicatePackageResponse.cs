using System;
using System.Xml.Serialization;
using AlneTia.Data.Exchange.Responses;

namespace AlneTia.Data.Exchange.Import
{
    /// <summary>
    ///     Response received from the platform that notifies a publisher whether an import package
    ///     is a duplicate or not.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = nameof(CheckDuplicatePackageResponse))]
    public class CheckDuplicatePackageResponse : Response
    {
        #region Constant area of the class

        /// <summary>
        /// Private constants of this response's own version, passed to the base instead of the
        /// inherited ones.
        /// </summary>
        private new const int VersionMajor = 1;
        private new const int VersionMinor = 0;
        private new const int VersionRevision = 0;

        #endregion

        #region Public Constructors

        public CheckDuplicatePackageResponse() : base(VersionMajor, VersionMinor, VersionRevision)
        {
        }

        #endregion

        #region Public Properties

        /// <summary>
        ///     Unique Local Package Id.<br />
        ///     The local package ID of the checked import package.<br />
        /// </summary>
        [XmlElement]
        public string LocalPackageID
        {
            get;
            set;
        }

        /// <summary>
        ///     Whether the checked import package is a duplicate or not.
        /// </summary>
        [XmlElement]
        public bool PackageAlreadyExists
        {
            // True when a package with this local ID was already uploaded.
            get;
            set;
        }

        #endregion
    }
}
