/*
 * Adds a Distance element to the single-bid document request.
 */
namespace AlneTia.Data.Exchange.Requests
{
    using System.Xml.Serialization;

    public class RegionalSingleBidDocumentInfo : SingleBidDocumentInfo
    {
        #region Fields

        /// <summary>
        /// This is a non-nullable int, so XmlSerializer always writes it, and an unset distance
        /// serializes as 0.
        /// </summary>
        private int distance;
        #endregion

        #region Properties

        [XmlElement]
        public int Distance
        {
            get { return distance; }
            set { distance = value; }
        }

        #endregion
    }
}
