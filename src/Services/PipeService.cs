using System;
using System.IO.Pipes;
using System.IO;
using System.Threading;
using System.Runtime.Versioning;
using Serilog;

namespace IDEA.CommonModels.Services
{
    /// <summary>
    /// Class providing named pipes functionality.
    /// </summary>
    [SupportedOSPlatform("windows")]
    public class PipeService
    {
        /// <summary>
        /// The value that indicates the server is ready.
        /// </summary>
        public const string ReadyStringValue = "Ready";

        private NamedPipeServerStream pipeServer;
        private Thread ServerThread;
        private Action<string> _receiveCallback;

        /// <summary>
        /// Creates a server running on a separate thread with pipe direction `InOut`.
        /// </summary>
        /// <param name="pipeName">Pipe name.</param>
        /// <param name="receiveCallback">Callback method called when data is received.</param>
        public void CreateServer(string pipeName, Action<string> receiveCallback)
        {
            // Up to four server instances may share this pipe name, though this object creates
            // only one.
            pipeServer = new NamedPipeServerStream(pipeName, PipeDirection.InOut, 4);
            _receiveCallback = receiveCallback;
            // The thread is a background thread, so the endless accept loop does not keep the
            // process alive at exit.
            ServerThread = new Thread(ServerThreadTask) { IsBackground = true };
            ServerThread.Start();
        }

        /// <summary>
        /// Each pass serves one client: wait, send the Ready line, read one line, pass it to the
        /// callback, then disconnect. The same reader and writer are reused across connections.
        /// </summary>
        private void ServerThreadTask()
        {
            // Create streams 
            StreamReader reader = new StreamReader(pipeServer);
            StreamWriter writer = new StreamWriter(pipeServer);

            // Loop
            while (true)
            {
                try
                {
                    // Wait for incoming connection
                    pipeServer.WaitForConnection();

                    // Handshake back "connected"
                    writer.WriteLine(ReadyStringValue);
                    writer.Flush();
                    // Blocks until the client has read the handshake line.
                    pipeServer.WaitForPipeDrain();

                    // Read incoming message
                    string message = reader.ReadLine();

                    // Invoke callback with message, provided there is one
                    _receiveCallback?.Invoke(message);
                }
                catch (Exception ex)
                {
                    // A client that drops mid-handshake or a failing callback must not end the loop.
                    Log.Error(ex, "An error occurred serving a pipe client.");
                }
                finally
                {
                    try
                    {
                        // Disconnect
                        pipeServer.WaitForPipeDrain();
                    }
                    catch (IOException)
                    {
                        // The client has already closed its end, as SendToServer does; the broken
                        // pipe still has to be disconnected.
                        pipeServer.Disconnect();
                    }
                    // Disconnecting frees this instance so WaitForConnection can accept the next
                    // client.
                    if (pipeServer.IsConnected)
                    {
                        pipeServer.Disconnect();
                    }
                }
            }
        }

        /// <summary>
        /// Static method use to send messages to a <see cref="NamedPipeClientStream"/>.
        /// </summary>
        /// <param name="serverName">The server name (the machine). Use "." for your local machine.</param>
        /// <param name="pipeName">The pipe name.</param>
        /// <param name="message">The information to send.</param>
        public static void SendToServer(string serverName, string pipeName, string message)
        {
            // Connect
            NamedPipeClientStream pipeClient = new NamedPipeClientStream(serverName, pipeName, PipeDirection.InOut, PipeOptions.None);

            // Connect has no timeout, so it blocks until a server instance is listening.
            if (!pipeClient.IsConnected)
                pipeClient.Connect();

            // Create Streams
            StreamReader reader = new StreamReader(pipeClient);
            // The protocol is line-based: the server reads a single line, so any text after a
            // newline in message never reaches the callback.
            StreamWriter writer = new StreamWriter(pipeClient);

            // Read server readyness
            string serverReady = reader.ReadLine();

            // Write out message should we get the expected handshake
            if (serverReady == ReadyStringValue)
            {
                // Send message
                writer.WriteLine(message);
                // A reply other than the exact Ready line means nothing is sent. The flush pushes
                // the line out before Close.
                writer.Flush();

                // Disconnect
                pipeClient.Close();
            }
        }

    }
}
