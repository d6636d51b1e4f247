/*
 * Asks for an expertise report document on behalf of a given creating user.
 */
namespace AlneTia.Data.Exchange.Requests
{
    public class ExpertiseReportDocumentInfo : DocumentInfo
    {
        #region Public Properties

        public string DocumentCreatorUserId { get; set; }

        #endregion Public Properties
    }
}
