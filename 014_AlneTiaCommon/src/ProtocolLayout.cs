/*
 * Renders each logging event as one line of sixteen fields, each followed by " ~~~ ", including
 * the last. The fields run from the UTC timestamp, level, agent id and name, machine, thread and
 * user, through the source location and the six values read from ProtocolAppender's thread
 * context, to the exception chain and the rendered message.
 */
using System;
using System.Globalization;
using System.IO;
using log4net.Core;
using log4net.Layout;

namespace AlneTia.Common
{
    public class ProtocolLayout : LayoutSkeleton
    {
        private const string SEPARATOR = " ~~~ ";
        private readonly int agentId;
        private readonly string agentName;
        public ProtocolLayout(int agentId, string agentName)
        {
            this.agentId = agentId;
            this.agentName = agentName;
        }

        /// <summary>
        /// Returning false tells log4net that this layout writes the exception text itself, which
        /// GetExceptionInfo does on one line.
        /// </summary>
        public override bool IgnoresException
        {
            get { return false; }
        }

        /// <summary>
        /// Walks from the outermost exception inward, joining each type name and message with "
        /// =&gt; ". For example, an InvalidOperationException wrapping an IOException yields
        /// "InvalidOperationException: a =&gt; IOException: b". Returns empty when the event has no
        /// exception.
        /// </summary>
        static private string GetExceptionInfo(LoggingEvent loggingEvent)
        {
            Exception ex = loggingEvent.ExceptionObject;
            if (ex != null)
            {
                string info = String.Empty;
                Exception innerException = ex;
                while (innerException != null)
                {
                    if (info.Length > 0)
                    {
                        info += " => ";
                    }
                    info += innerException.GetType().Name + ": " + innerException.Message;
                    innerException = innerException.InnerException;
                }
                return info;
            }
            else
            {
                return String.Empty;
            }
        }

        static private string GetMessage(LoggingEvent loggingEvent)
        {
            return loggingEvent.RenderedMessage;
        }

        static private string GetSourceInformation(LoggingEvent loggingEvent)
        {
            return loggingEvent.LocationInformation != null && loggingEvent.LocationInformation.FullInfo != null
                ? String.Format("{0}.{1}(), Line {2}",
                loggingEvent.LocationInformation.ClassName.Substring(
                loggingEvent.LocationInformation.ClassName.LastIndexOf('.') + 1),
                loggingEvent.LocationInformation.MethodName,
                loggingEvent.LocationInformation.LineNumber)
                : loggingEvent.LoggerName;
        }
        /// <summary>
        /// Nothing to prepare, because the agent values come from the constructor.
        /// </summary>
        public override void ActivateOptions() { }

        public override void Format(TextWriter writer, LoggingEvent loggingEvent)
        {
            // Converted to UTC and formatted with the invariant culture, so the timestamp text
            // doesn't depend on the server's time zone or locale.
            writer.Write(loggingEvent.TimeStamp.ToUniversalTime().ToString("yyyy/MM/dd HH:mm:ss.fff", CultureInfo.InvariantCulture));
            writer.Write(SEPARATOR);
            writer.Write(loggingEvent.Level);
            writer.Write(SEPARATOR);
            writer.Write(agentId);
            writer.Write(SEPARATOR);
            writer.Write(agentName);
            writer.Write(SEPARATOR);
            writer.Write(System.Environment.MachineName);
            writer.Write(SEPARATOR);
            writer.Write(loggingEvent.ThreadName);
            writer.Write(SEPARATOR);

            writer.Write(loggingEvent.UserName);
            writer.Write(SEPARATOR);

            writer.Write(GetSourceInformation(loggingEvent));
            writer.Write(SEPARATOR);

            // Thread-context values not set on the logging thread write as empty fields, which
            // keeps the field count fixed.
            writer.Write(ProtocolAppender.ClientId);
            writer.Write(SEPARATOR);

            writer.Write(ProtocolAppender.ClientIp);
            writer.Write(SEPARATOR);

            writer.Write(ProtocolAppender.ParticipantId);
            writer.Write(SEPARATOR);

            writer.Write(ProtocolAppender.OfferId);
            writer.Write(SEPARATOR);

            writer.Write(ProtocolAppender.ReferenceNumber);
            writer.Write(SEPARATOR);

            writer.Write(ProtocolAppender.ReferenceFile);
            writer.Write(SEPARATOR);

            writer.Write(GetExceptionInfo(loggingEvent));
            writer.Write(SEPARATOR);

            writer.Write(GetMessage(loggingEvent));
            writer.Write(SEPARATOR);
        }
    }
}
