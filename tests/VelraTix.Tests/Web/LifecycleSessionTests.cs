using System.IO.Pipes;
using VelraTix.Web.Lifecycle;

namespace VelraTix.Tests.Web;

public class LifecycleSessionTests
{
    private static LifecycleMessage Hello(string generation) => new()
    {
        Type = "hello",
        Role = "application",
        Product = "VelraTix Web",
        Version = "2.4.0",
        Generation = generation,
        ProtocolMin = 1,
        ProtocolMax = 1
    };

    private static async Task<LifecycleMessage> ReadAsync(Stream pipe, CancellationToken token)
    {
        var frame = await LifecycleFraming.ReadLineAsync(pipe, token);
        Assert.False(frame.IsEndOfStream);
        Assert.True(LifecycleMessage.TryParse(frame.Line, out var message, out var error), error);
        return message;
    }

    private static async Task<(NamedPipeServerStream Server, NamedPipeClientStream Client)> ConnectAsync(CancellationToken token)
    {
        var name = LifecycleProtocol.PipeNamePrefix + Guid.NewGuid().ToString("N");
        var server = new NamedPipeServerStream(name, PipeDirection.InOut, 1, PipeTransmissionMode.Byte, PipeOptions.Asynchronous);
        var client = new NamedPipeClientStream(".", name, PipeDirection.InOut, PipeOptions.Asynchronous);
        await Task.WhenAll(server.WaitForConnectionAsync(token), client.ConnectAsync(token));
        return (server, client);
    }

    [Fact]
    public async Task V1ExchangeRunsFromHelloToBye()
    {
        using var timeout = new CancellationTokenSource(TimeSpan.FromSeconds(10));
        var token = timeout.Token;
        var (server, client) = await ConnectAsync(token);
        using var _ = server;
        using var __ = client;
        var session = new ApplicationLifecycleSession("1.3.0");

        await LifecycleFraming.WriteAsync(client, Hello("1.3.0"), token);
        Assert.Equal(ApplicationLifecycleAction.HelloAccepted, session.Accept(await ReadAsync(server, token)));
        Assert.Equal("2.4.0", session.Version);
        await LifecycleFraming.WriteAsync(server, new LifecycleMessage
        {
            Type = "hello_ack", Negotiated = session.NegotiatedProtocol, Accepted = true, StandDownEnabled = false
        }, token);
        var ack = await ReadAsync(client, token);
        Assert.Equal("hello_ack", ack.Type);
        Assert.Equal(1, ack.Negotiated);

        await LifecycleFraming.WriteAsync(client, new LifecycleMessage { Type = "ready" }, token);
        Assert.Equal(ApplicationLifecycleAction.ReadyAccepted, session.Accept(await ReadAsync(server, token)));
        await LifecycleFraming.WriteAsync(client, new LifecycleMessage { Type = "heartbeat", Sequence = 1 }, token);
        Assert.Equal(ApplicationLifecycleAction.HeartbeatAccepted, session.Accept(await ReadAsync(server, token)));

        await LifecycleFraming.WriteAsync(server, new LifecycleMessage { Type = "shutdown" }, token);
        Assert.Equal("shutdown", (await ReadAsync(client, token)).Type);
        await LifecycleFraming.WriteAsync(client, new LifecycleMessage { Type = "bye" }, token);
        Assert.Equal(ApplicationLifecycleAction.ByeAccepted, session.Accept(await ReadAsync(server, token)));
        client.Dispose();
        Assert.True((await LifecycleFraming.ReadLineAsync(server, token)).IsEndOfStream);
    }

    [Fact]
    public async Task HelloForAnotherGenerationIsRejectedAndClosesTheSession()
    {
        using var timeout = new CancellationTokenSource(TimeSpan.FromSeconds(10));
        var token = timeout.Token;
        var (server, client) = await ConnectAsync(token);
        using var _ = server;
        using var __ = client;
        var session = new ApplicationLifecycleSession("1.3.0");

        await LifecycleFraming.WriteAsync(client, Hello("1.2.9"), token);
        Assert.Equal(ApplicationLifecycleAction.Rejected, session.Accept(await ReadAsync(server, token)));
        Assert.Null(session.NegotiatedProtocol);
        // A closed session stays closed, even for a correct hello.
        await LifecycleFraming.WriteAsync(client, Hello("1.3.0"), token);
        Assert.Equal(ApplicationLifecycleAction.Rejected, session.Accept(await ReadAsync(server, token)));
    }
}
