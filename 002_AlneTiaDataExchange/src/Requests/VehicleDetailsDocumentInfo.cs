namespace AlneTia.Data.Exchange.Requests
{
    /// <summary>
    /// Asks for a vehicle details document of the given type. Flags choose whether pictures and the
    /// calculation are included.
    /// </summary>
    public class VehicleDetailsDocumentInfo : DocumentInfo
    {
        #region Public Properties

        public bool IncludePictures { get; set; }

        public bool IncludeCalculation { get; set; }

        public string DocumentCreatorUserId { get; set; }

        public VehicleDetailsDocumentType DocumentType { get; set; }

        #endregion Public Properties
    }
}
