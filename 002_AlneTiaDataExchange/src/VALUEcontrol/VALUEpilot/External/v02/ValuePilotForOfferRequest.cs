using System.Xml.Serialization;

namespace AlneTia.Data.Exchange.VALUEcontrol.VALUEpilot.External.v02
{
    // ReSharper disable once InconsistentNaming
    [XmlRoot(ElementName = nameof(ValuePilotForOfferRequest))]
    public class ValuePilotForOfferRequest : ValuePilotRequestBase
    {   
        #region Public Properties

        /// <summary>
        /// ID of the offer to be valuated.
        /// </summary>
        public string OfferId
        {
            get;
            set;
        }

        #endregion
    }
}
