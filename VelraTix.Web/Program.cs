/*
 * Chooses one path from the command-line arguments. The options are the start gate, a
 * qualification answer, the recycle-bridge lifecycle, the clinical takeover or the plain
 * supervisor lifecycle. The supervisor path parses its flags, watches the parent, connects the
 * pipe and sends hello then ready. It then runs a heartbeat loop and a read loop until either one
 * ends. One CancellationTokenSource is shared, and parent exit, end of stream or a shutdown
 * message cancels it; after that the recycler is awaited and bye is sent. Main returns 0 on every
 * path and swallows any exception.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Pipes;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using VelraTix.Web.Lifecycle;

namespace VelraTix.Web.App;

/// <summary>
/// Entry point: handles the start gate and qualification requests, then runs either
/// the clinical takeover exchange or the supervisor lifecycle exchange.
/// </summary>
internal static class Program
{
    private static async Task<int> Main(string[] args)
    {
        try
        {
            // When the gate returns false the process ends with 0 before any other argument is
            // looked at.
            if (!ProcessStartGate.WaitIfRequested(args)) return 0;
            // A qualification request is answered and the process ends.
            if (QualificationResponder.IsRequested(args))
            {
                var version = Assembly.GetExecutingAssembly().GetName().Version?.ToString(3) ?? "unknown";
                await QualificationResponder.RunAsync(args, "application", "VelraTix Web", version)
                    .ConfigureAwait(false);
                return 0;
            }

            var recycleBridge = SupervisorRecycleBridge.Create(args);
            // A null bridge makes the comparison false, so only a bridge asking for an inert
            // lifecycle takes this path, running the supervisor exchange with the recycler beside
            // it.
            if (recycleBridge?.RequiresInertLifecycle() == true)
            {
                await RunAsync(args, recycleBridge).ConfigureAwait(false);
                return 0;
            }

            // Only a successful parse with non-null arguments takes the clinical path; anything
            // else falls back to the supervisor exchange without a recycler.
            if (ClinicalTakeoverArguments.TryParse(args, out var takeover) && takeover is not null)
            {
                await RunClinicalTakeoverAsync(takeover).ConfigureAwait(false);
            }
            else
            {
                await RunAsync(args).ConfigureAwait(false);
            }
        }
        catch (Exception)
        {
            // A lifecycle failure must not crash the process.
        }

        return 0;
    }

    /// <summary>
    /// The clinical path: connect to the takeover pipe, check that its server is
    /// trusted, then run the takeover exchange alongside the application.
    /// </summary>
    private static async Task RunClinicalTakeoverAsync(ClinicalTakeoverArguments takeover)
    {
        using var cancellation = new CancellationTokenSource();
        NamedPipeClientStream pipe;
        using (pipe = new NamedPipeClientStream(
                   ".", takeover.PipeName, PipeDirection.InOut, PipeOptions.Asynchronous))
        {
            // The token is not cancelled in this method, so the 10000 ms timeout is what bounds
            // the wait; a timeout throws and Main swallows it.
            await pipe.ConnectAsync(10000, cancellation.Token)
                .ConfigureAwait(false);
            // An untrusted server ends the path before the startup signal begins, so there is
            // nothing to shut down.
            if (!ClinicalTakeoverServerIdentity.IsTrusted(pipe, takeover)) return;

            var version = Assembly.GetExecutingAssembly().GetName().Version?.ToString(3) ?? "unknown";
            ClinicalStartupSignal.Begin(takeover.ApplicationArguments);
            try
            {
                await ClinicalTakeoverClient.RunAsync(
                    pipe,
                    takeover,
                    version,
                    ClinicalStartupSignal.RunApplication,
                    ClinicalStartupSignal.Ready,
                    handle => ClinicalTakeoverServerIdentity.IsTrustedPlanAHandle(handle, takeover),
                    ClinicalStartupSignal.RequestShutdown,
                    cancellation.Token).ConfigureAwait(false);
            }
            finally
            {
                // Whatever happened to the exchange, the application is told to shut down.
                ClinicalStartupSignal.RequestShutdown();
            }
        }
    }

    private static async Task RunAsync(string[] args, SupervisorRecycleBridge? recycleBridge = null)
    {
        string? pipeName = null;
        var parentPid = 0;
        long parentStartTimeUtcTicks = 0;
        var generation = "bundled";
        // Stopping at Length - 1 keeps args[i + 1] in range, so a flag given as the last argument
        // is ignored. A failed TryParse leaves 0: "--parent-pid abc" gives parentPid 0, and
        // WatchParent then watches nothing.
        for (var i = 0; i < args.Length - 1; i++)
        {
            switch (args[i])
            {
                case "--supervisor-pipe":
                    pipeName = args[i + 1];
                    break;
                case "--parent-pid":
                    int.TryParse(args[i + 1], out parentPid);
                    break;
                case "--parent-start-time-utc-ticks":
                    long.TryParse(args[i + 1], out parentStartTimeUtcTicks);
                    break;
                case "--generation":
                    generation = args[i + 1];
                    break;
            }
        }

        // Without a pipe name there is no exchange and the process ends quietly.
        if (string.IsNullOrEmpty(pipeName)) return;

        using var cancellation = new CancellationTokenSource();

        // The parent's disappearance ends the exchange. Without parent arguments
        // there is nothing to watch.
        WatchParent(parentPid, parentStartTimeUtcTicks, cancellation);

        using var pipe = new NamedPipeClientStream(
            ".", pipeName, PipeDirection.InOut, PipeOptions.Asynchronous);
        // If the parent was already gone, the token is cancelled and the connect throws; Main
        // catches it.
        await pipe.ConnectAsync(10000, cancellation.Token).ConfigureAwait(false);

        var version = Assembly.GetExecutingAssembly().GetName().Version?.ToString(3) ?? "unknown";
        // ProtocolMin and ProtocolMax of 1 offer protocol version 1 only.
        await LifecycleFraming.WriteAsync(pipe, new LifecycleMessage
        {
            Type = "hello",
            Role = "application",
            Product = "VelraTix Web",
            Version = version,
            Generation = generation,
            ProtocolMin = 1,
            ProtocolMax = 1
        }, cancellation.Token).ConfigureAwait(false);

        await LifecycleFraming.WriteAsync(
            pipe,
            new LifecycleMessage { Type = "ready" },
            cancellation.Token).ConfigureAwait(false);

        // Both loops share the token. WhenAny returns as soon as either completes or faults, and
        // the Cancel that follows stops the other.
        var heartbeat = HeartbeatLoopAsync(pipe, cancellation.Token);
        var shutdownCommand = ReadLoopAsync(pipe, cancellation);
        var recycler = recycleBridge?.RunAsync(cancellation.Token);

        await Task.WhenAny(heartbeat, shutdownCommand).ConfigureAwait(false);
        cancellation.Cancel();
        if (recycler is not null)
        {
            // Only cancellation from the recycler is ignored; any other exception reaches Main,
            // and bye is then not sent.
            try { await recycler.ConfigureAwait(false); }
            catch (OperationCanceledException) { }
        }

        try
        {
            // CancellationToken.None is used because the shared token is already cancelled and
            // would stop this last write.
            await LifecycleFraming.WriteAsync(
                pipe,
                new LifecycleMessage { Type = "bye" },
                CancellationToken.None).ConfigureAwait(false);
        }
        catch (Exception)
        {
            // The supervisor ending first closes the pipe; nothing else to do.
        }
    }

    private static async Task HeartbeatLoopAsync(Stream pipe, CancellationToken cancellationToken)
    {
        // The prefix increment makes the first heartbeat carry sequence 1.
        long sequence = 0;

        while (!cancellationToken.IsCancellationRequested)
        {
            await LifecycleFraming.WriteAsync(pipe, new LifecycleMessage
            {
                Type = "heartbeat",
                Sequence = ++sequence
            }, cancellationToken).ConfigureAwait(false);

            // On cancellation Delay throws, which ends the loop as a cancelled task rather than
            // through the while check.
            await Task.Delay(LifecycleProtocol.HeartbeatInterval, cancellationToken).ConfigureAwait(false);
        }
    }

    private static async Task ReadLoopAsync(Stream pipe, CancellationTokenSource cancellation)
    {
        while (!cancellation.IsCancellationRequested)
        {
            var read = await LifecycleFraming.ReadLineAsync(pipe, cancellation.Token).ConfigureAwait(false);
            // End of stream means the supervisor closed the pipe; cancelling also ends the
            // heartbeat loop.
            if (read.IsEndOfStream)
            {
                cancellation.Cancel();
                break;
            }

            // Oversized, empty or unparseable lines and other message types are skipped, and the
            // loop reads the next line.
            if (!read.IsOversized && read.Line is not null &&
                LifecycleMessage.TryParse(read.Line, out var message, out _) &&
                message?.Type == "shutdown")
            {
                cancellation.Cancel();
                break;
            }
        }
    }

    private static void WatchParent(int parentPid, long parentStartTimeUtcTicks, CancellationTokenSource cancellation)
    {
        // A pid of zero or below means no parent was given, and nothing is watched.
        if (parentPid <= 0) return;

        try
        {
            var parent = Process.GetProcessById(parentPid);
            // A process with this pid whose start time fails the identity check is treated as a
            // missing parent, so the exchange is cancelled at once.
            if (!ProcessLaunchIdentity.Matches(
                    parentStartTimeUtcTicks,
                    parent.StartTime.ToUniversalTime().Ticks))
            {
                cancellation.Cancel();
                return;
            }
            parent.EnableRaisingEvents = true;
            // Exited may fire after RunAsync has disposed the source, hence the
            // ObjectDisposedException catch.
            parent.Exited += (_, _) =>
            {
                try
                {
                    cancellation.Cancel();
                }
                catch (ObjectDisposedException)
                {
                }
            };
            // The Process object is disposed once the exchange is cancelled.
            cancellation.Token.Register(parent.Dispose);
            // This is checked after subscribing, so an exit that happened before
            // EnableRaisingEvents still cancels.
            if (parent.HasExited) cancellation.Cancel();
        }
        catch (Exception)
        {
            // No such parent: the supervisor is already gone.
            cancellation.Cancel();
        }
    }
}
