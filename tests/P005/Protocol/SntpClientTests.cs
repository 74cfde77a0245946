/*
 * Runs SNTPClient against an in-process stub server on a loopback port the OS picks, since port 0
 * is passed and the real port is read back from server.Port. One test expects the measured offset
 * within 500 of the 5000 handed to the stub. The other expects Connect to throw when nothing
 * listens on the port.
 */
using System;
using System.Net;
using System.Net.Sockets;
using InternetTime;
using Stubs;
using Xunit;

namespace Tests.P005.Protocol
{
    public class SntpClientTests
    {
        [Fact]
        public void Connect_MeasuresTheServersClockOffset()
        {
            using (var server = new SntpServer(IPAddress.Loopback, 0, 5000))
            {
                var client = new SNTPClient("127.0.0.1:" + server.Port);
                client.Connect(false);
                Assert.InRange(client.LocalClockOffset, 4500, 5500);
            }
        }

        [Fact]
        public void Connect_WithoutServerThrows()
        {
            int port;
            // Binding to port 0 gets a free port, and disposing the socket before Connect leaves
            // nothing answering on it.
            using (var udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                port = ((IPEndPoint)udp.Client.LocalEndPoint).Port;
            // Form_Main falls back to the local clock on any exception.
            Assert.ThrowsAny<Exception>(() => new SNTPClient("127.0.0.1:" + port).Connect(false));
        }
    }
}
