/*
 * Defines seven named logging levels, numbered 0 for All through 6 for Off.
 */
namespace AlneTia.Common
{
        public enum LogLevel
        {
            All	= 0,
            Info = 1,
            Debug = 2,
            Warn = 3,
            Error = 4,
            Fatal = 5,
            Off	= 6
        }
    
}
