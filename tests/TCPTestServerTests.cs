/*
 * Starts MyTCPListener on a loopback port and talks to it over real TcpClient connections. The
 * tests check that each message is answered with "$Done;", that a restart soon after Stop keeps
 * serving, that a client that resets its connection leaves the server running, and that after Stop
 * connections are refused. Timing rests on Thread.Sleep waits. Each test takes its own free port
 * and stops the server in finally, so a failed assertion does not leave it listening.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using TCPTestServer;
using Xunit;

namespace Tests
{
    public class TCPTestServerTests
    {
        /// <summary>
        /// Binding port 0 lets the system pick an unused port. The port is released before the
        /// server binds it, so another process could take it in between.
        /// </summary>
        static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        /// <summary>
        /// One Read of up to 256 bytes is taken as the whole reply, which holds for short answers
        /// such as "$Done;".
        /// </summary>
        static string SendAndReceive(NetworkStream stream, string message)
        {
            byte[] msg = Encoding.ASCII.GetBytes(message);
            stream.Write(msg, 0, msg.Length);
            byte[] buffer = new byte[256];
            int n = stream.Read(buffer, 0, buffer.Length);
            return Encoding.ASCII.GetString(buffer, 0, n);
        }

        [Fact]
        public void AClientConnectingAfterTheAcceptWaitGetsDoneForEachMessage()
        {
            int port = FreePort();
            var server = new MyTCPListener("127.0.0.1", port);
            server.Start();
            try
            {
                // Connects only after the server's accept wait, as the test name describes.
                Thread.Sleep(4000);
                using (var client = new TcpClient())
                {
                    // Turns a missing reply into an IOException instead of a hang.
                    client.ReceiveTimeout = 5000;
                    client.Connect("127.0.0.1", port);
                    NetworkStream stream = client.GetStream();
                    Assert.Equal("$Done;", SendAndReceive(stream, "hallo"));
                    // A second message on the same connection shows the server keeps reading after
                    // its first reply.
                    Assert.Equal("$Done;", SendAndReceive(stream, "welt"));
                }
            }
            finally
            {
                server.Stop();
            }
        }

        [Fact]
        public void AServerStartedAgainSoonAfterStopKeepsServing()
        {
            int port = FreePort();
            var server = new MyTCPListener("127.0.0.1", port);
            server.Start();
            Thread.Sleep(500);
            server.Stop();
            // Restarts right after stopping; the longer wait below gives the restarted server time
            // to accept.
            server.Start();
            try
            {
                Thread.Sleep(6000);
                using (var client = new TcpClient())
                {
                    client.ReceiveTimeout = 5000;
                    client.Connect("127.0.0.1", port);
                    Assert.Equal("$Done;", SendAndReceive(client.GetStream(), "hallo"));
                }
            }
            finally
            {
                server.Stop();
            }
        }

        [Fact]
        public void AClientResettingItsConnectionLeavesTheServerServing()
        {
            int port = FreePort();
            // Must match the name the server gives the thread reading this endpoint, or a crash
            // there goes unseen.
            string readerName = "Reader (127.0.0.1:" + port + ")";
            object crash = null;
            UnhandledExceptionEventHandler onCrash = (sender, e) =>
            {
                // The test host keeps running after a thread's unhandled exception; the program would end.
                if (Thread.CurrentThread.Name == readerName)
                    crash = e.ExceptionObject;
            };
            // Registered before the server starts and removed in finally, so the handler does not
            // outlive this test.
            AppDomain.CurrentDomain.UnhandledException += onCrash;
            var server = new MyTCPListener("127.0.0.1", port);
            server.Start();
            try
            {
                using (var dropped = new TcpClient())
                {
                    dropped.Connect("127.0.0.1", port);
                    dropped.GetStream().Write(Encoding.ASCII.GetBytes("hallo"), 0, 5);
                    // A zero linger time makes disposing send a reset instead of a normal close,
                    // so the server's reader sees the connection break.
                    dropped.LingerState = new LingerOption(true, 0);
                }
                // Gives the reader time to meet the reset before the second client connects.
                Thread.Sleep(1500);
                using (var client = new TcpClient())
                {
                    client.ReceiveTimeout = 5000;
                    client.Connect("127.0.0.1", port);
                    Assert.Equal("$Done;", SendAndReceive(client.GetStream(), "welt"));
                }
                // Checked after the second client is served, so a late crash in the reader is also
                // caught.
                Assert.Null(crash);
            }
            finally
            {
                AppDomain.CurrentDomain.UnhandledException -= onCrash;
                server.Stop();
            }
        }

        [Fact]
        public void AfterStopTheLoopEndsAndConnectionsAreRefused()
        {
            int port = FreePort();
            var server = new MyTCPListener("127.0.0.1", port);
            server.Start();
            Thread.Sleep(500);
            server.Stop();
            // Gives the loop time to end; with nothing listening, Connect must throw
            // SocketException.
            Thread.Sleep(4000);
            using (var client = new TcpClient())
            {
                Assert.Throws<SocketException>(() => client.Connect("127.0.0.1", port));
            }
        }
    }
}
