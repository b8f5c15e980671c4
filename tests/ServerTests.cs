/*
 * Starts the internal server on a loopback port found free just before, sends it raw HTTP/1.0
 * requests over TcpClient and checks the replies. The port reaches the server through
 * CALVODOR_SERVER_PORT, set before initialize, and blockUntilStarted waits until the server is up,
 * so the first request can connect. One test checks that the server starts again on the same port
 * after a release and stops accepting after the second one; the other adds a managed request
 * handler through the native module and checks which requests it answers.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The internal web server, on a free loopback port.
    /// </summary>
    public unsafe class ServerTests
    {
        static int Start()
        {
            // Port 0 lets the system choose a free port; the probe stops before the server binds
            // that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Environment.SetEnvironmentVariable("CALVODOR_SERVER_PORT", port.ToString());
            Restart();
            return port;
        }

        static void Restart()
        {
            CalvoDor.IXInternalServer.initialize();
            CalvoDor.IXInternalServer.blockUntilStarted();
        }

        static string Get(int port, string path)
        {
            using (var client = new TcpClient("127.0.0.1", port))
            {
                var stream = client.GetStream();
                // HTTP/1.0 with an empty header block; ReadToEnd returns only once the server
                // closes the connection after answering.
                byte[] request = Encoding.ASCII.GetBytes("GET " + path + " HTTP/1.0\r\n\r\n");
                stream.Write(request, 0, request.Length);
                return new StreamReader(stream).ReadToEnd();
            }
        }

        [Fact]
        public void ServerAnswers404AndStartsAgainOnItsPortUntilReleasedTwice()
        {
            int port = Start();
            Assert.StartsWith("HTTP/1.0 404 Not Found\r\n", Get(port, "/nothing"));
            CalvoDor.IXInternalServer.release();
            Restart();
            Assert.StartsWith("HTTP/1.0 404 Not Found\r\n", Get(port, "/nothing"));
            CalvoDor.IXInternalServer.release();
            // After the second release, connecting to the port fails with a SocketException.
            Assert.Throws<SocketException>(() => new TcpClient("127.0.0.1", port));
            CalvoDor.IXInternalServer.release();
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        delegate int Answer(IntPtr self, uint client, IntPtr request);

        [DllImport("native")]
        static extern int send(uint socket, byte[] buffer, int length, int flags);

        /// <summary>
        /// Kept in a static field so the delegate outlives the native code's use of its function
        /// pointer; it returns 0 for any request it does not handle and 1 once it has sent its own
        /// reply through the socket.
        /// </summary>
        static readonly Answer hello = (self, client, request) =>
        {
            if (!Marshal.PtrToStringAnsi(request).StartsWith("GET /hello "))
                return 0;
            byte[] text = Encoding.ASCII.GetBytes("HTTP/1.0 200 OK\r\n\r\nhello");
            send(client, text, text.Length, 0);
            return 1;
        };

        [Fact]
        public void RegisteredHandlerAnswersItsOwnRequests()
        {
            int port = Start();
            try
            {
                // The handler's first pointer-sized slot holds hello's function pointer; requests
                // it returns 0 for, such as /other, get the server's 404.
                XRequestHandler* handler = (XRequestHandler*)Marshal.AllocHGlobal(8);
                *(IntPtr*)handler = Marshal.GetFunctionPointerForDelegate(hello);
                Module1.addRequestHandler(Module1.gXIS, handler);
                Assert.EndsWith("\r\n\r\nhello", Get(port, "/hello"));
                Assert.StartsWith("HTTP/1.0 404 Not Found\r\n", Get(port, "/other"));
            }
            finally
            {
                CalvoDor.IXInternalServer.release();
            }
        }
    }
}
