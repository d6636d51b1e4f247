/*
 * Builds log4net appenders from code and wraps one named log4net logger with methods for each
 * level. Each static Add…Appender method creates one appender with a pattern layout and either a
 * single threshold or a min/max LevelRangeFilter. It activates the appender, then attaches it to
 * the root logger through BasicConfigurator or to each named logger passed in. File and SMTP
 * targets are recorded in two static hashtables, so a repeated call with the same settings is
 * skipped and a conflicting one throws. Instance methods gate Info and Debug on a config section,
 * append the caller's method name to Debug, Error and Fatal text, and can add a stop-clock reading
 * to Debug output.
 */
namespace AlneTia.Common
{
    using System;
    using System.IO;
    using System.Net;
    using System.Reflection;
    using System.Diagnostics;
    using System.Collections;
    using System.Configuration;
    using System.Text;

    using log4net;
    using log4net.Appender;
    using log4net.Filter;
    using log4net.Layout;
    using log4net.Core;
    using log4net.Repository.Hierarchy;
    using log4net.Config;

    /// <summary>
    /// Each instance wraps one log4net logger plus its own stop clock and configuration. All
    /// appender setup is static and shared by every instance, so it can run before or after
    /// instances are created.
    /// </summary>
    public class Log
    {
        /// <summary>
        /// Level pair recorded for an appender that has already been built. Later requests for the
        /// same target are compared against it, so one file or mail target never ends up with two
        /// different level settings.
        /// </summary>
        private abstract class AppenderInfo 
        {
            protected AppenderInfo()
            {
            }

            /// <summary>
            /// For the single-threshold overloads MinLevel and MaxLevel both hold the threshold. A
            /// threshold of Warn and a range Warn..Warn are therefore recorded identically and
            /// count as the same setting.
            /// </summary>
            public LogLevel MinLevel;
            public LogLevel MaxLevel;
        }

        /// <summary>
        /// Registry entry for a file target, stored under the file's lowercased full path.
        /// </summary>
        private class FileAppenderInfo : AppenderInfo
        {      
            public FileAppenderInfo()
            {                
            }
            
            /// <summary>
            /// Holds the same lowercased full path that is used as the hashtable key.
            /// </summary>
            public string FileName;
            /// <summary>
            /// True for the date-rolled overloads and false for the size-rolled ones. Asking for
            /// date rolling and size rolling on the same file makes DoesFileAppenderAlreadyExist
            /// throw.
            /// </summary>
            public bool RollingByDate;
        }

        /// <summary>
        /// Holds only the levels. Host, sender, recipient and subject are carried in the hashtable
        /// key built by DoesSmptAppenderAlreadyExist and AddSmtpAppenderInfo.
        /// </summary>
        private class SmtpAppenderInfo : AppenderInfo
        {
            public SmtpAppenderInfo()
            {                
            }
        }

        // we will use this hashtable to check for appended appenders (which also append to the same file)!
        private static Hashtable alreadyExistingFileAppenders = new Hashtable();
        /// <summary>
        /// Keyed by the lowercased text "host~~~from~~~to~~~subject". Both registries are static
        /// and live for the whole process; nothing in this class removes entries.
        /// </summary>
        private static Hashtable alreadyExistingSmtpAppenders = new Hashtable();

        
        /// <summary>
        /// Writes made directly through the returned logger bypass the InfoEnabled/DebugEnabled
        /// gates and get no caller-name suffix.
        /// </summary>
        public log4net.ILog Log4NetLogger
        {
            get
            {
                return this.log4NetLog;
            }
        }

        /// <summary>
        /// Holds the last value stored by StopStopClock. StartStopClock resets it to zero, and it
        /// stays zero until the clock is stopped. The Debug messages label it as seconds.
        /// </summary>
        public double CostOfTime
        {
            get
            {
                return costOfTime;
            }
        }

        /// <summary>
        /// Fields, in order: date, logger name, host name property, thread, level, message,
        /// newline. Every user replaces each ';' with separators before building the layout, giving
        /// "%d ~~~ %c ~~~ %property{log4net:HostName} ~~~ %t ~~~ %p ~~~ %m%n".
        /// </summary>
        private const string defaultLogPattern = "%d;%c;%property{log4net:HostName};%t;%p;%m%n";

        //TIMESTAMP ~~~ Logger ~~~ ServerHostName ~~~ ThreadId ~~~ Level ~~~ Message
        private const string udpAppenderLogPattern = "%d;%c;%property{log4net:HostName};%t;%p;%m";
        /// <summary>
        /// Also placed between the message and the caller name in Debug, Error and Fatal, so such a
        /// line ends with "... ~~~ Disk full ~~~ MyApp.Store.Save".
        /// </summary>
        internal const string separators = " ~~~ ";

        // encoding for the log4Net UdpAppender
        private static Encoding udpAppenderEncoding = System.Text.Encoding.UTF8;
        
        #region Instance Members
        /// <summary>
        /// Set by StartStopClock and cleared by StopStopClock. The Debug overloads that take
        /// measureCostOfTime add timing only while this is true, so a call with no prior
        /// StartStopClock logs without a time.
        /// </summary>
        private bool stopClockRunning = false;
        /// <summary>
        /// Each Log object has one clock, so it can hold one running measurement at a time; calling
        /// StartStopClock again restarts it.
        /// </summary>
        private HighResStopClock stopClock = new HighResStopClock();
        [ThreadStatic]
        private ILog log4NetLog = null;
        private double costOfTime = 0D;

        /// <summary>
        /// Kept as constructed when the "AlneTia.Common.Log" section is missing. Its InfoEnabled
        /// and DebugEnabled values decide whether Info and Debug calls reach log4net at all.
        /// </summary>
        private LogConfiguration configuration = new LogConfiguration();

        /// <summary>
        /// Binds to the log4net logger named after the type's full name. It then loads the
        /// "AlneTia.Common.Log" config section, which turns Info and Debug output on or off. If
        /// the section is absent, a default LogConfiguration is kept.
        /// </summary>
        public Log(Type type)
        {
            // Rejects a null type before any logger is looked up or any config is read.
            if (type == null)
            {
                throw new System.ArgumentNullException("type");
            }
            
            // The logger name is the namespace-qualified type name, such as
            // "MyApp.Orders.Service". log4net orders loggers by their dotted names, so appenders
            // attached to a named parent such as "MyApp" by the named-logger overloads also
            // receive this logger's events.
            this.log4NetLog = GetLogger(type.FullName);

            // The section is read on every construction. The cast throws if the configured section
            // handler returns some other type.
            LogConfiguration tempLogConfiguration = (LogConfiguration) ConfigurationManager.GetSection("AlneTia.Common.Log");
            if (tempLogConfiguration != null)
            {
                this.configuration = tempLogConfiguration;
            }
        }
        
        /// <summary>
        /// Same as the type-based constructor, but the log4net logger name is taken verbatim, which
        /// lets callers choose names that match the named-logger appender overloads.
        /// </summary>
        public Log(string loggerName)
        {
            if (loggerName == null)
            {
                throw new System.ArgumentNullException("name");
            }

            // log4net hands back the same underlying logger for equal names, so several Log
            // objects built with one name write to the same logger and appenders.
            this.log4NetLog = GetLogger(loggerName);
            
            LogConfiguration tempLogConfiguration = (LogConfiguration) ConfigurationManager.GetSection("AlneTia.Common.Log");
            if (tempLogConfiguration != null)
            {
                this.configuration = tempLogConfiguration;
            }
        }

        
        /// <summary>
        /// Clears the previous reading before starting, so CostOfTime never shows a stale value
        /// while the clock is running.
        /// </summary>
        public void StartStopClock()
        {
            this.costOfTime = 0D;
            this.stopClock.Start();
            this.stopClockRunning = true;
        }

        /// <summary>
        /// Stores the elapsed reading in costOfTime, marks the clock as stopped and returns the
        /// stored value.
        /// </summary>
        public double StopStopClock()
        {
            this.costOfTime = this.stopClock.Stop();
            this.stopClockRunning = false;
            return this.CostOfTime;
        }
        #endregion

        #region Static Members
        /// <summary>
        /// Maps the seven LogLevel members one-to-one onto log4net levels. Any other value, for
        /// example (LogLevel)99, falls to Level.All, which lets every event through a threshold or
        /// filter.
        /// </summary>
        private static Level ConvertLogLevel(LogLevel level)
        {
            switch (level)
            {
                case LogLevel.All:
                    return Level.All;
                case LogLevel.Debug:
                    return Level.Debug;
                case LogLevel.Info:
                    return Level.Info;
                case LogLevel.Warn:
                    return Level.Warn;
                case LogLevel.Error:
                    return Level.Error;
                case LogLevel.Fatal:
                    return Level.Fatal;
                case LogLevel.Off:
                    return Level.Off;
                default:
                    return Level.All;
            }
        }

        /// <summary>
        /// Returns "DeclaringType.MethodName" for the code that called the public Log method. It is
        /// invoked directly from Debug, Error, Fatal and their variants, so frame 0 is this method,
        /// frame 1 the Log method, and frame 2 the user's method. For example, MyApp.Orders.Save
        /// calling log.Error yields "MyApp.Orders.Save". Calling it from one more wrapper layer
        /// would shift the frames and report the wrapper instead.
        /// </summary>
        private static string GetCallingMethodName()
        {
            // The trace is captured with file information on every Debug, Error and Fatal call, so
            // each of those calls pays for a stack walk.
            StackTrace st = new StackTrace(true);

            if (st != null && st.FrameCount > 1)
            {
                // stackFrame(0) would be this method,  stackFrame(1), the method calling it
                StackFrame sf = st.GetFrame(2);

                // A frame that could not be obtained skips the name building and falls through to
                // the final "<Unknown Method>" result.
                if (sf != null)
                {
                    // use the reflection classes for getting the desired information
                    MethodBase mb = sf.GetMethod();
                    string strClassName = null, strMethodName = null;
                    if (mb != null)
                    {
                        if (mb.DeclaringType != null)
                        {
                            // Reads DeclaringType again through the frame; the value is the same
                            // as mb.DeclaringType checked above.
                            strClassName = sf.GetMethod().DeclaringType.ToString();
                        }
                        strMethodName = mb.Name;
                    }

                    // The fallbacks cover partial information: a class with no method name gives
                    // "MyApp.Orders.<Unknown Method>", and a method with no declaring type gives
                    // "<Unknown Class>.Name".
                    if (strClassName != null && strMethodName != null)
                    {
                        return (strClassName + "." + strMethodName);
                    }
                    else if (strClassName != null)
                    {
                        return strClassName + ".<Unknown Method>";
                    }
                    else
                    {
                        return "<Unknown Class>." + strMethodName;
                    }
                }
            }
            // Reached when the trace is missing or has no more than one frame.
            return "<Unknown Method>";
        }

        private static void EvaluateType(System.Type t, object obj, int level)
        {
            System.Reflection.PropertyInfo[] props = t.GetProperties();
            foreach(PropertyInfo prop in props)
            {
                object value = prop.GetValue(obj, null);
                if (prop.PropertyType.IsByRef || prop.PropertyType.IsClass)
                {
                    if (!prop.PropertyType.IsArray)
                    {
                        System.Type tNew = prop.PropertyType;
                        object objNew = value;
                        EvaluateType(tNew, objNew, level+1);
                    }
                }
            }
        }

        /// <summary>
        /// Normalizes the name to its full path in lowercase so that different spellings of one
        /// file match. For example, "logs\app.log" with working directory C:\Work and
        /// "C:\WORK\Logs\App.log" both become "c:\work\logs\app.log". It returns true when an
        /// identical appender exists, so the caller skips; throws AOException when the settings
        /// differ; and returns false for a new file. GetFullPath throws on a null, empty or invalid
        /// name before any appender is built.
        /// </summary>
        private static bool DoesFileAppenderAlreadyExist(string filename, LogLevel minLevel, LogLevel maxLevel,
                                                         bool rollingByDate)
        {
            filename = Path.GetFullPath(filename).ToLower();

            if (alreadyExistingFileAppenders.Contains(filename))
            {
                // The key is already lowercase, so this second ToLower leaves it unchanged.
                FileAppenderInfo fileAppenderInfo = (FileAppenderInfo) alreadyExistingFileAppenders[filename.ToLower()];
                // Example: the file is first registered by a date-rolled Info..Error overload, and
                // a size-rolled Info..Error overload is then called for it. RollingByDate differs,
                // so the second call throws instead of opening the file twice.
                if (fileAppenderInfo.MinLevel != minLevel || fileAppenderInfo.MaxLevel != maxLevel ||
                    fileAppenderInfo.RollingByDate != rollingByDate)
                {
                    throw new AOException("There is already a file appender for the file '" + filename +
                                           "' using a different type and/or different log levels");
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Builds the same key as AddSmtpAppenderInfo. Host "Mail", from "a", to "b" and subject
        /// "Err" give "mail~~~a~~~b~~~err", so addresses differing only in case count as one
        /// target. Null parts concatenate as empty text. Only the levels are compared, so a repeat
        /// that differs only in buffer size is skipped silently.
        /// </summary>
        private static bool DoesSmptAppenderAlreadyExist(string smtpHost, string from, string to, string subject, LogLevel minLevel, LogLevel maxLevel)
        {
            string infoKey = (smtpHost + "~~~" + from + "~~~" + to + "~~~" + subject).ToLower();

            if (alreadyExistingSmtpAppenders.Contains(infoKey))
            {
                SmtpAppenderInfo tempSmtpAppenderInfo = (SmtpAppenderInfo) alreadyExistingSmtpAppenders[infoKey];
                if (tempSmtpAppenderInfo.MinLevel != minLevel || tempSmtpAppenderInfo.MaxLevel != maxLevel)
                {
                    throw new AOException("There is already a SMTP appender for the host '" + smtpHost +
                                          "', with from = '" + from + "', to = '" + to + "' and subject = '" + subject +
                                          "' using different log levels");
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Called only after the appender has been activated and attached. If setup throws first,
        /// nothing is recorded and a later call for the same file tries again.
        /// </summary>
        private static void AddFileAppenderInfo(string filename, LogLevel minLevel, LogLevel maxLevel,
                                                bool rollingByDate)
        {
            // The same normalization as DoesFileAppenderAlreadyExist, so the stored key matches
            // later lookups.
            filename = Path.GetFullPath(filename).ToLower();

            FileAppenderInfo fileAppenderInfo = new FileAppenderInfo();
            fileAppenderInfo.FileName = Path.GetFullPath(filename).ToLower();
            fileAppenderInfo.MinLevel = minLevel;
            fileAppenderInfo.MaxLevel = maxLevel;
            fileAppenderInfo.RollingByDate = rollingByDate;

            // Hashtable.Add throws on an existing key; every caller runs
            // DoesFileAppenderAlreadyExist first and returns early for known files.
            alreadyExistingFileAppenders.Add(filename, fileAppenderInfo);
        }

        private static void AddSmtpAppenderInfo(string smtpHost, string from, string to, string subject, LogLevel minLevel, LogLevel maxLevel)
        {
            // Must stay identical to the key built in DoesSmptAppenderAlreadyExist, or repeated
            // calls would no longer be detected.
            string infoKey = (smtpHost + "~~~" + from + "~~~" + to + "~~~" + subject).ToLower();

            SmtpAppenderInfo tempSmtpAppenderInfo = new SmtpAppenderInfo();
            tempSmtpAppenderInfo.MinLevel = minLevel;
            tempSmtpAppenderInfo.MaxLevel = maxLevel;
            
            // Hashtable.Add throws on an existing key; callers check with
            // DoesSmptAppenderAlreadyExist first.
            alreadyExistingSmtpAppenders.Add(infoKey, tempSmtpAppenderInfo);
        }
        
        /// <summary>
        /// log4net returns the same logger for the same name, so AddAppender in the named-logger
        /// overloads reaches the very logger that a Log instance created with that name writes to.
        /// </summary>
        private static ILog GetLogger(string name)
        {
            return LogManager.GetLogger(name);
        }

        /// <summary>
        /// Loads the log4net section from the application config file. It does not consult or
        /// update the two registries, so files configured this way are unknown to the duplicate
        /// checks of the code-based methods.
        /// </summary>
        public static void ConfigureLoggerByConfigFile()
        {
            // configure Log4Net, the log4Net configuration is done in the config-file!
            log4net.Config.XmlConfigurator.Configure();
        }
        
        // BASIC Appenders
        public static void AddRollingFileAppender(string filename, LogLevel threshold)
        {
            // Date-rolled file with a single threshold; recorded with rollingByDate true. The
            // check comes before any appender is built, so a repeat never opens the file a second
            // time.
            if (DoesFileAppenderAlreadyExist(filename, threshold, threshold, true) == true)
            {
                return;
            }

            // The semicolons become " ~~~ " field separators in each written line.
            ILayout pl = new PatternLayout(defaultLogPattern.Replace(";", separators));

            RollingFileAppender fileAppender = new RollingFileAppender();
            // When the file rolls over, the date in yyyy-MM-dd form is added after a dash to the
            // rolled file's name.
            fileAppender.DatePattern = "-yyyy-MM-dd";
            fileAppender.File = filename;
            fileAppender.AppendToFile = true;
            fileAppender.Layout = pl;
            fileAppender.RollingStyle = log4net.Appender.RollingFileAppender.RollingMode.Date;
            // Latin-1 encoding: characters outside that set are replaced by the encoder's fallback
            // character when written.
            fileAppender.Encoding = System.Text.Encoding.GetEncoding("iso-8859-1");
            // The threshold passes events at or above the level; Info passes Info, Warn, Error and
            // Fatal and drops Debug.
            fileAppender.Threshold = ConvertLogLevel(threshold);
            fileAppender.MaxSizeRollBackups = 5;
            // Flushes each event at once, so lines are on disk without waiting for the appender to
            // close.
            fileAppender.ImmediateFlush = true;
            // Must come after all property assignments, because log4net applies them and opens the
            // file here; properties changed afterwards are not picked up.
            fileAppender.ActivateOptions();

            // Attaches the appender to the root logger, so events from every logger in the
            // hierarchy reach it.
            BasicConfigurator.Configure(fileAppender);

            // Registers the file only after the appender is live, using the same levels and
            // rolling kind that were checked above.
            AddFileAppenderInfo(filename, threshold, threshold, true);
        }

        public static void AddRollingFileAppender(string filename, LogLevel levelMin, LogLevel levelMax)
        {
            // Date-rolled file limited to a level range; recorded with rollingByDate true.
            if (DoesFileAppenderAlreadyExist(filename, levelMin, levelMax, true) == true)
            {
                return;
            }

            ILayout pl = new PatternLayout(defaultLogPattern.Replace(";", separators));

            RollingFileAppender fileAppender = new RollingFileAppender();
            fileAppender.DatePattern = "-yyyy-MM-dd";
            fileAppender.File = filename;
            fileAppender.AppendToFile = true;
            fileAppender.Layout = pl;
            fileAppender.RollingStyle = log4net.Appender.RollingFileAppender.RollingMode.Date;
            fileAppender.Encoding = System.Text.Encoding.GetEncoding("iso-8859-1");

            // The filter passes levels from min to max inclusive. Min Info and max Warn pass Info
            // and Warn and drop Debug, Error and Fatal. A min above the max lets nothing through.
            LevelRangeFilter lFilter = new LevelRangeFilter();
            lFilter.LevelMin = ConvertLogLevel(levelMin);
            lFilter.LevelMax = ConvertLogLevel(levelMax);
            fileAppender.AddFilter(lFilter);

            fileAppender.MaxSizeRollBackups = 5;
            fileAppender.ImmediateFlush = true;
            fileAppender.ActivateOptions();

            BasicConfigurator.Configure(fileAppender);

            AddFileAppenderInfo(filename, levelMin, levelMax, true);
        }

        /// <summary>
        /// Size-rolled file with a single threshold. maxFileSize is given in kilobytes, and the
        /// file is recorded with rollingByDate false.
        /// </summary>
        public static void AddRollingFileAppender(string filename, int maxFileSize, int maxSizeRollBackups, LogLevel threshold)
        {
            if (DoesFileAppenderAlreadyExist(filename, threshold, threshold, false) == true)
            {
                return;
            }

            ILayout pl = new PatternLayout(defaultLogPattern.Replace(";", separators));

            RollingFileAppender fileAppender = new RollingFileAppender();
            fileAppender.File = filename;
            fileAppender.AppendToFile = true;
            fileAppender.Layout = pl;
            // When the file grows past MaxFileSize, log4net renames it with a numeric suffix (.1,
            // .2, …) and starts a new file, keeping up to MaxSizeRollBackups old files.
            fileAppender.RollingStyle = log4net.Appender.RollingFileAppender.RollingMode.Size;
            fileAppender.Encoding = System.Text.Encoding.GetEncoding("iso-8859-1");
            // Converts kilobytes to bytes: 512 becomes 524288. Arguments above 2097151 overflow
            // the int product.
            fileAppender.MaxFileSize = maxFileSize * 1024;
            fileAppender.Threshold = ConvertLogLevel(threshold);
            // Taken from the caller; log4net keeps no backups for 0 and treats a negative count as
            // unlimited.
            fileAppender.MaxSizeRollBackups = maxSizeRollBackups;
            fileAppender.ImmediateFlush = true;
            fileAppender.ActivateOptions();

            BasicConfigurator.Configure(fileAppender);

            AddFileAppenderInfo(filename, threshold, threshold, false);
        }

        public static void AddRollingFileAppender(string filename, int maxFileSize, int maxSizeRollBackups, LogLevel levelMin, LogLevel levelMax)
        {
            // Size-rolled file limited to a level range; recorded with rollingByDate false.
            if (DoesFileAppenderAlreadyExist(filename, levelMin, levelMax, false) == true)
            {
                return ;
            }

            ILayout pl = new PatternLayout(defaultLogPattern.Replace(";", separators));

            RollingFileAppender fileAppender = new RollingFileAppender();
            fileAppender.File = filename;                
            fileAppender.AppendToFile = true;                
            fileAppender.Layout = pl;
            fileAppender.RollingStyle = log4net.Appender.RollingFileAppender.RollingMode.Size;
            fileAppender.Encoding = System.Text.Encoding.GetEncoding("iso-8859-1");
            fileAppender.MaxFileSize = maxFileSize * 1024;

            // Same inclusive min..max filter as the date-rolled range overload.
            LevelRangeFilter lFilter = new LevelRangeFilter();
            lFilter.LevelMin = ConvertLogLevel(levelMin);
            lFilter.LevelMax = ConvertLogLevel(levelMax);
            fileAppender.AddFilter(lFilter);

            fileAppender.MaxSizeRollBackups = maxSizeRollBackups;
            fileAppender.ImmediateFlush = true;
            fileAppender.ActivateOptions();

            BasicConfigurator.Configure(fileAppender);

            AddFileAppenderInfo(filename, levelMin, levelMax, false);
        }

        /// <summary>
        /// No registry check here, so each call attaches one more TraceAppender to the root logger;
        /// calling it twice writes every event twice to the trace listeners.
        /// </summary>
        public static void AddTraceAppender(LogLevel threshold)
        {

            TraceAppender ta = new TraceAppender();

            ta.ImmediateFlush = true;
            // Same separator-based layout as the file appenders.
            ta.Layout = new PatternLayout(defaultLogPattern.Replace(";", separators));
            ta.Threshold = ConvertLogLevel(threshold);

            ta.ActivateOptions();
            //Configure the trace appender

            BasicConfigurator.Configure(ta );
        }

        /// <summary>
        /// Trace output limited to an inclusive level range; like the threshold overload, it has no
        /// duplicate check.
        /// </summary>
        public static void AddTraceAppender(LogLevel levelMin, LogLevel levelMax)
        {
            TraceAppender ta = new TraceAppender();

            ta.ImmediateFlush = true;
            ta.Layout = new PatternLayout(defaultLogPattern.Replace(";", separators));
            LevelRangeFilter lFilter = new LevelRangeFilter();

            lFilter.LevelMin = ConvertLogLevel(levelMin);
            lFilter.LevelMax = ConvertLogLevel(levelMax);

            ta.AddFilter(lFilter);

            ta.ActivateOptions();

            //Configure the trace appender
            BasicConfigurator.Configure( ta );
        }

        /// <summary>
        /// Writes into the ASP.NET request trace. log4net writes nothing when there is no current
        /// HTTP context. No duplicate check.
        /// </summary>
        public static void AddAspNetTraceAppender(LogLevel threshold)
        {
            AspNetTraceAppender aspa = new AspNetTraceAppender();
            aspa.Layout = new PatternLayout(defaultLogPattern.Replace(";", separators));
            aspa.Threshold = ConvertLogLevel(threshold);

            aspa.ActivateOptions();

            //Configure the trace appender
            BasicConfigurator.Configure( aspa );
        }

        /// <summary>
        /// ASP.NET trace output limited to an inclusive level range; no duplicate check.
        /// </summary>
        public static void AddAspNetTraceAppender(LogLevel levelMin, LogLevel levelMax)
        {
            AspNetTraceAppender aspa = new AspNetTraceAppender();
            aspa.Layout = new PatternLayout(defaultLogPattern.Replace(";", separators));
            LevelRangeFilter lFilter = new LevelRangeFilter();

            lFilter.LevelMin = ConvertLogLevel(levelMin);
            lFilter.LevelMax = ConvertLogLevel(levelMax);

            aspa.AddFilter(lFilter);

            aspa.ActivateOptions();

            //Configure the trace appender
            BasicConfigurator.Configure( aspa );
        }

        /// <summary>
        /// Sends each event as one UDP datagram of the pattern text. The pattern has no trailing %n
        /// because the datagram itself marks the end of the message. There is no registry check, so
        /// repeated calls add more senders.
        /// </summary>
        public static void AddUdpAppender(LogLevel threshold, int localPort, IPAddress remoteAddress, int remotePort)
        {
            UdpAppender udpAppender = new UdpAppender();
            udpAppender.Layout = new PatternLayout(udpAppenderLogPattern.Replace(";", separators));
            udpAppender.Threshold = ConvertLogLevel(threshold);
            // Binds the sending socket to this local port; the other overloads without localPort
            // leave log4net's default in place.
            udpAppender.LocalPort = localPort;
            udpAppender.RemoteAddress = remoteAddress;
            udpAppender.RemotePort = remotePort;

            // UTF-8, unlike the Latin-1 files, so non-Latin characters reach the receiver intact.
            udpAppender.Encoding = udpAppenderEncoding;

            // log4net checks the remote address and ports and opens its UDP client here, so bad
            // arguments surface from this call.
            udpAppender.ActivateOptions();

            BasicConfigurator.Configure( udpAppender );
        }

        /// <summary>
        /// Same as the local-port threshold overload, but with an inclusive level range instead of
        /// a threshold.
        /// </summary>
        public static void AddUdpAppender(LogLevel levelMin, LogLevel levelMax, int localPort, IPAddress remoteAddress, int remotePort)
        {
            UdpAppender udpAppender = new UdpAppender();
            udpAppender.Layout = new PatternLayout(udpAppenderLogPattern.Replace(";", separators));

            LevelRangeFilter lFilter = new LevelRangeFilter();
            lFilter.LevelMin = ConvertLogLevel(levelMin);
            lFilter.LevelMax = ConvertLogLevel(levelMax);
            udpAppender.AddFilter(lFilter);

            udpAppender.LocalPort = localPort;
            udpAppender.RemoteAddress = remoteAddress;
            udpAppender.RemotePort = remotePort;

            udpAppender.Encoding = udpAppenderEncoding;

            udpAppender.ActivateOptions();

            BasicConfigurator.Configure( udpAppender );
        }

        /// <summary>
        /// Threshold variant without an explicit local port; LocalPort keeps log4net's default.
        /// </summary>
        public static void AddUdpAppender(LogLevel threshold, IPAddress remoteAddress, int remotePort)
        {
            UdpAppender udpAppender = new UdpAppender();
            udpAppender.Layout = new PatternLayout(udpAppenderLogPattern.Replace(";", separators));
            udpAppender.Threshold = ConvertLogLevel(threshold);

            udpAppender.RemoteAddress = remoteAddress;
            udpAppender.RemotePort = remotePort;

            udpAppender.Encoding = udpAppenderEncoding;

            udpAppender.ActivateOptions();

            BasicConfigurator.Configure( udpAppender );
        }

        /// <summary>
        /// Range variant without an explicit local port.
        /// </summary>
        public static void AddUdpAppender(LogLevel levelMin, LogLevel levelMax, IPAddress remoteAddress, int remotePort)
        {
            UdpAppender udpAppender = new UdpAppender();
            udpAppender.Layout = new PatternLayout(udpAppenderLogPattern.Replace(";", separators));

            LevelRangeFilter lFilter = new LevelRangeFilter();
            lFilter.LevelMin = ConvertLogLevel(levelMin);
            lFilter.LevelMax = ConvertLogLevel(levelMax);
            udpAppender.AddFilter(lFilter);
            udpAppender.RemoteAddress = remoteAddress;
            udpAppender.RemotePort = remotePort;
            udpAppender.Encoding = udpAppenderEncoding;

            udpAppender.ActivateOptions();

            BasicConfigurator.Configure( udpAppender );
        }

        /// <summary>
        /// Mail appender with a threshold. It is skipped when the same host, from, to and subject
        /// are already registered with the same levels, and throws when they are registered with
        /// other levels.
        /// </summary>
        public static void AddSmtpAppender(string smtpHost, string from, string to, string subject, int numberOfPreviousMessagesToInclude, LogLevel threshold)
        {
            if (DoesSmptAppenderAlreadyExist(smtpHost, from, to, subject, threshold, threshold) == true)
            {
                return;
            }

            SmtpAppender smtpAppender = new SmtpAppender();
            smtpAppender.Layout = new PatternLayout(defaultLogPattern.Replace(";", separators));
            smtpAppender.Threshold = ConvertLogLevel(threshold);
            smtpAppender.SmtpHost = smtpHost;
            smtpAppender.From = from;
            smtpAppender.To = to;
            smtpAppender.Subject = subject;
            // The count of events log4net buffers for this appender; the buffered events are sent
            // together in one mail.
            smtpAppender.BufferSize = numberOfPreviousMessagesToInclude;
            smtpAppender.ActivateOptions();

            BasicConfigurator.Configure(smtpAppender);

            // Registered after activation and attachment, so a failed setup leaves the key free
            // for a retry.
            AddSmtpAppenderInfo(smtpHost, from, to, subject, threshold, threshold);
        }

        /// <summary>
        /// Mail appender limited to an inclusive level range; it uses the same registry key and
        /// level comparison as the threshold overload.
        /// </summary>
        public static void AddSmtpAppender(string smtpHost, string from, string to, string subject, int numberOfPreviousMessagesToInclude, LogLevel levelMin, LogLevel levelMax)
        {
            if (DoesSmptAppenderAlreadyExist(smtpHost, from, to, subject, levelMin, levelMax) == true)
            {
                return;
            }

            SmtpAppender smtpAppender = new SmtpAppender();
            smtpAppender.Layout = new PatternLayout(defaultLogPattern.Replace(";", separators));
            LevelRangeFilter lFilter = new LevelRangeFilter();
            lFilter.LevelMin = ConvertLogLevel(levelMin);
            lFilter.LevelMax = ConvertLogLevel(levelMax);
            smtpAppender.AddFilter(lFilter);
            smtpAppender.SmtpHost = smtpHost;
            smtpAppender.From = from;
            smtpAppender.To = to;
            smtpAppender.Subject = subject;
            smtpAppender.BufferSize = numberOfPreviousMessagesToInclude;
            smtpAppender.ActivateOptions();

            BasicConfigurator.Configure(smtpAppender);

            AddSmtpAppenderInfo(smtpHost, from, to, subject, levelMin, levelMax);
        }

        /// <summary>
        /// Net-send appender with a threshold. Null arguments are not assigned, so those properties
        /// keep log4net's defaults. There is no duplicate check.
        /// </summary>
        public static void AddNetSendAppender(string server, string sender, string recipient, LogLevel threshold)
        {
            NetSendAppender netSendAppender = new NetSendAppender();
            netSendAppender.Layout = new PatternLayout(defaultLogPattern.Replace(";", separators));
            netSendAppender.Threshold = ConvertLogLevel(threshold);

            // The null guards let a caller set only some of the three properties.
            if (server != null)
            {
                netSendAppender.Server = server;
            }
            if (sender != null)
            {
                netSendAppender.Sender = sender;
            }
            if (recipient != null)
            {
                netSendAppender.Recipient = recipient;
            }
            
            netSendAppender.ActivateOptions();

            // Configure the NetSend appender
            BasicConfigurator.Configure(netSendAppender);
        }

        /// <summary>
        /// Net-send appender with an inclusive level range; null arguments keep log4net's defaults.
        /// </summary>
        public static void AddNetSendAppender(string server, string sender, string recipient, LogLevel levelMin, LogLevel levelMax)
        {
            NetSendAppender netSendAppender = new NetSendAppender();
            netSendAppender.Layout = new PatternLayout(defaultLogPattern.Replace(";", separators));

            LevelRangeFilter lFilter = new LevelRangeFilter();
            lFilter.LevelMin = ConvertLogLevel(levelMin);
            lFilter.LevelMax = ConvertLogLevel(levelMax);
            netSendAppender.AddFilter(lFilter);

            if (server != null)
            {
                netSendAppender.Server = server;
            }
            if (sender != null)
            {
                netSendAppender.Sender = sender;
            }
            if (recipient != null)
            {
                netSendAppender.Recipient = recipient;
            }
            netSendAppender.ActivateOptions();

            // Configure the NetSend appender
            BasicConfigurator.Configure(netSendAppender);
        }

        // BASIC Appenders with loggergnames
        public static void AddRollingFileAppender(string filename, LogLevel threshold, params string[] loggerNames)
        {
            // Named-logger variant. It uses the same registry as the root-logger overloads, so a
            // later root call for this file is skipped even though the root logger never received
            // this appender.
            if (DoesFileAppenderAlreadyExist(filename, threshold, threshold, true) == true)
            {
                return;
            }

            ILayout pl = new PatternLayout(defaultLogPattern.Replace(";", separators));

            RollingFileAppender fileAppender = new RollingFileAppender();
            fileAppender.DatePattern = "-yyyy-MM-dd";
            fileAppender.File = filename;
            fileAppender.AppendToFile = true;
            fileAppender.Layout = pl;
            fileAppender.RollingStyle = log4net.Appender.RollingFileAppender.RollingMode.Date;
            fileAppender.Encoding = System.Text.Encoding.GetEncoding("iso-8859-1");
            fileAppender.Threshold = ConvertLogLevel(threshold);
            fileAppender.MaxSizeRollBackups = 5;
            fileAppender.ImmediateFlush = true;
            fileAppender.ActivateOptions();

            // Every name gets the same appender instance, so one file handle serves all of them.
            // With an empty name array the appender is activated and registered but attached to no
            // logger.
            foreach(string loggerName in loggerNames)
            {      
                ILog log = GetLogger(loggerName);
                // AddAppender needs log4net's hierarchy Logger; the cast throws if the logger
                // comes from a different repository type.
                Logger logger = (Logger)log.Logger;
                logger.AddAppender(fileAppender);
            }

            AddFileAppenderInfo(filename, threshold, threshold, true);
        }

        /// <summary>
        /// Named-logger variant of the date-rolled range appender, with the same registry check and
        /// shared instance.
        /// </summary>
        public static void AddRollingFileAppender(string filename, LogLevel levelMin, LogLevel levelMax, params string[] loggerNames)
        {
            if (DoesFileAppenderAlreadyExist(filename, levelMin, levelMax, true) == true)
            {
                return;
            }

            ILayout pl = new PatternLayout(defaultLogPattern.Replace(";", separators));

            RollingFileAppender fileAppender = new RollingFileAppender();
            fileAppender.DatePattern = "-yyyy-MM-dd";
            fileAppender.File = filename;
            fileAppender.AppendToFile = true;
            fileAppender.Layout = pl;
            fileAppender.RollingStyle = log4net.Appender.RollingFileAppender.RollingMode.Date;
            fileAppender.Encoding = System.Text.Encoding.GetEncoding("iso-8859-1");

            LevelRangeFilter lFilter = new LevelRangeFilter();
            lFilter.LevelMin = ConvertLogLevel(levelMin);
            lFilter.LevelMax = ConvertLogLevel(levelMax);
            fileAppender.AddFilter(lFilter);

            fileAppender.MaxSizeRollBackups = 5;
            fileAppender.ImmediateFlush = true;
            fileAppender.ActivateOptions();

            foreach(string loggerName in loggerNames)
            {      
                ILog log = GetLogger(loggerName);
                Logger logger = (Logger)log.Logger;
                logger.AddAppender(fileAppender);
            }

            AddFileAppenderInfo(filename, levelMin, levelMax, true);
        }

        /// <summary>
        /// Named-logger variant of the size-rolled threshold appender; maxFileSize is in kilobytes,
        /// and the file is recorded with rollingByDate false.
        /// </summary>
        public static void AddRollingFileAppender(string filename, int maxFileSize, int maxSizeRollBackups, LogLevel threshold, params string[] loggerNames)
        {
            if (DoesFileAppenderAlreadyExist(filename, threshold, threshold, false) == true)
            {
                return;
            }

            ILayout pl = new PatternLayout(defaultLogPattern.Replace(";", separators));

            RollingFileAppender fileAppender = new RollingFileAppender();
            fileAppender.File = filename;
            fileAppender.AppendToFile = true;
            fileAppender.Layout = pl;
            fileAppender.RollingStyle = log4net.Appender.RollingFileAppender.RollingMode.Size;
            fileAppender.Encoding = System.Text.Encoding.GetEncoding("iso-8859-1");
            // 100 becomes 102400 bytes.
            fileAppender.MaxFileSize = maxFileSize * 1024;

            fileAppender.Threshold = ConvertLogLevel(threshold);

            fileAppender.MaxSizeRollBackups = maxSizeRollBackups;
            fileAppender.ImmediateFlush = true;
            fileAppender.ActivateOptions();

            foreach(string loggerName in loggerNames)
            {      
                ILog log = GetLogger(loggerName);
                Logger logger = (Logger)log.Logger;
                logger.AddAppender(fileAppender);
            }

            AddFileAppenderInfo(filename, threshold, threshold, false);
        }

        /// <summary>
        /// Named-logger variant of the size-rolled range appender.
        /// </summary>
        public static void AddRollingFileAppender(string filename, int maxFileSize, int maxSizeRollBackups, LogLevel levelMin, LogLevel levelMax, params string[] loggerNames)
        {
            if (DoesFileAppenderAlreadyExist(filename, levelMin, levelMax, false) == true)
            {
                return;
            }

            ILayout pl = new PatternLayout(defaultLogPattern.Replace(";", separators));

            RollingFileAppender fileAppender = new RollingFileAppender();
            fileAppender.File = filename;
            fileAppender.AppendToFile = true;
            fileAppender.Layout = pl;
            fileAppender.RollingStyle = log4net.Appender.RollingFileAppender.RollingMode.Size;
            fileAppender.Encoding = System.Text.Encoding.GetEncoding("iso-8859-1");
            fileAppender.MaxFileSize = maxFileSize * 1024;

            LevelRangeFilter lFilter = new LevelRangeFilter();
            lFilter.LevelMin = ConvertLogLevel(levelMin);
            lFilter.LevelMax = ConvertLogLevel(levelMax);
            fileAppender.AddFilter(lFilter);

            fileAppender.MaxSizeRollBackups = maxSizeRollBackups;
            fileAppender.ImmediateFlush = true;
            fileAppender.ActivateOptions();

            foreach(string loggerName in loggerNames)
            {      
                ILog log = GetLogger(loggerName);
                Logger logger = (Logger)log.Logger;
                logger.AddAppender(fileAppender);
            }

            AddFileAppenderInfo(filename, levelMin, levelMax, false);
        }

        /// <summary>
        /// Trace appender attached only to the named loggers; it has no duplicate check, so
        /// repeated calls attach more instances.
        /// </summary>
        public static void AddTraceAppender(LogLevel threshold, params string[] loggerNames)
        {

            TraceAppender ta = new TraceAppender();

            ta.ImmediateFlush = true;
            ta.Layout = new PatternLayout(defaultLogPattern.Replace(";", separators));
            ta.Threshold = ConvertLogLevel(threshold);

            ta.ActivateOptions();

            //Configure the trace appender
            foreach(string loggerName in loggerNames)
            {
                //Configure the trace appender
                ILog log = GetLogger( loggerName );
                Logger logger = (Logger)log.Logger;
                logger.AddAppender(ta);
            }
        }

        /// <summary>
        /// Range variant of the named-logger trace appender.
        /// </summary>
        public static void AddTraceAppender(LogLevel levelMin, LogLevel levelMax, params string[] loggerNames)
        {
            TraceAppender ta = new TraceAppender();

            ta.ImmediateFlush = true;
            ta.Layout = new PatternLayout(defaultLogPattern.Replace(";", separators));
            LevelRangeFilter lFilter = new LevelRangeFilter();

            lFilter.LevelMin = ConvertLogLevel(levelMin);
            lFilter.LevelMax = ConvertLogLevel(levelMax);

            ta.AddFilter(lFilter);

            ta.ActivateOptions();

            //Configure the trace appender
            foreach(string loggerName in loggerNames)
            {
                //Configure the trace appender
                ILog log = GetLogger( loggerName );
                Logger logger = (Logger)log.Logger;
                logger.AddAppender(ta);
            }
        }

        /// <summary>
        /// ASP.NET trace appender attached only to the named loggers.
        /// </summary>
        public static void AddAspNetTraceAppender(LogLevel threshold, params string[] loggerNames)
        {
            AspNetTraceAppender aspa = new AspNetTraceAppender();
            aspa.Layout = new PatternLayout(defaultLogPattern.Replace(";", separators));
            aspa.Threshold = ConvertLogLevel(threshold);

            aspa.ActivateOptions();

            //Configure the trace appender
            foreach(string loggerName in loggerNames)
            {
                //Configure the trace appender
                ILog log = GetLogger( loggerName );
                Logger logger = (Logger)log.Logger;
                logger.AddAppender(aspa);
            }
        }

        /// <summary>
        /// Range variant of the named-logger ASP.NET trace appender.
        /// </summary>
        public static void AddAspNetTraceAppender(LogLevel levelMin, LogLevel levelMax, params string[] loggerNames)
        {
            AspNetTraceAppender aspa = new AspNetTraceAppender();
            aspa.Layout = new PatternLayout(defaultLogPattern.Replace(";", separators));
            LevelRangeFilter lFilter = new LevelRangeFilter();

            lFilter.LevelMin = ConvertLogLevel(levelMin);
            lFilter.LevelMax = ConvertLogLevel(levelMax);

            aspa.AddFilter(lFilter);

            aspa.ActivateOptions();

            //Configure the trace appender
            foreach(string loggerName in loggerNames)
            {
                //Configure the trace appender
                ILog log = GetLogger( loggerName );
                Logger logger = (Logger)log.Logger;
                logger.AddAppender(aspa);
            }
        }

        /// <summary>
        /// UDP appender with an explicit local port, shared by all named loggers; no duplicate
        /// check.
        /// </summary>
        public static void AddUdpAppender(LogLevel threshold, int localPort, IPAddress remoteAddress, int remotePort, params string[] loggerNames)
        {
            UdpAppender udpAppender = new UdpAppender();
            udpAppender.Layout = new PatternLayout(udpAppenderLogPattern.Replace(";", separators));
            udpAppender.Threshold = ConvertLogLevel(threshold);
            udpAppender.LocalPort = localPort;
            udpAppender.RemoteAddress = remoteAddress;
            udpAppender.RemotePort = remotePort;

            udpAppender.Encoding = udpAppenderEncoding;

            udpAppender.ActivateOptions();

            foreach(string loggerName in loggerNames)
            {
                ILog log = GetLogger( loggerName );
                Logger logger = (Logger)log.Logger;
                logger.AddAppender(udpAppender);
            }
        }

        /// <summary>
        /// Range variant of the named-logger UDP appender with a local port.
        /// </summary>
        public static void AddUdpAppender(LogLevel levelMin, LogLevel levelMax, int localPort, IPAddress remoteAddress, int remotePort, params string[] loggerNames)
        {
            UdpAppender udpAppender = new UdpAppender();
            udpAppender.Layout = new PatternLayout(udpAppenderLogPattern.Replace(";", separators));

            LevelRangeFilter lFilter = new LevelRangeFilter();
            lFilter.LevelMin = ConvertLogLevel(levelMin);
            lFilter.LevelMax = ConvertLogLevel(levelMax);
            udpAppender.AddFilter(lFilter);

            udpAppender.LocalPort = localPort;
            udpAppender.RemoteAddress = remoteAddress;
            udpAppender.RemotePort = remotePort;

            udpAppender.Encoding = udpAppenderEncoding;

            udpAppender.ActivateOptions();

            foreach(string loggerName in loggerNames)
            {
                ILog log = GetLogger( loggerName );
                Logger logger = (Logger)log.Logger;
                logger.AddAppender(udpAppender);
            }
        }

        /// <summary>
        /// Named-logger UDP appender without a local port.
        /// </summary>
        public static void AddUdpAppender(LogLevel threshold, IPAddress remoteAddress, int remotePort, params string[] loggerNames)
        {
            UdpAppender udpAppender = new UdpAppender();
            udpAppender.Layout = new PatternLayout(udpAppenderLogPattern.Replace(";", separators));
            udpAppender.Threshold = ConvertLogLevel(threshold);

            udpAppender.RemoteAddress = remoteAddress;
            udpAppender.RemotePort = remotePort;

            udpAppender.Encoding = udpAppenderEncoding;

            udpAppender.ActivateOptions();

            foreach(string loggerName in loggerNames)
            {
                ILog log = GetLogger( loggerName );
                Logger logger = (Logger)log.Logger;
                logger.AddAppender(udpAppender);
            }
        }

        /// <summary>
        /// Range variant of the named-logger UDP appender without a local port.
        /// </summary>
        public static void AddUdpAppender(LogLevel levelMin, LogLevel levelMax, IPAddress remoteAddress, int remotePort, params string[] loggerNames)
        {
            UdpAppender udpAppender = new UdpAppender();
            udpAppender.Layout = new PatternLayout(udpAppenderLogPattern.Replace(";", separators));

            LevelRangeFilter lFilter = new LevelRangeFilter();
            lFilter.LevelMin = ConvertLogLevel(levelMin);
            lFilter.LevelMax = ConvertLogLevel(levelMax);
            udpAppender.AddFilter(lFilter);
            udpAppender.RemoteAddress = remoteAddress;
            udpAppender.RemotePort = remotePort;
            udpAppender.Encoding = udpAppenderEncoding;

            udpAppender.ActivateOptions();

            foreach(string loggerName in loggerNames)
            {
                ILog log = GetLogger( loggerName );
                Logger logger = (Logger)log.Logger;
                logger.AddAppender(udpAppender);
            }
        }

        /// <summary>
        /// Named-logger mail appender. It shares the SMTP registry with the root overloads, so the
        /// same host, from, to and subject cannot be set up twice in either form.
        /// </summary>
        public static void AddSmtpAppender(string smtpHost, string from, string to, string subject, int numberOfPreviousMessagesToInclude, LogLevel threshold, params string[] loggerNames)
        {
            if (DoesSmptAppenderAlreadyExist(smtpHost, from, to, subject, threshold, threshold) == true)
            {
                return;
            }

            SmtpAppender smtpAppender = new SmtpAppender();
            smtpAppender.Layout = new PatternLayout(defaultLogPattern.Replace(";", separators));
            smtpAppender.Threshold = ConvertLogLevel(threshold);
            smtpAppender.SmtpHost = smtpHost;
            smtpAppender.From = from;
            smtpAppender.To = to;
            smtpAppender.Subject = subject;
            smtpAppender.BufferSize = numberOfPreviousMessagesToInclude;
            smtpAppender.ActivateOptions();

            // One mail appender, and so one event buffer, serves every named logger.
            foreach(string loggerName in loggerNames)
            {
                ILog log = GetLogger( loggerName );
                Logger logger = (Logger)log.Logger;
                logger.AddAppender(smtpAppender);
            }

            AddSmtpAppenderInfo(smtpHost, from, to, subject, threshold, threshold);
        }

        /// <summary>
        /// Range variant of the named-logger mail appender.
        /// </summary>
        public static void AddSmtpAppender(string smtpHost, string from, string to, string subject, int numberOfPreviousMessagesToInclude, LogLevel levelMin, LogLevel levelMax, params string[] loggerNames)
        {
            if (DoesSmptAppenderAlreadyExist(smtpHost, from, to, subject, levelMin, levelMax) == true)
            {
                return;
            }

            SmtpAppender smtpAppender = new SmtpAppender();
            smtpAppender.Layout = new PatternLayout(defaultLogPattern.Replace(";", separators));
            LevelRangeFilter lFilter = new LevelRangeFilter();
            lFilter.LevelMin = ConvertLogLevel(levelMin);
            lFilter.LevelMax = ConvertLogLevel(levelMax);
            smtpAppender.AddFilter(lFilter);
            smtpAppender.SmtpHost = smtpHost;
            smtpAppender.From = from;
            smtpAppender.To = to;
            smtpAppender.Subject = subject;
            smtpAppender.BufferSize = numberOfPreviousMessagesToInclude;
            smtpAppender.ActivateOptions();

            foreach(string loggerName in loggerNames)
            {
                ILog log = GetLogger( loggerName );
                Logger logger = (Logger)log.Logger;
                logger.AddAppender(smtpAppender);
            }

            AddSmtpAppenderInfo(smtpHost, from, to, subject, levelMin, levelMax);
        }

        /// <summary>
        /// Named-logger net-send appender; null arguments keep log4net's defaults.
        /// </summary>
        public static void AddNetSendAppender(string server, string sender, string recipient, LogLevel threshold, params string[] loggerNames)
        {
            NetSendAppender netSendAppender = new NetSendAppender();
            netSendAppender.Layout = new PatternLayout(defaultLogPattern.Replace(";", separators));
            netSendAppender.Threshold = ConvertLogLevel(threshold);

            if (server != null)
            {
                netSendAppender.Server = server;
            }
            if (sender != null)
            {
                netSendAppender.Sender = sender;
            }
            if (recipient != null)
            {
                netSendAppender.Recipient = recipient;
            }

            netSendAppender.ActivateOptions();

            foreach(string loggerName in loggerNames)
            {
                //Configure the NetSend appender
                ILog log = GetLogger( loggerName );
                Logger logger = (Logger)log.Logger;
                logger.AddAppender(netSendAppender);
            }
        }

        /// <summary>
        /// Range variant of the named-logger net-send appender.
        /// </summary>
        public static void AddNetSendAppender(string server, string sender, string recipient, LogLevel levelMin, LogLevel levelMax, params string[] loggerNames)
        {
            NetSendAppender netSendAppender = new NetSendAppender();
            netSendAppender.Layout = new PatternLayout(defaultLogPattern.Replace(";", separators));

            LevelRangeFilter lFilter = new LevelRangeFilter();
            lFilter.LevelMin = ConvertLogLevel(levelMin);
            lFilter.LevelMax = ConvertLogLevel(levelMax);
            netSendAppender.AddFilter(lFilter);

            if (server != null)
            {
                netSendAppender.Server = server;
            }
            if (sender != null)
            {
                netSendAppender.Sender = sender;
            }
            if (recipient != null)
            {
                netSendAppender.Recipient = recipient;
            }
            netSendAppender.ActivateOptions();

            foreach(string loggerName in loggerNames)
            {
                //Configure the NetSend appender
                ILog log = GetLogger( loggerName );
                Logger logger = (Logger)log.Logger;
                logger.AddAppender(netSendAppender);
            }
        }

        /// <summary>
        /// Writes to the console through the root logger. There is no duplicate check, so repeated
        /// calls print each event repeatedly.
        /// </summary>
        public static void AddConsoleAppender(LogLevel threshold)
        {    
            ConsoleAppender appender = new ConsoleAppender();
            appender.Layout = new PatternLayout(defaultLogPattern.Replace(";", separators));
            appender.Threshold = ConvertLogLevel(threshold);
            appender.ActivateOptions();

            BasicConfigurator.Configure(appender);
        }

        // This Function adds Event Log Appender to current configuration
        public static void AddEventLogAppender(LogLevel threshold, string applicationName, string logName)
        {
            // The appender is only configured after all four checks below have passed.
            EventLogAppender appender = new EventLogAppender();

            // The checks run in this order: source name, source lookup, log name, log existence.
            if (string.IsNullOrEmpty(applicationName))
            {
                throw new ArgumentNullException("applicationName");
            }

            try
            {
                // The boolean result is discarded; only an exception from the lookup is rethrown,
                // wrapped with the source name.
                EventLog.SourceExists(applicationName);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Source '{0}' does not exist.", applicationName), ex);
            }

            if (string.IsNullOrEmpty(logName))
            {
                throw new ArgumentNullException("logName");
            }

            // A log name that the event log service does not know stops setup with a plain
            // Exception.
            if (!EventLog.Exists(logName))
            {
                throw new Exception(string.Format("Event log '{0}' does not exist.", logName));
            }

            appender.Layout = new PatternLayout(defaultLogPattern.Replace(";", separators));
            appender.Threshold = ConvertLogLevel(threshold);

            // EventLogAppender::applicationName is set to the event log source name
            appender.ApplicationName = applicationName;
            // EventLogAppender::logName is set to the event log that holds the event log source
            appender.LogName = logName;

            // The source and log name take effect when log4net activates the appender.
            appender.ActivateOptions();

            // Configure the appender
            BasicConfigurator.Configure(appender);
        }
        #region Appenders with optional minimal locking
        // BASIC Appenders
        public static void AddRollingFileAppender(string filename, LogLevel threshold, bool minimalLock)
        {
            // Date-rolled threshold appender with optional minimal locking; otherwise it matches
            // the overload without the flag and shares its registry.
            if (DoesFileAppenderAlreadyExist(filename, threshold, threshold, true) == true)
            {
                return;
            }

            ILayout pl = new PatternLayout(defaultLogPattern.Replace(";", separators));

            RollingFileAppender fileAppender = new RollingFileAppender();
            fileAppender.DatePattern = "-yyyy-MM-dd";
            fileAppender.File = filename;
            fileAppender.AppendToFile = true;
            fileAppender.Layout = pl;
            fileAppender.RollingStyle = log4net.Appender.RollingFileAppender.RollingMode.Date;
            fileAppender.Encoding = System.Text.Encoding.GetEncoding("iso-8859-1");
            fileAppender.Threshold = ConvertLogLevel(threshold);
            fileAppender.MaxSizeRollBackups = 5;
            fileAppender.ImmediateFlush = true;
            // MinimalLock opens and closes the file around each write so other processes can write
            // to it too, at the cost of slower writes. Without it, log4net's exclusive lock keeps
            // the file open.
            if (minimalLock)
            {
                fileAppender.LockingModel = new FileAppender.MinimalLock();                
            }     
            fileAppender.ActivateOptions();

            BasicConfigurator.Configure(fileAppender);

            AddFileAppenderInfo(filename, threshold, threshold, true);
        }

        /// <summary>
        /// Date-rolled range appender with optional minimal locking.
        /// </summary>
        public static void AddRollingFileAppender(string filename, LogLevel levelMin, LogLevel levelMax, bool minimalLock)
        {
            if (DoesFileAppenderAlreadyExist(filename, levelMin, levelMax, true) == true)
            {
                return;
            }

            ILayout pl = new PatternLayout(defaultLogPattern.Replace(";", separators));

            RollingFileAppender fileAppender = new RollingFileAppender();
            fileAppender.DatePattern = "-yyyy-MM-dd";
            fileAppender.File = filename;
            fileAppender.AppendToFile = true;
            fileAppender.Layout = pl;
            fileAppender.RollingStyle = log4net.Appender.RollingFileAppender.RollingMode.Date;
            fileAppender.Encoding = System.Text.Encoding.GetEncoding("iso-8859-1");

            LevelRangeFilter lFilter = new LevelRangeFilter();
            lFilter.LevelMin = ConvertLogLevel(levelMin);
            lFilter.LevelMax = ConvertLogLevel(levelMax);
            fileAppender.AddFilter(lFilter);

            fileAppender.MaxSizeRollBackups = 5;
            fileAppender.ImmediateFlush = true;
            // Must be set before ActivateOptions so the chosen locking model is used when the file
            // is opened.
            if (minimalLock)
            {
                fileAppender.LockingModel = new FileAppender.MinimalLock();                
            }     
            fileAppender.ActivateOptions();

            BasicConfigurator.Configure(fileAppender);

            AddFileAppenderInfo(filename, levelMin, levelMax, true);
        }

        /// <summary>
        /// Size-rolled threshold appender with optional minimal locking; maxFileSize is in
        /// kilobytes.
        /// </summary>
        public static void AddRollingFileAppender(string filename, int maxFileSize, int maxSizeRollBackups, LogLevel threshold, bool minimalLock)
        {
            if (DoesFileAppenderAlreadyExist(filename, threshold, threshold, false) == true)
            {
                return;
            }

            ILayout pl = new PatternLayout(defaultLogPattern.Replace(";", separators));

            RollingFileAppender fileAppender = new RollingFileAppender();
            fileAppender.File = filename;
            fileAppender.AppendToFile = true;
            fileAppender.Layout = pl;
            fileAppender.RollingStyle = log4net.Appender.RollingFileAppender.RollingMode.Size;
            fileAppender.Encoding = System.Text.Encoding.GetEncoding("iso-8859-1");
            fileAppender.MaxFileSize = maxFileSize * 1024;
            fileAppender.Threshold = ConvertLogLevel(threshold);
            fileAppender.MaxSizeRollBackups = maxSizeRollBackups;
            fileAppender.ImmediateFlush = true;
            if (minimalLock)
            {
                fileAppender.LockingModel = new FileAppender.MinimalLock();                
            }     
            fileAppender.ActivateOptions();

            BasicConfigurator.Configure(fileAppender);

            AddFileAppenderInfo(filename, threshold, threshold, false);
        }

        /// <summary>
        /// Size-rolled range appender with optional minimal locking.
        /// </summary>
        public static void AddRollingFileAppender(string filename, int maxFileSize, int maxSizeRollBackups, LogLevel levelMin, LogLevel levelMax, bool minimalLock)
        {
            if (DoesFileAppenderAlreadyExist(filename, levelMin, levelMax, false) == true)
            {
                return;
            }

            ILayout pl = new PatternLayout(defaultLogPattern.Replace(";", separators));

            RollingFileAppender fileAppender = new RollingFileAppender();
            fileAppender.File = filename;
            fileAppender.AppendToFile = true;
            fileAppender.Layout = pl;
            fileAppender.RollingStyle = log4net.Appender.RollingFileAppender.RollingMode.Size;
            fileAppender.Encoding = System.Text.Encoding.GetEncoding("iso-8859-1");
            fileAppender.MaxFileSize = maxFileSize * 1024;

            LevelRangeFilter lFilter = new LevelRangeFilter();
            lFilter.LevelMin = ConvertLogLevel(levelMin);
            lFilter.LevelMax = ConvertLogLevel(levelMax);
            fileAppender.AddFilter(lFilter);

            fileAppender.MaxSizeRollBackups = maxSizeRollBackups;
            fileAppender.ImmediateFlush = true;
            if (minimalLock)
            {
                fileAppender.LockingModel = new FileAppender.MinimalLock();                
            }     
            fileAppender.ActivateOptions();

            BasicConfigurator.Configure(fileAppender);

            AddFileAppenderInfo(filename, levelMin, levelMax, false);
        }

        // BASIC Appenders with loggergnames
        public static void AddRollingFileAppender(string filename, LogLevel threshold, bool minimalLock, params string[] loggerNames)
        {
            // Named-logger date-rolled threshold appender with optional minimal locking.
            if (DoesFileAppenderAlreadyExist(filename, threshold, threshold, true) == true)
            {
                return;
            }

            ILayout pl = new PatternLayout(defaultLogPattern.Replace(";", separators));

            RollingFileAppender fileAppender = new RollingFileAppender();
            fileAppender.DatePattern = "-yyyy-MM-dd";
            fileAppender.File = filename;
            fileAppender.AppendToFile = true;
            fileAppender.Layout = pl;
            fileAppender.RollingStyle = log4net.Appender.RollingFileAppender.RollingMode.Date;
            fileAppender.Encoding = System.Text.Encoding.GetEncoding("iso-8859-1");
            fileAppender.Threshold = ConvertLogLevel(threshold);
            fileAppender.MaxSizeRollBackups = 5;
            fileAppender.ImmediateFlush = true;
            if (minimalLock)
            {
                fileAppender.LockingModel = new FileAppender.MinimalLock();                
            }     
            fileAppender.ActivateOptions();

            foreach(string loggerName in loggerNames)
            {      
                ILog log = GetLogger(loggerName);
                Logger logger = (Logger)log.Logger;
                logger.AddAppender(fileAppender);
            }

            AddFileAppenderInfo(filename, threshold, threshold, true);
        }

        /// <summary>
        /// Named-logger date-rolled range appender with optional minimal locking.
        /// </summary>
        public static void AddRollingFileAppender(string filename, LogLevel levelMin, LogLevel levelMax, bool minimalLock, params string[] loggerNames)
        {
            if (DoesFileAppenderAlreadyExist(filename, levelMin, levelMax, true) == true)
            {
                return;
            }

            ILayout pl = new PatternLayout(defaultLogPattern.Replace(";", separators));

            RollingFileAppender fileAppender = new RollingFileAppender();
            fileAppender.DatePattern = "-yyyy-MM-dd";
            fileAppender.File = filename;
            fileAppender.AppendToFile = true;
            fileAppender.Layout = pl;
            fileAppender.RollingStyle = log4net.Appender.RollingFileAppender.RollingMode.Date;
            fileAppender.Encoding = System.Text.Encoding.GetEncoding("iso-8859-1");

            LevelRangeFilter lFilter = new LevelRangeFilter();
            lFilter.LevelMin = ConvertLogLevel(levelMin);
            lFilter.LevelMax = ConvertLogLevel(levelMax);
            fileAppender.AddFilter(lFilter);

            fileAppender.MaxSizeRollBackups = 5;
            fileAppender.ImmediateFlush = true;
            if (minimalLock)
            {
                fileAppender.LockingModel = new FileAppender.MinimalLock();                
            }     
            fileAppender.ActivateOptions();

            foreach(string loggerName in loggerNames)
            {      
                ILog log = GetLogger(loggerName);
                Logger logger = (Logger)log.Logger;
                logger.AddAppender(fileAppender);
            }

            AddFileAppenderInfo(filename, levelMin, levelMax, true);
        }

        /// <summary>
        /// Named-logger size-rolled threshold appender with optional minimal locking.
        /// </summary>
        public static void AddRollingFileAppender(string filename, int maxFileSize, int maxSizeRollBackups, LogLevel threshold, bool minimalLock, params string[] loggerNames)
        {
            if (DoesFileAppenderAlreadyExist(filename, threshold, threshold, false) == true)
            {
                return;
            }

            ILayout pl = new PatternLayout(defaultLogPattern.Replace(";", separators));

            RollingFileAppender fileAppender = new RollingFileAppender();
            fileAppender.File = filename;
            fileAppender.AppendToFile = true;
            fileAppender.Layout = pl;
            fileAppender.RollingStyle = log4net.Appender.RollingFileAppender.RollingMode.Size;
            fileAppender.Encoding = System.Text.Encoding.GetEncoding("iso-8859-1");
            fileAppender.MaxFileSize = maxFileSize * 1024;

            fileAppender.Threshold = ConvertLogLevel(threshold);

            fileAppender.MaxSizeRollBackups = maxSizeRollBackups;
            fileAppender.ImmediateFlush = true;
            if (minimalLock)
            {
                fileAppender.LockingModel = new FileAppender.MinimalLock();                
            }   
            fileAppender.ActivateOptions();

            foreach(string loggerName in loggerNames)
            {      
                ILog log = GetLogger(loggerName);
                Logger logger = (Logger)log.Logger;
                logger.AddAppender(fileAppender);
            }

            AddFileAppenderInfo(filename, threshold, threshold, false);
        }

        /// <summary>
        /// Named-logger size-rolled range appender with optional minimal locking.
        /// </summary>
        public static void AddRollingFileAppender(string filename, int maxFileSize, int maxSizeRollBackups, LogLevel levelMin, LogLevel levelMax, bool minimalLock, params string[] loggerNames)
        {
            if (DoesFileAppenderAlreadyExist(filename, levelMin, levelMax, false) == true)
            {
                return;
            }

            ILayout pl = new PatternLayout(defaultLogPattern.Replace(";", separators));

            RollingFileAppender fileAppender = new RollingFileAppender();
            fileAppender.File = filename;
            fileAppender.AppendToFile = true;
            fileAppender.Layout = pl;
            fileAppender.RollingStyle = log4net.Appender.RollingFileAppender.RollingMode.Size;
            fileAppender.Encoding = System.Text.Encoding.GetEncoding("iso-8859-1");
            fileAppender.MaxFileSize = maxFileSize * 1024;

            LevelRangeFilter lFilter = new LevelRangeFilter();
            lFilter.LevelMin = ConvertLogLevel(levelMin);
            lFilter.LevelMax = ConvertLogLevel(levelMax);
            fileAppender.AddFilter(lFilter);

            fileAppender.MaxSizeRollBackups = maxSizeRollBackups;
            fileAppender.ImmediateFlush = true;
            if (minimalLock)
            {
                fileAppender.LockingModel = new FileAppender.MinimalLock();                
            }     
            fileAppender.ActivateOptions();

            foreach(string loggerName in loggerNames)
            {      
                ILog log = GetLogger(loggerName);
                Logger logger = (Logger)log.Logger;
                logger.AddAppender(fileAppender);
            }

            AddFileAppenderInfo(filename, levelMin, levelMax, false);
        }
        #endregion

        /// <summary>
        /// Two gates apply: the config flag first, then log4net's own level and appender checks,
        /// and both must pass. Info text gets no caller-name suffix.
        /// </summary>
        public void Info(string message)
        {
            if (this.configuration.InfoEnabled)
            {
                log4NetLog.Info(message);
            }
        }

        public void Info(string message, Exception ex)
        {
            if (this.configuration.InfoEnabled)
            {
                log4NetLog.Info(message, ex);
            }
        }

        /// <summary>
        /// When InfoEnabled is off, log4net is not called and the arguments are never formatted.
        /// </summary>
        public void InfoFormat(string message, params object[] args)
        {
            if (this.configuration.InfoEnabled)
            {
                log4NetLog.InfoFormat(message, args);
            }
        }

        /// <summary>
        /// Appends the caller, for example "Cache miss ~~~ MyApp.Cache.Get". The stack walk runs
        /// whenever DebugEnabled is set, even if log4net later drops the event.
        /// </summary>
        public void Debug(string message)
        {
            if (this.configuration.DebugEnabled)
            {
                log4NetLog.Debug(message + separators + GetCallingMethodName());
            }
        }

        public void DebugFormat(string message, params object[] args)
        {
            if (this.configuration.DebugEnabled)
            {
                // The suffix becomes part of the format string after the message placeholders, so
                // the argument positions are unchanged.
                log4NetLog.DebugFormat(message + separators + GetCallingMethodName(), args);
            }
        }

        /// <summary>
        /// With measureCostOfTime set and the clock running, the clock is stopped and its reading
        /// is added before the caller suffix.
        /// </summary>
        public void Debug(string message, bool measureCostOfTime)
        {
            if (this.configuration.DebugEnabled)
            {
                if (measureCostOfTime == true && this.stopClockRunning == true)
                {
                    // Stopping also clears stopClockRunning, so a second timed Debug call without
                    // a new StartStopClock logs no time.
                    this.StopStopClock();

                    // Ensures the text ends as a sentence: "Loaded " becomes "Loaded." while
                    // "Loaded." is left unchanged. A null message throws here.
                    if (message.EndsWith(".") == false)
                    {
                        message = message.TrimEnd() + ".";
                    }

                    // With a reading of 0.25 the text becomes "Loaded. Gemessene Zeit: 0.25
                    // Sekunden."; the double is formatted with the current culture.
                    message = message + " Gemessene Zeit: " + this.CostOfTime + " Sekunden.";
                }

                log4NetLog.Debug(message + separators + GetCallingMethodName());
            }
        }

        /// <summary>
        /// Timed variant of DebugFormat; the timing text is added to the format string before the
        /// caller suffix.
        /// </summary>
        public void DebugFormat(string message, bool measureCostOfTime, params object[] args)
        {
            if (this.configuration.DebugEnabled)
            {
                if (measureCostOfTime == true && this.stopClockRunning == true)
                {
                    this.StopStopClock();

                    if (message.EndsWith(".") == false)
                    {
                        message = message.TrimEnd() + ".";
                    }

                    message = message + " Gemessene Zeit: " + this.CostOfTime + " Sekunden.";
                }

                log4NetLog.DebugFormat(message + separators + GetCallingMethodName(), args);
            }
        }

        /// <summary>
        /// Passes the exception to log4net alongside the suffixed message.
        /// </summary>
        public void Debug(string message, Exception ex)
        {
            if (this.configuration.DebugEnabled)
            {
                log4NetLog.Debug(message + separators + GetCallingMethodName(), ex);
            }
        }

        /// <summary>
        /// Timed Debug with an exception, following the same steps as the timed overloads above.
        /// </summary>
        public void Debug(string message, Exception ex, bool measureCostOfTime)
        {
            if (this.configuration.DebugEnabled)
            {
                if (measureCostOfTime == true && this.stopClockRunning == true)
                {
                    this.StopStopClock();

                    if (message.EndsWith(".") == false)
                    {
                        message = message.TrimEnd() + ".";
                    }

                    message = message + " Gemessene Zeit: " + this.CostOfTime + " Sekunden.";
                }
                log4NetLog.Debug(message + separators + GetCallingMethodName(), ex);
            }
        }

        /// <summary>
        /// Warn is not gated by the configuration section and gets no caller suffix; only log4net's
        /// levels decide whether it is written.
        /// </summary>
        public void Warn(string message)
        {
            log4NetLog.Warn(message);
        }

        public void WarnFormat(string message, params object[] args)
        {
            log4NetLog.WarnFormat(message, args);
        }

        public void Warn(string message, Exception ex)
        {
            log4NetLog.Warn(message, ex);
        }

        /// <summary>
        /// Error always goes to log4net with the caller suffix. The stack walk happens before
        /// log4net checks its level, so it is paid even when Error output is disabled.
        /// </summary>
        public void Error(string message)
        {
            log4NetLog.Error(message + separators + GetCallingMethodName());
        }

        /// <summary>
        /// The suffix is added to the format string; the arguments keep their positions.
        /// </summary>
        public void ErrorFormat(string message, params object[] args)
        {
            log4NetLog.ErrorFormat(message + separators + GetCallingMethodName(), args);
        }

        public void Error(string message, Exception ex)
        {
            log4NetLog.Error(message + separators + GetCallingMethodName(), ex);
        }

        /// <summary>
        /// Fatal follows the same path as Error: no config gate, but always a caller suffix.
        /// </summary>
        public void Fatal(string message)
        {
            log4NetLog.Fatal(message + separators + GetCallingMethodName());
        }

        public void FatalFormat(string message, params object[] args)
        {
            log4NetLog.FatalFormat(message + separators + GetCallingMethodName(), args);
        }

        public void Fatal(string message, Exception ex)
        {
            log4NetLog.Fatal(message + separators + GetCallingMethodName(), ex);
        }

        /// <summary>
        /// Reflects log4net's level only and ignores configuration.DebugEnabled, so true does not
        /// guarantee that Debug writes anything.
        /// </summary>
        public bool IsDebugEnabled
        {
            get
            {
                return log4NetLog.IsDebugEnabled;
            }
        }

        public bool IsErrorEnabled
        {
            get
            {
                return log4NetLog.IsErrorEnabled;
            }
        }
        
        public bool IsFatalEnabled
        {
            get
            {
                return log4NetLog.IsFatalEnabled;
            }
        }

        /// <summary>
        /// Like IsDebugEnabled, this ignores configuration.InfoEnabled.
        /// </summary>
        public bool IsInfoEnabled
        {
            get
            {
                return log4NetLog.IsInfoEnabled;
            }
        }

        public bool IsWarnEnabled
        {
            get
            {
                return log4NetLog.IsWarnEnabled;
            }
        }
        #endregion

    }
}
