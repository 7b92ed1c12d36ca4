using System.Diagnostics;
using System.IO.Pipes;
using System.Reflection;
using System.Security.Cryptography;
using VelraTix.Web.Lifecycle;

namespace VelraTix.Tests.Web;

/// <summary>
/// VelraTix.Web.exe's entry point, run in-process as the exe runs it, against the pipe server side
/// the supervisor keeps. The job start gate the supervisor adds is a named event, which does not
/// exist off Windows, so the runs here go without it.
/// </summary>
public sealed class WebAppProgramTests
{
    private static Task<int> RunWebApp(params string[] args)
    {
        var entryPoint = Assembly.Load("VelraTix.Web").EntryPoint!;
        return Task.Run(() => (int)entryPoint.Invoke(null, [args])!);
    }

    private static NamedPipeServerStream Server(string name) =>
        new(name, PipeDirection.InOut, 1, PipeTransmissionMode.Byte, PipeOptions.Asynchronous);

    private static async Task<LifecycleMessage> ReadAsync(Stream pipe, CancellationToken token)
    {
        var frame = await LifecycleFraming.ReadLineAsync(pipe, token);
        Assert.False(frame.IsEndOfStream);
        Assert.True(LifecycleMessage.TryParse(frame.Line, out var message, out var error), error);
        return message;
    }

    [Fact]
    public async Task UnderASupervisor_TheAppHelloesReadiesAndHeartbeats_AndSaysByeWhenToldToShutDown()
    {
        using var timeout = new CancellationTokenSource(TimeSpan.FromSeconds(20));
        var token = timeout.Token;
        var name = "VelraTix.Web.App." + Guid.NewGuid().ToString("N");
        using var pipe = Server(name);
        using var self = Process.GetCurrentProcess();
        string[] supervised =
        [
            "--supervisor-pipe", name, "--parent-pid", Environment.ProcessId.ToString(),
            "--parent-start-time-utc-ticks", self.StartTime.ToUniversalTime().Ticks.ToString(), "--generation", "1.3.0",
        ];

        // A start gate that cannot be opened ends the app before it touches the pipe.
        Assert.Equal(0, await RunWebApp([.. supervised, ProcessStartGate.Argument, "VelraTix.Web.JobGate.absent"]));
        Assert.False(pipe.IsConnected);

        var run = RunWebApp(supervised);
        await pipe.WaitForConnectionAsync(token);
        var lifecycle = new ApplicationLifecycleSession("1.3.0");
        Assert.Equal(ApplicationLifecycleAction.HelloAccepted, lifecycle.Accept(await ReadAsync(pipe, token)));
        await LifecycleFraming.WriteAsync(pipe, new LifecycleMessage
        {
            Type = "hello_ack", Negotiated = lifecycle.NegotiatedProtocol, Accepted = true, StandDownEnabled = false
        }, token);
        Assert.Equal(ApplicationLifecycleAction.ReadyAccepted, lifecycle.Accept(await ReadAsync(pipe, token)));
        Assert.Equal(ApplicationLifecycleAction.HeartbeatAccepted, lifecycle.Accept(await ReadAsync(pipe, token)));

        await LifecycleFraming.WriteAsync(pipe, new LifecycleMessage { Type = "shutdown" }, token);
        Assert.Equal(ApplicationLifecycleAction.ByeAccepted, lifecycle.Accept(await ReadAsync(pipe, token)));
        Assert.Equal(0, await run.WaitAsync(token));
        Assert.True((await LifecycleFraming.ReadLineAsync(pipe, token)).IsEndOfStream);
    }

    [Fact]
    public async Task AskedToQualify_TheAppAnswersWithTheLaunchNonce_WhichNoLifecycleSessionAccepts()
    {
        using var timeout = new CancellationTokenSource(TimeSpan.FromSeconds(20));
        var token = timeout.Token;
        var name = "VelraTix.Web.Qualification." + Guid.NewGuid().ToString("N");
        var nonce = Convert.ToHexString(RandomNumberGenerator.GetBytes(32));
        using var pipe = Server(name);

        var run = RunWebApp("--qualification", "--qualification-pipe", name, "--parent-pid", Environment.ProcessId.ToString(),
            "--generation", "2.0.1", "--qualification-nonce", nonce, "--data-root", Path.GetTempPath());
        await pipe.WaitForConnectionAsync(token);

        // The fields CandidateQualifier matches against its launch.
        var hello = await ReadAsync(pipe, token);
        Assert.Equal(("hello", "application", "VelraTix Web", "2.0.1", nonce), (hello.Type, hello.Role, hello.Product, hello.Generation, hello.QualificationNonce));
        Assert.NotNull(LifecycleProtocol.Negotiate(1, 1, hello.ProtocolMin ?? 0, hello.ProtocolMax ?? 0));
        Assert.Equal(ApplicationLifecycleAction.Rejected, new ApplicationLifecycleSession("2.0.1").Accept(hello));
        Assert.Equal("ready", (await ReadAsync(pipe, token)).Type);
        var heartbeat = await ReadAsync(pipe, token);
        Assert.Equal(("heartbeat", 1L), (heartbeat.Type, heartbeat.Sequence ?? 0));

        await LifecycleFraming.WriteAsync(pipe, new LifecycleMessage { Type = "shutdown" }, token);
        Assert.Equal(0, await run.WaitAsync(token));
    }
}
