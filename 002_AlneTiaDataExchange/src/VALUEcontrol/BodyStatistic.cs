namespace AlneTia.Data.Exchange.VALUEcontrol
{
    /// <summary>
    /// Statistics for a specific body
    /// </summary>
    public class BodyStatistic
    {
        /// <summary>
        /// Body for which the counts are defined
        /// </summary>
        public string Body;

        /// <summary>
        /// Number of vehicles that are available on the German market for the given body
        /// </summary>
        public int VehicleCount;
    }
}
