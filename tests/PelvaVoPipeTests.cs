/*
 * Runs the PelvaVo pipe classes against real named pipes on this machine. Each test uses a fresh
 * pipe name; a Received helper subscribes to the pipe's data and close events and starts its byte
 * reader, then signals through wait handles so the test can wait with a timeout. The first test
 * pairs a ClientPipe with a plain .NET server stream, and the second pairs ServerPipe with
 * ClientPipe and checks text both ways and the close event.
 */
using System;
using System.IO.Pipes;
using System.Text;
using System.Threading;
using PelvaVo;
using Xunit;

namespace Repetrel.Tests
{
    public class PelvaVoPipeTests
    {
        /// <summary>
        /// A GUID in the name keeps concurrent or repeated runs from meeting each other's pipes.
        /// </summary>
        static string NewPipeName() { return "pelvavo-" + Guid.NewGuid().ToString("N"); }

        // Starts the base class's reader once connected, and collects what it hands on.
        class Received
        {
            /// <summary>
            /// Got is set on every chunk, so one Wait proves only that some data arrived.
            /// </summary>
            public readonly ManualResetEventSlim Got = new ManualResetEventSlim();
            public readonly ManualResetEventSlim Closed = new ManualResetEventSlim();
            /// <summary>
            /// Text appends each chunk, because one write may be delivered in more than one read.
            /// </summary>
            public string Text = "";

            public void Start(BasicPipe pipe)
            {
                pipe.DataReceived += (s, e) => { Text += Encoding.UTF8.GetString(e.Data, 0, e.Len); Got.Set(); };
                pipe.PipeClosed += (s, e) => Closed.Set();
                // The reader is started only from the callback the pipe classes run on connection,
                // after the handlers above are attached, so no early data is missed.
                pipe.StartByteReaderAsync();
            }
        }

        [Fact]
        public void ClientPipeExchangesTextWithAServerOnThisMachine()
        {
            string name = NewPipeName();
            var received = new Received();
            // Asynchronous options are needed for BeginWaitForConnection; byte mode with one
            // instance matches a single client.
            using (var server = new NamedPipeServerStream(name, PipeDirection.InOut, 1, PipeTransmissionMode.Byte, PipeOptions.Asynchronous))
            {
                var client = new ClientPipe(".", name, received.Start);
                // The server starts waiting before the client connects, so neither side blocks the
                // other on this one thread.
                IAsyncResult waiting = server.BeginWaitForConnection(null, null);
                client.Connect();
                server.EndWaitForConnection(waiting);

                byte[] hello = Encoding.UTF8.GetBytes("M115 hello");
                server.Write(hello, 0, hello.Length);
                server.Flush();
                Assert.True(received.Got.Wait(5000));
                Assert.Equal("M115 hello", received.Text);

                // WriteString returns a task; waiting on it makes sure the bytes are written
                // before the server reads.
                client.WriteString("ok").Wait(5000);
                var buffer = new byte[16];
                // A single read of up to 16 bytes is enough for the two-byte reply.
                int len = server.Read(buffer, 0, buffer.Length);
                Assert.Equal("ok", Encoding.UTF8.GetString(buffer, 0, len));
            }
            // The server end is gone: the client's reader reads nothing and signals it.
            Assert.True(received.Closed.Wait(5000));
        }

        [Fact]
        public void ServerPipeExchangesTextWithAClientPipe()
        {
            string name = NewPipeName();
            var atServer = new Received();
            var atClient = new Received();
            ServerPipe server;
            try
            {
                server = new ServerPipe(name, atServer.Start);
            }
            catch (PlatformNotSupportedException)
            {
                // Mono on Linux has no message-mode pipes, which ServerPipe asks for (see the
                // README); the client side is covered above.
                return;
            }
            var connected = new ManualResetEventSlim();
            // Connected is raised once a client attaches, and only then is it safe to write.
            server.Connected += (s, e) => connected.Set();
            var client = new ClientPipe(".", name, atClient.Start);
            client.Connect();
            Assert.True(connected.Wait(5000));

            client.WriteString("G28").Wait(5000);
            Assert.True(atServer.Got.Wait(5000));
            Assert.Equal("G28", atServer.Text);
            server.WriteString("done").Wait(5000);
            Assert.True(atClient.Got.Wait(5000));
            Assert.Equal("done", atClient.Text);
            // Closing the client ends the server's reads, which raises PipeClosed at the server
            // end.
            client.Close();
            Assert.True(atServer.Closed.Wait(5000));
        }
    }
}
