using System.Xml.Serialization;
using AlneTia.Data.Exchange.EasyOnline;

namespace AlneTia.Data.Exchange.Responses
{
    /// <summary>
    /// The response from logging out.
    /// </summary>
    public class LogoutResponse : Response
    {
        #region Class Variables
        /// <summary>
        /// Version 1.0.0, passed to the base Response; this message carries no payload of its own.
        /// </summary>
        private const int VERSION_MAJOR = 1;
        private const int VERSION_MINOR = 0;
        private const int VERSION_REVISION = 0;
        #endregion

        #region Constructors
        /// <summary>
        /// Default constructor. Seperate default constructors are defined as the XmlSerializer class requires a non-parameterized constructor to work!
        /// </summary>
        public LogoutResponse()
            : base(VERSION_MAJOR, VERSION_MINOR, VERSION_REVISION)
        {}
        #endregion
    }

}
