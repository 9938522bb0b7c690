/*
 * Checks the named-pipe client handshake against a test server. A fresh pipe server accepts one
 * client running PipeService.SendToServer on a background task, sends it a handshake line, waits
 * for the client to finish, then reads whatever line it sent. The client's message is expected
 * only after the ready string; after "Busy" nothing is read.
 */
using System.IO.Pipes;
using IDEA.CommonModels.Services;

namespace IDEA.CommonModels.Tests;

#pragma warning disable CA1416 // PipeService is marked Windows-only; its client also runs on Linux.

public class PipeServiceTests
{
    [Theory]
    [InlineData(PipeService.ReadyStringValue, "Start nest 1")]
    [InlineData("Busy", null)]
    public async Task SendToServer_SendsOneLineAfterTheReadyHandshake(string handshake, string? expected)
    {
        // A new GUID in "N" format gives each test case its own pipe name.
        string pipeName = $"idea-{Guid.NewGuid():N}";
        using var server = new NamedPipeServerStream(pipeName, PipeDirection.InOut);
        // The client runs on a thread-pool task so that this method can accept the connection and
        // answer it while the send is in progress.
        var client = Task.Run(() => PipeService.SendToServer(".", pipeName, "Start nest 1"));
        await server.WaitForConnectionAsync().WaitAsync(TimeSpan.FromSeconds(10));
        // AutoFlush pushes the handshake line onto the pipe at once; a buffered line might never
        // reach the client.
        var writer = new StreamWriter(server) { AutoFlush = true };
        var reader = new StreamReader(server);

        await writer.WriteLineAsync(handshake);
        // Waiting for the client to finish first means any line it sent is already in the pipe
        // when it is read.
        await client.WaitAsync(TimeSpan.FromSeconds(10));

        using var timeout = new CancellationTokenSource(TimeSpan.FromSeconds(1));
        // A cancelled or faulted read becomes null, and end of stream also reads as null, so the
        // "Busy" case compares null with null.
        string received = await reader.ReadLineAsync(timeout.Token).AsTask().ContinueWith(read => read.IsCompletedSuccessfully ? read.Result : null);
        Assert.Equal(expected, received);
    }
}
