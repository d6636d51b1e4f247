/*
 * Extends the bids document request with a Distance element.
 */
namespace AlneTia.Data.Exchange.Requests
{
    using System.Xml.Serialization;

    public class RegionalBidsDocumentInfo : BidsDocumentInfo
    {
        #region Fields

        /// <summary>
        /// This is a non-nullable int, so XmlSerializer always writes it, as 0 if it was never set.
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
