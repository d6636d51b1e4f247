namespace AlneTia.Data.Exchange.Requests
{
    /// <summary>
    /// Asks for a forecast bid document that describes a Vehicle.
    /// </summary>
    public class ForecastBidDocumentInfo : DocumentInfo
    {
        #region Fields

        private Vehicle vehicle;
        #endregion

        #region Constructors

        public ForecastBidDocumentInfo()
        {
            // Starts with an empty Vehicle, so the property is non-null until it is replaced.
            vehicle = new Vehicle();
        }

        #endregion

        #region Properties

        public Vehicle Vehicle
        {
            get { return vehicle; }
            set { vehicle = value; }
        }

        #endregion
    }
}
