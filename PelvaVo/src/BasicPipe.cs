using System;
using System.IO.Pipes;
using System.Text;
using System.Threading.Tasks;

namespace PelvaVo
{
	/// <summary>
	/// Carries the received bytes of one read (or of one whole message on a message-mode pipe).
	/// </summary>
	public class PipeEventArgs : EventArgs
	{
		public byte[] Data { get; }
		public int Len { get; }

		public PipeEventArgs(byte[] data, int len)
		{
			Data = data;
			Len = len;
		}
	}

	/// <summary>
	/// Common part of ServerPipe and ClientPipe: both set pipeStream and hand themselves to
	/// asyncReaderStart once connected, so the caller can start one of the read loops here.
	/// </summary>
	public abstract class BasicPipe
	{
		/// <summary>Raised for each chunk (or message) read by a started reader.</summary>
		public event EventHandler<PipeEventArgs> DataReceived;
		/// <summary>Raised once when a read returns no data because the other end closed.</summary>
		public event EventHandler<EventArgs> PipeClosed;

		protected PipeStream pipeStream;
		protected Action<BasicPipe> asyncReaderStart;

		/// <summary>
		/// Closes the pipe. What was written stays readable at the other end, which then reads
		/// the end of the stream; a read pending here ends and raises PipeClosed.
		/// </summary>
		public void Close()
		{
			pipeStream.Flush();
			pipeStream.Dispose();
		}

		/// <summary>Reads continuously and raises DataReceived with the raw bytes.</summary>
		public void StartByteReaderAsync()
		{
			StartByteReaderAsync(data => DataReceived?.Invoke(this, new PipeEventArgs(data, data.Length)));
		}

		/// <summary>
		/// The read loop: each completed read starts the next. On a message-mode pipe the parts of
		/// one message are joined before they are handed on. A read of 0 bytes ends the loop and
		/// raises PipeClosed.
		/// </summary>
		protected void StartByteReaderAsync(Action<byte[]> packetReceived)
		{
			byte[] buffer = new byte[1024];
			var message = new System.IO.MemoryStream();
			AsyncCallback onRead = null;
			onRead = ar =>
			{
				int len;
				try
				{
					len = pipeStream.EndRead(ar);
				}
				catch (Exception)
				{
					// The pipe was closed or broken under the pending read.
					len = 0;
				}
				if (len == 0)
				{
					PipeClosed?.Invoke(this, EventArgs.Empty);
					return;
				}
				message.Write(buffer, 0, len);
				if (pipeStream.ReadMode != PipeTransmissionMode.Message || pipeStream.IsMessageComplete)
				{
					packetReceived(message.ToArray());
					message.SetLength(0);
				}
				pipeStream.BeginRead(buffer, 0, buffer.Length, onRead, null);
			};
			pipeStream.BeginRead(buffer, 0, buffer.Length, onRead, null);
		}

		public Task WriteString(string str)
		{
			return WriteBytes(Encoding.UTF8.GetBytes(str));
		}

		/// <summary>Writes the bytes asynchronously and flushes them.</summary>
		public Task WriteBytes(byte[] bytes)
		{
			return pipeStream.WriteAsync(bytes, 0, bytes.Length).ContinueWith(t =>
			{
				t.Wait();
				pipeStream.Flush();
			});
		}
	}
}
