/*
 * Exception for configuration errors in XML, carrying a message and an optional inner exception.
 */
using System;

namespace AlneTia.Data.Processing.Interfaces
{
    [Serializable]
    public class XmlConfigException : ApplicationException
    {
        public XmlConfigException(string reason) : base(reason) { }
        public XmlConfigException(string reason, Exception inner) : base(reason, inner) { }
    }
}
