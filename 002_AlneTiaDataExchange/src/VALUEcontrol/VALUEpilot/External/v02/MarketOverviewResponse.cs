/*
 * Returns market overview figures as a list of body statistics.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using AlneTia.Data.Exchange.Responses;

namespace AlneTia.Data.Exchange.VALUEcontrol.VALUEpilot.External.v02
{
    [XmlRoot(ElementName = nameof(MarketOverviewResponse))]
    public class MarketOverviewResponse : Response
    {
        #region Constructors

        public MarketOverviewResponse()
        {
            BodyStatistics = new List<BodyStatistic>();
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// A public field rather than a property; it starts as an empty list, so a fresh response
        /// holds a non-null list.
        /// </summary>
        public List<BodyStatistic> BodyStatistics;

        #endregion
    }
}
