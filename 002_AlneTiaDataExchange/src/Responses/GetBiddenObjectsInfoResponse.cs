/*
 * Response listing bid information for each object. It passes version 1.0.0 to the base Response
 * and exposes one list, written as an array of ObjectInfo elements.
 */
using System.Collections.Generic;
using System.Linq;
using AlneTia.Data.Exchange.EasyOnline;

namespace AlneTia.Data.Exchange.Responses
{
    /// <summary>
    /// The response from a <see cref="GetBiddenObjectsInfo"/>.
    /// </summary>
    public class GetBiddenObjectsInfoResponse : Response
    {
        #region Private fields
        private const int VersionMajor = 1;
        private const int VersionMinor = 0;
        private const int VersionRevision = 0;

        private List<ObjectInfo> objectInfos;
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor.
        /// </summary>
        public GetBiddenObjectsInfoResponse()
            : base(VersionMajor, VersionMinor, VersionRevision)
        {
            // Created empty here so an unfilled response serializes an empty array and Add works
            // without a null check. Assigning null through the setter undoes this.
            objectInfos = new List<ObjectInfo>();
        }
        #endregion

        #region Public properties
        /// <summary>
        /// The collection of <see cref="ObjectInfo"/> with information about bids.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItem("ObjectInfo", typeof(ObjectInfo))]
        [System.Xml.Serialization.XmlArray]
        public List<ObjectInfo> ObjectInfos
        {
            get { return objectInfos; }
            set { objectInfos = value; }
        }
        #endregion
    }
}
