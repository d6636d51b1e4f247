using System.Xml.Serialization;

namespace AlneTia.Data.Exchange.VALUEcontrol.VALUEpilot.External.v02
{
    // ReSharper disable once InconsistentNaming
    [XmlRoot(ElementName = nameof(ValuePilotResponse))]
    public class ValuePilotResponse : Exchange.Responses.Response
    {
        #region Public Properties

        /// <summary>
        /// Flag for Relevance.
        /// </summary>
        public bool? IsRelevant
        {
            // Null when relevance was not requested, as distinct from false.
            get;
            set;
        }

        /// <summary>
        /// Replacement value
        /// </summary>
        public Money ReplacementValue
        {
            get;
            set;
        }

        /// <summary>
        /// Only filled when the request asked for the corridor.
        /// </summary>
        public ReplacementValueCorridor ReplacementValueCorridor
        {
            get;
            set;
        }

        /// <summary>
        /// Salvage value
        /// </summary>
        public Money SalvageValue
        {
            get;
            set;
        }

        /// <summary>
        /// New price including options etc.
        /// </summary>
        public Money NewPrice
        {
            get;
            set;
        }

        public VehicleInformation VehicleInformation
        {
            get;
            set;
        }
        #endregion
    }
}
