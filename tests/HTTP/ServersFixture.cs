/*
 * Starts the Servers.exe process on a port picked at run time, waits until it accepts connections,
 * and points the library's datalog and sign-on settings at it through environment variables. The
 * xUnit collection fixture makes one instance shared by every test class in the "Servers"
 * collection.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace CORE.Tests.HTTP
{
    /// <summary>
    /// Starts the stand-in server (stubs/Servers) on a free port and points the library's
    /// datalog and single sign-on settings at it.
    /// </summary>
    public class ServersFixture : IDisposable
    {
        public readonly string Address;
        public readonly string Log = Path.GetTempFileName();
        readonly Process server;

        public ServersFixture()
        {
            // Binding port 0 lets the system choose a free port, which is read and then released
            // so the server process can bind it.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Address = "http://127.0.0.1:" + port;
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Servers.exe");
            // The log path is quoted because temp paths may contain spaces.
            server = Process.Start(new ProcessStartInfo(exe, port + " \"" + Log + "\"") { UseShellExecute = false });
            // Polls up to 100 times, 100 ms apart, about 10 seconds in all; if the server never
            // answers, the loop ends and the tests go on anyway.
            for (int i = 0; i < 100; i++)
            {
                try { new TcpClient("127.0.0.1", port).Close(); break; }
                catch (SocketException) { Thread.Sleep(100); }
            }
            // Set only after the server is up, so code reading these variables finds a live
            // address.
            Environment.SetEnvironmentVariable("CORE_DATALOG_SERVER", Address + "/datalog/upload.php");
            Environment.SetEnvironmentVariable("CORE_SSO_SERVER", Address);
        }

        public void Dispose()
        {
            // Kills the server process and then deletes its log file.
            server.Kill();
            File.Delete(Log);
        }
    }

    /// <summary>
    /// Any class marked [Collection("Servers")] shares this one fixture, so the server starts once
    /// for all of them.
    /// </summary>
    [CollectionDefinition("Servers")]
    public class ServersCollection : ICollectionFixture<ServersFixture> { }
}
