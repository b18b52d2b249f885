/*
 * Runs a named-pipe server and client in one process. Every event from both ends is pushed into
 * one blocking queue, so the order of messages, and of the close, can be checked from the test
 * thread. Each pipe name gets a GUID so that tests running at the same time do not collide.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;
using CORE.Library.IO.NamedPipes;
using Xunit;

namespace CORE.Tests.Library
{
    public class NamedPipesTests
    {
        /// <summary>
        /// Waits up to 10 seconds for the next queued event and fails the test if none arrives.
        /// </summary>
        private static string Next(BlockingCollection<string> received)
        {
            Assert.True(received.TryTake(out string message, 10000));
            return message;
        }

        [Fact]
        public void ServerAndClientExchangeWholeTextMessagesBothWaysUntilOneCloses()
        {
            string name = "core-test-" + Guid.NewGuid().ToString("N");
            var received = new BlockingCollection<string>();
            var server = new ServerPipe(name);
            var connected = new ManualResetEventSlim();
            server.Connected += (s, e) => connected.Set();
            server.DataReceived += (s, m) => received.Add("server got " + m);
            server.PipeClosed += (s, e) => received.Add("server closed");

            var client = new ClientPipe(name);
            // The client records only the length, because the server sends 100000 characters.
            client.DataReceived += (s, m) => received.Add("client got " + m.Length);
            client.Connect();
            // Writes wait for this, so that neither side sends before the connection is up.
            Assert.True(connected.Wait(10000));

            // The ü checks that non-ASCII text comes through intact.
            client.WriteString("wind ü 12 m/s").Wait();
            Assert.Equal("server got wind ü 12 m/s", Next(received));
            server.WriteString(new string('x', 100000)).Wait();
            // The 100000-character string must arrive as a single message, not in pieces.
            Assert.Equal("client got 100000", Next(received));

            // Closing the client must raise PipeClosed on the server.
            client.Close();
            Assert.Equal("server closed", Next(received));
            server.Close();
        }

        [Fact]
        public void AServerClosedBeforeAnyClientConnectsEndsItsWaitQuietly()
        {
            var server = new ServerPipe("core-test-" + Guid.NewGuid().ToString("N"));
            var connected = new ManualResetEventSlim();
            server.Connected += (s, e) => connected.Set();
            server.Close();
            // The server's wait for a client ends quietly, so Connected is never raised within the
            // second allowed.
            Assert.False(connected.Wait(1000));
        }

        [Fact]
        public void ClientConnectTimesOutWithoutAServer()
        {
            var client = new ClientPipe("core-test-" + Guid.NewGuid().ToString("N"));
            // With no server, Connect with a 100 ms limit throws TimeoutException.
            Assert.Throws<TimeoutException>(() => client.Connect(100));
        }
    }
}
