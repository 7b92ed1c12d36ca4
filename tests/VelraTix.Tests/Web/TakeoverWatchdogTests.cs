using System.IO.Pipes;
using System.Text.Json;
using VelraTix.Web.Runtime;
using VelraTix.Web.Supervisor;

namespace VelraTix.Tests.Web;

public sealed class TakeoverWatchdogTests : IDisposable
{
    private const int PlanAPid = 424242;
    private readonly string _root = Path.Combine(Path.GetTempPath(), "vt-wd-" + Guid.NewGuid().ToString("N"));
    private readonly AnonymousPipeServerStream _toWatchdog = new(PipeDirection.Out);
    private readonly AnonymousPipeServerStream _fromWatchdog = new(PipeDirection.In);
    private readonly Processes _processes = new();
    private readonly Starter _starter = new();

    public TakeoverWatchdogTests() => Directory.CreateDirectory(_root);

    public void Dispose()
    {
        _toWatchdog.Dispose();
        _fromWatchdog.Dispose();
        try { Directory.Delete(_root, true); } catch { }
    }

    private TakeoverWatchdogContract Contract()
    {
        var planA = Path.Combine(_root, "VelraTix.exe");
        File.WriteAllText(planA, "plan a");
        return new TakeoverWatchdogContract
        {
            SupervisorProcessId = Environment.ProcessId,
            SupervisorStartTimeUtcTicks = 638_000_000_000_000_000,
            SupervisorExecutableSha256 = new string('a', 64),
            PlanAProcessId = PlanAPid,
            PlanAStartTimeUtcTicks = 638_000_000_000_000_001,
            PlanAExecutablePath = planA,
            PlanAExecutableSha256 = ExactExecutableHash.Compute(planA),
            PlanAWorkingDirectory = _root,
            WebGeneration = "1.2.0",
            TakeoverId = Guid.NewGuid().ToString("N"),
            StateRoot = Path.Combine(_root, "takeover-state")
        };
    }

    /// <summary>Runs the watchdog over a pair of anonymous pipes, as the launched process does.</summary>
    private (Task<bool> Run, StreamWriter Send, StreamReader Receive) Start()
    {
        var input = new AnonymousPipeClientStream(PipeDirection.In, _toWatchdog.ClientSafePipeHandle);
        var output = new AnonymousPipeClientStream(PipeDirection.Out, _fromWatchdog.ClientSafePipeHandle);
        var run = Task.Run(() => TakeoverWatchdogProgram.RunAuthenticatedAsync(input, output, _processes, _starter,
            new SystemTakeoverWatchdogTime()));
        return (run, new StreamWriter(_toWatchdog) { AutoFlush = true }, new StreamReader(_fromWatchdog));
    }

    private static async Task<TakeoverWatchdogFrame> ReceiveAsync(StreamReader reader)
    {
        var line = await reader.ReadLineAsync().WaitAsync(TimeSpan.FromSeconds(10));
        return JsonSerializer.Deserialize<TakeoverWatchdogFrame>(line);
    }

    [Fact]
    public async Task ValidContractIsPersistedAndAnsweredWithArmed()
    {
        var contract = Contract();
        var (run, send, receive) = Start();

        await send.WriteLineAsync(JsonSerializer.Serialize(contract));
        var armed = await ReceiveAsync(receive);

        Assert.Equal(("armed", contract.TakeoverId, "1.2.0"), (armed.Type, armed.TakeoverId, armed.WebGeneration));
        Assert.True(File.Exists(Path.Combine(contract.StateRoot, "takeover-watchdog", "generations", "1.2.0", contract.TakeoverId + ".json")));
        var evidence = new TakeoverEvidenceLedger(contract.StateRoot).TryRead();
        Assert.Equal(TakeoverEvidenceStages.WatchdogArmed, Assert.Single(evidence.Events).Stage);

        await send.WriteLineAsync("{\"Type\":\"disarm\"}");
        Assert.True(await run.WaitAsync(TimeSpan.FromSeconds(10)));
    }

    [Fact]
    public async Task ContractWhoseLauncherFileChangedIsRefusedWithoutArming()
    {
        var contract = Contract();
        File.AppendAllText(contract.PlanAExecutablePath, " replaced");
        var (run, send, _) = Start();

        await send.WriteLineAsync(JsonSerializer.Serialize(contract));

        Assert.False(await run.WaitAsync(TimeSpan.FromSeconds(10)));
        Assert.False(Directory.Exists(contract.StateRoot));
    }

    [Fact]
    public async Task FallbackAfterTheLauncherExitedRestoresIt()
    {
        var contract = Contract();
        var (run, send, receive) = Start();
        await send.WriteLineAsync(JsonSerializer.Serialize(contract));
        Assert.Equal("armed", (await ReceiveAsync(receive)).Type);

        _processes.PlanAExited = true;
        await send.WriteLineAsync("{\"Type\":\"fallback\"}");

        Assert.Equal("fallback_owned", (await ReceiveAsync(receive)).Type);
        Assert.True(await run.WaitAsync(TimeSpan.FromSeconds(10)));
        Assert.Equal((contract.PlanAExecutablePath, _root), _starter.Started);
        var stages = new TakeoverEvidenceLedger(contract.StateRoot).TryRead().Events.Select(e => (e.Stage, e.Result)).ToArray();
        Assert.Contains((TakeoverEvidenceStages.TerminalOutcome, TakeoverEvidenceResults.Restored), stages);
        Assert.True(new TakeoverRestorationStore(contract.StateRoot).IsGenerationSuppressed("1.2.0"));
    }

    private sealed class Processes : IExactProcessInspection
    {
        public volatile bool PlanAExited;

        public ExactProcessObservation Observe(ExactProcessIdentity expected) =>
            expected.ProcessId == PlanAPid && PlanAExited
                ? ExactProcessObservation.ConfirmedExited
                : ExactProcessObservation.Running;
    }

    private sealed class Starter : ITakeoverWatchdogProcessStarter
    {
        public (string Path, string WorkingDirectory)? Started;

        public ExactProcessIdentity StartVerified(string executablePath, string workingDirectory, string executableSha256)
        {
            Started = (executablePath, workingDirectory);
            return new ExactProcessIdentity(PlanAPid + 1, 638_000_000_000_000_002, executablePath, executableSha256);
        }
    }
}
