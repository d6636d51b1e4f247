/*
 * Adds an optional maximum bid count to the document request settings inherited from DocumentInfo.
 * MergedBidsDocumentInfo derives from this class.
 */
using System.Xml;
using System.Xml.Serialization;

namespace AlneTia.Data.Exchange.Requests {
	/// <summary>
	/// Summary description for BidsDocumentInfo.
	/// </summary>
	public class BidsDocumentInfo : DocumentInfo
	{
        /// <summary>
        /// Null means no maximum bid count has been given.
        /// </summary>
        private int? maxBidCount;

        #region Constructors		

		#endregion

		#region Properties
        [XmlElement]
        public int? MaxBidCount
        {
            get
            {
                return maxBidCount;
            }
            set
            {
                maxBidCount = value;
            }
        } 
		#endregion	
	}
}
