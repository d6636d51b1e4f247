using System.Linq;
using AlneTia.Data.Exchange.EasyOnline;

namespace AlneTia.Data.Exchange.Responses
{
    /// <summary>
    /// The response from getting system settings.
    /// </summary>
    public class GetSystemSettingsResponse : Response
    {
        #region Private fields
        /// <summary>
        /// Version 1.0.0, passed to the base Response.
        /// </summary>
        private const int MajorVersion = 1;
        private const int MinorVersion = 0;
        private const int Revision = 0;

        /// <summary>
        /// Null until assigned; nothing in this class creates a default.
        /// </summary>
        private SystemSettings systemSettings;
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor.
        /// </summary>
        public GetSystemSettingsResponse()
            : base(MajorVersion, MinorVersion, Revision)
        { }
        #endregion

        #region Public properties
        /// <summary>
        /// The <see cref="SystemSettings"/> that were requested.
        /// </summary>
        public SystemSettings SystemSettings
        {
            // XmlSerializer uses the type's default name for this element, since no attribute
            // renames it.
            get { return systemSettings; }
            set { systemSettings = value; }
        }
        #endregion
    }
}
