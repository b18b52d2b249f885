using System;
using System.IO.Pipes;
using System.Text;
using System.Threading.Tasks;

namespace CORE.Library.IO.NamedPipes
{
    /// <summary>
    /// The base of <see cref="ClientPipe"/> and <see cref="ServerPipe"/>: reads and writes text messages over the pipe stream.
    /// Each message goes as a 4-byte length followed by its UTF-8 bytes, so it arrives whole at the other end.
    /// </summary>
    public abstract class ABasicPipe
    {
        /// <summary>
        /// Event that triggers on each whole message read by the string reader.
        /// </summary>
        public event EventHandler<string> DataReceived;

        /// <summary>
        /// Event that triggers when the other end has closed the pipe.
        /// </summary>
        public event EventHandler<EventArgs> PipeClosed;

        /// <summary>
        /// The stream the base class reads and writes; set by the derived class.
        /// </summary>
        protected PipeStream pipeStream;

        /// <summary>
        /// The method run once the connection has been established.
        /// </summary>
        protected Action<ABasicPipe> asyncReaderStart;

        /// <summary>
        /// Closes the pipe.
        /// </summary>
        public void Close()
        {
            pipeStream.Close();
        }

        /// <summary>
        /// Writes one text message.
        /// </summary>
        public async Task WriteString(string str)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(str);
            byte[] message = new byte[bytes.Length + 4];
            BitConverter.GetBytes(bytes.Length).CopyTo(message, 0);
            bytes.CopyTo(message, 4);
            await pipeStream.WriteAsync(message, 0, message.Length);
        }

        /// <summary>
        /// Reads messages until the pipe closes, raising <see cref="DataReceived"/> for each.
        /// </summary>
        public async void StartStringReaderAsync()
        {
            byte[] length = new byte[4];
            while (await ReadFully(length))
            {
                byte[] bytes = new byte[BitConverter.ToInt32(length, 0)];
                if (!await ReadFully(bytes)) break;
                DataReceived?.Invoke(this, Encoding.UTF8.GetString(bytes));
            }
            PipeClosed?.Invoke(this, EventArgs.Empty);
        }

        private async Task<bool> ReadFully(byte[] buffer)
        {
            for (int read = 0, n; read < buffer.Length; read += n)
            {
                try
                {
                    n = await pipeStream.ReadAsync(buffer, read, buffer.Length - read);
                }
                catch (Exception e) when (e is ObjectDisposedException || e is System.IO.IOException)
                {
                    return false;
                }
                if (n == 0) return false;
            }
            return true;
        }
    }
}
