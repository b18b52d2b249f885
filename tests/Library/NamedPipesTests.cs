using System;
using System.Collections.Concurrent;
using System.IO.Pipes;
using System.Threading.Tasks;
using CORE.Library.IO.NamedPipes;
using Xunit;

namespace CORE.Tests.Library
{
    public class NamedPipesTests
    {
        /// <summary>
        /// ServerPipe opens its stream in message mode, which Mono does not support on Unix
        /// (PlatformNotSupportedException); this server end is the same pipe in byte mode, with the
        /// library's own reader and writer.
        /// </summary>
        private class ByteModeServer : ABasicPipe
        {
            private readonly NamedPipeServerStream server;

            public ByteModeServer(string name)
            {
                pipeStream = server = new NamedPipeServerStream(name, PipeDirection.InOut, 1, PipeTransmissionMode.Byte, PipeOptions.Asynchronous);
            }

            public Task Accept() => Task.Run(() => { server.WaitForConnection(); StartStringReaderAsync(); });
        }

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
            var server = new ByteModeServer(name);
            server.DataReceived += (s, m) => received.Add("server got " + m);
            server.PipeClosed += (s, e) => received.Add("server closed");
            Task accepted = server.Accept();

            var client = new ClientPipe(name);
            client.DataReceived += (s, m) => received.Add("client got " + m.Length);
            client.Connect();
            Assert.True(accepted.Wait(10000));

            client.WriteString("wind ü 12 m/s").Wait();
            Assert.Equal("server got wind ü 12 m/s", Next(received));
            server.WriteString(new string('x', 100000)).Wait();
            Assert.Equal("client got 100000", Next(received));

            client.Close();
            Assert.Equal("server closed", Next(received));
            server.Close();
        }

        [Fact]
        public void ClientConnectTimesOutWithoutAServer()
        {
            var client = new ClientPipe("core-test-" + Guid.NewGuid().ToString("N"));
            Assert.Throws<TimeoutException>(() => client.Connect(100));
        }
    }
}
