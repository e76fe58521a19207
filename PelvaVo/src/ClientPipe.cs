/*
 * Opens an asynchronous two-way named-pipe client and hands itself to a caller-supplied
 * reader-start callback once connected.
 */
using System.IO.Pipes;

namespace PelvaVo
{
	public class ClientPipe : BasicPipe
	{
		protected NamedPipeClientStream clientPipeStream;

		public ClientPipe(string serverName, string pipeName, System.Action<BasicPipe> asyncReaderStart)
		{
			this.asyncReaderStart = asyncReaderStart;

			clientPipeStream = new NamedPipeClientStream
			(
				serverName,
				pipeName,
				PipeDirection.InOut,
				PipeOptions.Asynchronous
			);

			pipeStream = clientPipeStream;
		}

		public void Connect()
		{
			clientPipeStream.Connect();
			// The callback runs only after Connect returns, so reading never starts before the
			// pipe connects.
			asyncReaderStart(this);
		}
	}
}
