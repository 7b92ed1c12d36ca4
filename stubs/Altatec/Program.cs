// Stands in for the Altatec clinical system's interop service and frame channel: the console start.
// Usage: Altatec.Stub [--https-port 8443] [--frame-port 8092] [--data <folder>] [--cert-pem <file>]
using System.Runtime.InteropServices;
using Stubs.Altatec;

var options = new Dictionary<string, string>();
for (var i = 0; i + 1 < args.Length; i += 2) options[args[i].TrimStart('-')] = args[i + 1];

var dataDir = options.GetValueOrDefault("data", Path.Combine(AppContext.BaseDirectory, "AltatecData"));
await using var standIn = AltatecStub.Start(
    int.Parse(options.GetValueOrDefault("https-port", "8443")),
    int.Parse(options.GetValueOrDefault("frame-port", "8092")),
    dataDir);
if (options.TryGetValue("cert-pem", out var pemPath)) AltatecStub.WritePem(pemPath);

Console.WriteLine($"Altatec stand-in: Altatec.Address={standIn.Address} Altatec.FramePort={standIn.FramePort} data={dataDir}");
var stopped = new TaskCompletionSource();
using var interrupt = PosixSignalRegistration.Create(PosixSignal.SIGINT, signal => { signal.Cancel = true; stopped.TrySetResult(); });
using var terminate = PosixSignalRegistration.Create(PosixSignal.SIGTERM, signal => { signal.Cancel = true; stopped.TrySetResult(); });
await stopped.Task;
