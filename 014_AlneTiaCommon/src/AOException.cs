using System;

namespace AlneTia.Common
{
    /// <summary>
    /// General exception of the AlneTia libraries.
    /// </summary>
    public class AOException : Exception
    {
        public AOException(string message)
            : base(message)
        {
        }
    }
}
