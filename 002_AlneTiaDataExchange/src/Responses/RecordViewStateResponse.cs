/*
 * Response subclass that adds no members of its own and only hands version 1.0.0 to the Response
 * base constructor.
 */
namespace AlneTia.Data.Exchange.Responses
{
    public class RecordViewStateResponse : Response
    {
        #region Fields

        private const int VersionMajor = 1;
        private const int VersionMinor = 0;
        private const int VersionRevision = 0;

        #endregion Fields

        #region Constructors

        public RecordViewStateResponse()
            : base(VersionMajor, VersionMinor, VersionRevision)
        {
        }

        #endregion Constructors
    }
}
