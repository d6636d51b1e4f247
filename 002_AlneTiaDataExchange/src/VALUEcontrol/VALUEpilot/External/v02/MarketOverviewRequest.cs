/*
 * Asks for a market overview of one vehicle, with optional search options.
 */
using System.Xml.Serialization;
using AlneTia.Data.Exchange.Requests;
using AlneTia.Data.Exchange.Responses;
using AlneTia.Data.Processing.Interfaces;

namespace AlneTia.Data.Exchange.VALUEcontrol.VALUEpilot.External.v02
{
    [XmlRoot(ElementName = nameof(MarketOverviewRequest))]
    public class MarketOverviewRequest : Request
    {
        #region Constructors

        public MarketOverviewRequest()
        {
            // Vehicle starts non-null so callers can fill its fields directly; Options stays null
            // unless set.
            Vehicle = new Vehicle();
        }

        #endregion
    
        #region Public Properties

        public Vehicle Vehicle
        {
            get;
            set;
        }

        public MarketOverviewOptions Options
        {
            get;
            set;
        }

        #endregion
    }
}
