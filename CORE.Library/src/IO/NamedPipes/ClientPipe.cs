using System;
using System.IO.Pipes;

namespace CORE.Library.IO.NamedPipes
{
    /// <summary>
    /// The <see cref="System.IO.Pipes"/> named pipe client stream that has built in functionality for multidirectional text-based piping.
    /// </summary>
    public class ClientPipe : ABasicPipe
    {
        /// <summary>
        /// The <see cref="System.IO.Pipes"/> named pipe client stream to be made available for external use.
        /// </summary>
        protected NamedPipeClientStream clientPipeStream;

        /// <param name="pipeName">Local pipe name.</param>
        public ClientPipe(string pipeName) : this(".", pipeName, (p) => { p.StartStringReaderAsync(); }) { }

        /// <param name="pipeName">Local pipe name.</param>
        /// <param name="asyncReaderStart">The generic method you would like to happen when the stream connection has been established.</param>
        public ClientPipe(string pipeName, Action<ABasicPipe> asyncReaderStart) : this(".", pipeName, asyncReaderStart) { }

        /// <param name="serverName">The name of the server. For local use a period '.'</param>
        /// <param name="pipeName">Local pipe name.</param>
        /// <param name="asyncReaderStart">The generic method you would like to happen when the stream connection has been established.</param>
        public ClientPipe(string serverName, string pipeName, Action<ABasicPipe> asyncReaderStart)
        {
            this.asyncReaderStart = asyncReaderStart;
            // The constructor does not connect; call Connect. The server name "." means the local
            // machine.
            clientPipeStream = new NamedPipeClientStream(serverName, pipeName, PipeDirection.InOut, PipeOptions.Asynchronous);
            // The base class works through pipeStream, so it must point to the same stream.
            pipeStream = clientPipeStream;
        }

        /// <summary>
        /// Blocks for up to timeout milliseconds (7000 by default) and throws if no server accepts
        /// in time. The reader callback runs only after the connection succeeds.
        /// </summary>
        public void Connect(int timeout = 7000)
        {
            clientPipeStream.Connect(timeout);
            asyncReaderStart(this);
        }
    }
}
