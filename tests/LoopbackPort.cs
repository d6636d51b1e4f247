using System.Net;
using System.Net.Sockets;

namespace AlneTia.Tests
{
	/// <summary>A 127.0.0.1 port that nothing listens on at the moment of asking.</summary>
	internal static class LoopbackPort
	{
		public static int Free()
		{
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			return port;
		}
	}
}
