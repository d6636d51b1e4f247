using AlneTia.Data.Exchange.Requests;
using AlneTia.Data.Processing.Interfaces;

namespace AlneTia.Data.Exchange.VALUEcontrol.VALUEpilot.External.v02
{
    public abstract class ValuePilotRequestBase : Request
    {
        #region Constructors

        /// <summary>
        /// Every valuation request starts with default corridor options, so they are never null
        /// unless replaced.
        /// </summary>
        protected ValuePilotRequestBase()
        {
            ReplacementValueCorridorOptions = new ReplacementValueCorridorOptions();
        }

        #endregion
    
        #region Public Properties

        /// <summary>
        /// File Number
        /// </summary>
        public string FileNumber { get; set; }
        
        /// <summary>
        /// Flag for requesting Relevance.
        /// </summary>
        public bool CalculateRelevance
        {
            get;
            set;
        }

        /// <summary>
        /// Flag for requesting Replacement Value.
        /// </summary>
        public bool CalculateReplacementValue
        {
            get;
            set;
        }

        /// <summary>
        /// Flag for requesting Replacement Value Corridor
        /// </summary>
        public bool CalculateReplacementValueCorridor
        {
            get;
            set;
        }

        /// <summary>
        /// Flag for requesting Salvage Value.
        /// </summary>
        public bool CalculateSalvageValue
        {
            get;
            set;
        }

        /// <summary>
        /// Only consulted when CalculateReplacementValueCorridor is set.
        /// </summary>
        public ReplacementValueCorridorOptions ReplacementValueCorridorOptions
        {
            get;
            set;
        }

        #endregion
    }
}
