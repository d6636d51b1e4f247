/*
 * Sends log events as UDP datagrams to a fixed address and port, and ProtocolLayout formats each
 * one with the agent's id and name. Client, participant, offer and reference values are kept in
 * log4net's thread context through static properties. They must be set on the thread that logs,
 * and the layout reads them when it formats each event. Activation checks that the agent identity
 * is present, then forces the layout, an Info threshold and unfragmented datagrams.
 */
using System.Net;
using log4net.Appender;
using log4net.Core;
using log4net.Layout;

namespace AlneTia.Common
{
    public sealed class ProtocolAppender : UdpAppender
    {
        private int agentId;
        private string agentName;
        /// <summary>
        /// Stores the identity before calling ActivateOptions, because activation rejects a zero id
        /// or an empty name.
        /// </summary>
        public ProtocolAppender(int agentId, string agentName, IPAddress ipAddress, int port)
        {
            this.agentId = agentId;
            this.agentName = agentName;
            RemoteAddress = ipAddress;
            RemotePort = port;
            ActivateOptions();
        }

        /// <summary>
        /// Leaves the agent identity and the remote endpoint to be set through properties, after
        /// which ActivateOptions must be called.
        /// </summary>
        public ProtocolAppender() { }

        /// <summary>
        /// Values are per thread, so a value set on one thread is not seen by events logged from
        /// another.
        /// </summary>
        public static string ClientId
        {
            get { return log4net.ThreadContext.Properties["ClientId"] as string; }
            set { log4net.ThreadContext.Properties["ClientId"] = value; }
        }

        public static IPAddress ClientIp
        {
            get { return log4net.ThreadContext.Properties["ClientIp"] as IPAddress; }
            set { log4net.ThreadContext.Properties["ClientIp"] = value; }
        }

        public static string ParticipantId
        {
            get { return log4net.ThreadContext.Properties["ParticipantId"] as string; }
            set { log4net.ThreadContext.Properties["ParticipantId"] = value; }
        }

        public static string OfferId
        {
            get { return log4net.ThreadContext.Properties["OfferId"] as string; }
            set { log4net.ThreadContext.Properties["OfferId"] = value; }
        }

        public static string ReferenceNumber
        {
            get { return log4net.ThreadContext.Properties["ReferenceNumber"] as string; }
            set { log4net.ThreadContext.Properties["ReferenceNumber"] = value; }
        }

        public static string ReferenceFile
        {
            get { return log4net.ThreadContext.Properties["ReferenceFile"] as string; }
            set { log4net.ThreadContext.Properties["ReferenceFile"] = value; }
        }

        public int AgentId
        {
            get { return agentId; }
            set { agentId = value; }
        }

        public string AgentName
        {
            get { return agentName; }
            set { agentName = value; }
        }
        /// <summary>
        /// The base activation runs first and prepares the UDP client that the DontFragment setting
        /// below uses.
        /// </summary>
        public override void ActivateOptions()
        {
            base.ActivateOptions();

            // Zero counts as unset, so an agent id of 0 cannot be used.
            if (AgentId == 0) {
                throw new ProtocolAppenderException("Property AgentId must be set for the ProtocolAppender");
            }

            if (string.IsNullOrEmpty(AgentName)) {
                throw new ProtocolAppenderException("Property AgentName must be set for the ProtocolAppender");
            }
            
            // Replaces any configured layout and threshold, so events below Info, such as Debug,
            // are dropped.
            Layout = new ProtocolLayout(AgentId, AgentName);
            Threshold = Level.Info;
            Client.DontFragment = true;

        }
    }
}
