using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The internal web server, on a free loopback port.
    /// </summary>
    public class ServerTests
    {
        [Fact]
        public void ServerAnswers404UntilReleasedTwice()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Environment.SetEnvironmentVariable("CALVODOR_SERVER_PORT", port.ToString());
            CalvoDor.IXInternalServer.initialize();
            CalvoDor.IXInternalServer.blockUntilStarted();
            using (var client = new TcpClient("127.0.0.1", port))
            {
                var stream = client.GetStream();
                byte[] request = System.Text.Encoding.ASCII.GetBytes("GET /nothing HTTP/1.0\r\n\r\n");
                stream.Write(request, 0, request.Length);
                string answer = new StreamReader(stream).ReadToEnd();
                Assert.StartsWith("HTTP/1.0 404 Not Found\r\n", answer);
            }
            CalvoDor.IXInternalServer.release();
            Assert.Throws<SocketException>(() => new TcpClient("127.0.0.1", port));
            CalvoDor.IXInternalServer.release();
        }
    }
}
