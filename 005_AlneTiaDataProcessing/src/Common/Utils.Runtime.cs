/*
 * Runtime environment queries: whether the code is being called from the Windows Forms designer,
 * and the directory of the executing assembly. The designer check walks the call stack once and
 * stores its answer in a static tri-state field, so later reads are cheap. Location matches a
 * regex against the assembly path on each call.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;

namespace AlneTia.Data.Processing.Common
{
    public static partial class Utils
    {
        public static class Runtime
        {

            #region public properties


            public static bool RunningDesigner
            {
                get
                {
                    // m_RunningDesigner is -1 until the first read, then 1 if a designer frame was
                    // found and 0 if not; the stack is walked only while it is -1.
                    if (-1 == m_RunningDesigner)
                    {
                        StackTrace _trace = new StackTrace(true);
                        foreach (StackFrame _frame in _trace.GetFrames())
                        {
                            // A frame counts as designer code when its declaring type's full name
                            // contains "System.Windows.Forms.Design" anywhere.
                            if (-1 != _frame.GetMethod().DeclaringType.FullName.IndexOf("System.Windows.Forms.Design"))
                            {
                                m_RunningDesigner = 1;
                                return true;
                            }
                        }

                        m_RunningDesigner = 0;
                        return false;
                    }

                    // Once cached, any value other than 0 reads as true.
                    return (0 == m_RunningDesigner) ? false : true;
                }
            }


            /// <summary>
            /// An application's location.
            /// </summary>
            public static DirectoryInfo Location
            {
                get
                {
                    // Takes everything before the last backslash of a path ending in .dll or .exe;
                    // other paths fall back to the application base directory.
                    Regex _pattern = new Regex(@"^(?<Location>.*)\\[^\\]+\.(dll|exe)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                    // A location that does not end in .dll or .exe leaves the group empty, which
                    // selects the fallback below.
                    string _location = _pattern.Match(Assembly.GetExecutingAssembly().Location).Groups["Location"].Value;
                    return new DirectoryInfo(_location.Length > 0 ? _location : AppDomain.CurrentDomain.BaseDirectory);
                }
            }


            #endregion


            #region private fields


            /// <summary>
            /// Shared tri-state cache for RunningDesigner: -1 not yet checked, 0 no designer, 1
            /// designer.
            /// </summary>
            private static int m_RunningDesigner = -1;


            #endregion

        }
    }
}
