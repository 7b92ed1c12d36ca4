using System.IO.Pipes;
using System.Text.Json;
using VelraTix.Web.Lifecycle;
using VelraTix.Web.Runtime;
using VelraTix.Web.Supervisor;

namespace VelraTix.Tests.Web;

public sealed class SupervisorHealthTests : IDisposable
{
    private readonly string _root = Path.Combine(Path.GetTempPath(), "vt-sup-" + Guid.NewGuid().ToString("N"));

    public void Dispose()
    {
        try { Directory.Delete(_root, true); } catch { }
    }

    [Fact]
    public void ReadyTimeoutAndHeartbeatSilenceFollowTheSupervisorLimits()
    {
        var now = DateTimeOffset.UnixEpoch;
        var ledger = new HealthLedger(SupervisorHealthLimits.Options(), () => now);

        ledger.OnProcessStarted();
        now += TimeSpan.FromSeconds(30);
        Assert.Equal(RollbackReason.None, ledger.Evaluate());
        now += TimeSpan.FromSeconds(1);
        Assert.Equal(RollbackReason.ReadyTimeout, ledger.Evaluate());

        ledger.OnReady();
        for (var i = 0; i < 6; i++) { now += TimeSpan.FromSeconds(5); ledger.OnHeartbeat(); }
        Assert.True(ledger.IsQualified);
        now += TimeSpan.FromSeconds(16);
        Assert.Equal(RollbackReason.HeartbeatLost, ledger.Evaluate());
    }

    [Fact]
    public void MoreThanThreeStartsWithinAnHourIsACrashLoop()
    {
        var now = DateTimeOffset.UnixEpoch;
        var ledger = new HealthLedger(SupervisorHealthLimits.Options(), () => now);

        for (var i = 0; i < 3; i++) { ledger.OnProcessStarted(); now += TimeSpan.FromMinutes(10); }
        Assert.False(ledger.IsCrashLooping);
        ledger.OnProcessStarted();
        Assert.Equal(RollbackReason.CrashLoop, ledger.Evaluate());
        now += TimeSpan.FromMinutes(31);
        Assert.False(ledger.IsCrashLooping);
    }

    [Fact]
    public async Task SupervisorRollsBackAnIncompleteActiveGenerationAndStopsOnPlanAShutdown()
    {
        var paths = new WebRuntimePaths(_root);
        foreach (var version in new[] { "1.0.0", "1.1.0" })
        {
            Directory.CreateDirectory(paths.GenerationDirectory("application", version));
            File.WriteAllText(Path.Combine(paths.GenerationDirectory("application", version), "VelraTix.Web.exe"), version);
        }
        // 1.1.0 never got its .complete marker, so it cannot be run.
        File.WriteAllText(Path.Combine(paths.GenerationDirectory("application", "1.0.0"), ".complete"), "");
        new ActivePointer { Kind = "application", Version = "1.1.0", Directory = "1.1.0", PreviousVersion = "1.0.0" }
            .Write(paths.AppPointer);
        var pipeName = LifecycleProtocol.PipeNamePrefix + Guid.NewGuid().ToString("N");
        using var planA = new NamedPipeServerStream(pipeName, PipeDirection.InOut, 1, PipeTransmissionMode.Byte, PipeOptions.Asynchronous);
        using var timeout = new CancellationTokenSource(TimeSpan.FromSeconds(20));
        var token = timeout.Token;

        var options = SupervisorOptions.Parse(["--data-root", _root, "--bundled-dir", Path.Combine(_root, "bundled"),
            "--lifecycle-pipe", pipeName]);
        var run = new SupervisorHost(options).RunAsync();

        await planA.WaitForConnectionAsync(token);
        var hello = await ReadAsync(planA, token);
        Assert.Equal(("hello", "supervisor", "VelraTix Web"), (hello.Type, hello.Role, hello.Product));
        await LifecycleFraming.WriteAsync(planA, new LifecycleMessage { Type = "hello_ack", Accepted = true, Negotiated = 1 }, token);
        Assert.Equal("ready", (await ReadAsync(planA, token)).Type);
        Assert.Equal(1, (await ReadAsync(planA, token)).Sequence);

        string rollbackReason = null;
        while (rollbackReason is null)
        {
            await Task.Delay(100, token);
            try
            {
                using var status = JsonDocument.Parse(File.ReadAllText(paths.StatusFile));
                if (status.RootElement.TryGetProperty("rollbackReason", out var reason)) rollbackReason = reason.GetString();
            }
            catch (IOException) { }
            catch (JsonException) { }
        }
        Assert.Equal(nameof(RollbackReason.ActivationInterrupted), rollbackReason);
        Assert.Equal("1.0.0", ActivePointer.TryRead(paths.AppPointer, out _).Version);

        await LifecycleFraming.WriteAsync(planA, new LifecycleMessage { Type = "shutdown" }, token);
        Assert.Same(run, await Task.WhenAny(run, Task.Delay(TimeSpan.FromSeconds(10), token)));
    }

    private static async Task<LifecycleMessage> ReadAsync(Stream pipe, CancellationToken token)
    {
        var frame = await LifecycleFraming.ReadLineAsync(pipe, token);
        Assert.True(LifecycleMessage.TryParse(frame.Line ?? "", out var message, out var error), error);
        return message;
    }
}
