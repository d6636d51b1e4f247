/*
 * Exception raised when the protocol appender lacks its required agent settings.
 */
using System;
namespace AlneTia.Common
{
    public class ProtocolAppenderException : Exception
    {
        public ProtocolAppenderException(string message)
            : base(message)
        {
        }
    }
}
