using System.Collections.Concurrent;
using System.Net.Http.Json;
using Microsoft.Extensions.Logging;
using VelraTix.Core.Interfaces;
using VelraTix.PlatformServices;
using VelraTix.Stubs.Backend;

namespace VelraTix.Tests.App;

/// <summary>
/// GrpcHeartbeatService (Broker.GrpcServerAddress) on one BrokerGrpcClient stream to the gRPC broker
/// stand-in: the heartbeat sent on connect is acknowledged and a message queued for the machine is
/// pushed down the stream.
/// </summary>
[Collection("AppSettings")]
public sealed class GrpcHeartbeatServiceTests
{
    /// <summary>
    /// The service hands its logger on to BrokerGrpcClient through a forwarding wrapper; the
    /// client logs the acknowledgement.
    /// </summary>
    private sealed class CapturingLogger : ILogger<GrpcHeartbeatService>, ILogger<BrokerGrpcClient>
    {
        public ConcurrentQueue<string> Lines { get; } = new();
        public IDisposable BeginScope<TState>(TState state) where TState : notnull => null;
        public bool IsEnabled(LogLevel logLevel) => true;
        public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception exception, Func<TState, Exception, string> formatter) =>
            Lines.Enqueue(formatter(state, exception));
    }

    [Fact]
    public async Task The_heartbeat_is_acknowledged_and_a_queued_message_is_pushed()
    {
        await using var backend = BackendStub.Start(0, grpcPort: 0);
        var urls = backend.Urls.ToList();
        using var http = new HttpClient();
        SystmOneStandIn.SetAppSettings(("Broker.GrpcServerAddress", urls[1]));
        var logger = new CapturingLogger();
        using var service = new GrpcHeartbeatService(logger);
        var pushed = new TaskCompletionSource<PushMessageReceivedEventArgs>(TaskCreationOptions.RunContinuationsAsynchronously);
        service.PushMessageReceived += (_, e) => pushed.TrySetResult(e);

        await service.StartAsync();
        (await http.PostAsJsonAsync(urls[0].TrimEnd('/') + "/admin/broker/messages",
            new { machine_id = VelraTix.Core.Helpers.Helpers.GetMachineId(), title = "Check the record", body = "b" })).EnsureSuccessStatusCode();
        var message = await pushed.Task.WaitAsync(TimeSpan.FromSeconds(10));
        var deadline = DateTime.UtcNow.AddSeconds(5);
        while (!logger.Lines.Any(l => l.StartsWith("Heartbeat acknowledged")) && DateTime.UtcNow < deadline) await Task.Delay(50);

        Assert.True(service.IsConnected);
        Assert.Equal("Check the record", message.Title);
        Assert.Contains(logger.Lines, l => l.StartsWith("Heartbeat acknowledged: Success=True"));
        await service.StopAsync();
    }
}
