/*
 * Response carrying bid information for each package. It passes version 1.0.0 to the base Response
 * and adds one list, which is serialized as an array of PackageBidInfo elements.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using AlneTia.Data.Exchange.EasyOnline;

namespace  AlneTia.Data.Exchange.Responses
{
    /// <summary>
    /// The response from a <see cref="GetBidInfo"/>.
    /// </summary>
    public class GetBidInfoResponse : Response
    {
        #region Private fields
        private const int VERSION_MAJOR = 1;
        private const int VERSION_MINOR = 0;
        private const int VERSION_REVISION = 0;

        private List<PackageBidInfo> packageBidInfos;
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor.
        /// </summary>
        public GetBidInfoResponse()
            : base(VERSION_MAJOR, VERSION_MINOR, VERSION_REVISION)
        {
            // Starts with an empty list so callers can add items immediately, though the setter
            // can still replace it with null.
            packageBidInfos = new List<PackageBidInfo>();
        }
        #endregion

        #region Public properties
        /// <summary>
        /// Gets the collection of bid information for each package.
        /// </summary>
        [XmlArray]
        [XmlArrayItem("PackageBidInfo")]
        public List<PackageBidInfo> PackageBidInfos
        {
            get { return packageBidInfos; }
            set { packageBidInfos = value; }
        }
        #endregion
    }
}
