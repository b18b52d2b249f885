using System;
using System.IO.Pipes;

namespace CORE.Library.IO.NamedPipes
{
    /// <summary>
    /// The <see cref="System.IO.Pipes"/> named pipe server stream that has built in functionality for multidirectional text-based piping.
    /// </summary>
    public class ServerPipe : ABasicPipe
    {
        /// <summary>
        /// The <see cref="System.IO.Pipes"/> named pipe server stream to be made available for external use.
        /// </summary>
        protected NamedPipeServerStream serverPipeStream;

        protected string pipeName;

        /// <summary>
        /// Event that triggers after a successful client pipe connection event.
        /// </summary>
        public event EventHandler<EventArgs> Connected;

        /// <summary>
        /// initiates the pipe.
        /// </summary>
        /// <param name="pipeName"></param>
        public ServerPipe(string pipeName) : this(pipeName, (p) => { p.StartStringReaderAsync(); }) { }

        /// <param name="pipeName">Local pipe name.</param>
        /// <param name="asyncReaderStart">The generic method you would like to happen when a connection has been established.</param>
        public ServerPipe(string pipeName, Action<ABasicPipe> asyncReaderStart)
        {
            this.asyncReaderStart = asyncReaderStart;
            this.pipeName = pipeName;
            // A value of -1 allows as many server instances as the system permits. Byte mode, as the
            // client's: the base class frames each message itself.
            serverPipeStream = new NamedPipeServerStream(pipeName, PipeDirection.InOut, -1, PipeTransmissionMode.Byte, PipeOptions.Asynchronous);
            pipeStream = serverPipeStream;
            // The server starts waiting for a client as soon as it is constructed; there is no
            // separate start call.
            serverPipeStream.BeginWaitForConnection(PipeConnected, null);
        }

        /// <summary>
        /// This runs on a thread-pool thread, so Connected handlers do not run on a UI thread.
        /// </summary>
        protected void PipeConnected(IAsyncResult ar)
        {
            // Any failure from the wait is rethrown here, on the callback thread; a pipe closed
            // before any client connected ends the wait quietly.
            try
            {
                serverPipeStream.EndWaitForConnection(ar);
            }
            catch (ObjectDisposedException)
            {
                return;
            }
            // Connected is raised before the reader starts, so handlers run before any message is
            // read.
            Connected?.Invoke(this, new EventArgs());
            asyncReaderStart(this);
        }
    }
}
