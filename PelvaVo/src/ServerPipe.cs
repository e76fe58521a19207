using System;
using System.IO.Pipes;

namespace PelvaVo
{
    /// <summary>
    ///     This class "creates" a named pipe (full-duplex) and waits for a client to connect
    /// </summary>
    public class ServerPipe : BasicPipe
    {
        /// <summary>
        ///     Raised when a client connects
        /// </summary>
        public event EventHandler<EventArgs> Connected;

        protected NamedPipeServerStream serverPipeStream;

        /// <summary>
        ///     Pipe name accessor
        /// </summary>
        protected string PipeName { get; set; }

        /// <summary>
        ///     Creates a DuplexServerPipe instance
        /// </summary>
        public ServerPipe(string pipeName, Action<BasicPipe> asyncReaderStart)
        {
            this.asyncReaderStart = asyncReaderStart;
            PipeName = pipeName;
            // Asynchronous is required for BeginWaitForConnection. A value of -1 allows the
            // maximum number of server instances for this name.
            serverPipeStream = new NamedPipeServerStream(pipeName, PipeDirection.InOut, -1, PipeTransmissionMode.Message, PipeOptions.Asynchronous);
            // Set before the wait starts, so the stream is in place when PipeConnected passes this
            // to the reader.
            pipeStream = serverPipeStream;
            // Returns at once. Each instance accepts a single client.
            serverPipeStream.BeginWaitForConnection(PipeConnected, null);
        }

        /// <summary>
        ///     Async callback to indicate that a client successfully connected
        /// </summary>
        protected void PipeConnected(IAsyncResult ar)
        {
            serverPipeStream.EndWaitForConnection(ar);
            // Runs on a thread-pool thread, before reading starts. UI handlers must marshal to the
            // form's thread.
            Connected?.Invoke(this, new EventArgs());
            asyncReaderStart(this);
        }
    }
}
