namespace AlneTia.Data.Exchange.VALUEcontrol
{
    using AlneTia.Data.Exchange.Responses;

    /// <summary>
    /// Marketanalysis response
    /// </summary>
    public class MarketanalysisResponse : Response
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MarketanalysisResponse" /> class.
        /// </summary>
        public MarketanalysisResponse()
        {
        }
    }
}
