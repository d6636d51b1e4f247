using System;

namespace AlneTia.Utils
{
    public static class ExceptionUtils
    {
        /// <summary>
        /// The messages of the exception and all its inner exceptions, outermost first, one a line.
        /// </summary>
        public static string GetExceptionMessages(Exception ex)
        {
            string msg = ex.Message;
            if (ex.InnerException != null)
            {
                msg = msg + Environment.NewLine + GetExceptionMessages(ex.InnerException);
            }
            return msg;
        }
    }
}
