/*
 * Answers a supervisor's qualification check when the process is started with --qualification. It
 * reads the pipe name, parent pid, generation and nonce from the arguments, connects to the named
 * pipe, and sends hello and then ready. It then sends heartbeats until the supervisor sends
 * shutdown, the pipe closes, or the parent process exits. The heartbeat loop, the read loop and
 * the parent watcher share one CancellationTokenSource, so any of these endings stops all of them.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace VelraTix.Web.Lifecycle;

public static class QualificationResponder
{
    /// <summary>
    /// Matches the flag exactly and case-sensitively at any position in the argument list.
    /// </summary>
    public static bool IsRequested(string[] args) =>
        args.Any(arg => string.Equals(arg, "--qualification", StringComparison.Ordinal));

    public static async Task RunAsync(string[] args, string role, string product, string version)
    {
        string? pipeName = null;
        var parentPid = 0;
        var generation = string.Empty;
        var qualificationNonce = string.Empty;
        // Stops one short of the end so each flag has a following value. A trailing flag with no
        // value is ignored, and a repeated flag keeps its last value.
        for (var index = 0; index < args.Length - 1; index++)
        {
            switch (args[index])
            {
                case "--qualification-pipe":
                    pipeName = args[index + 1];
                    break;
                case "--parent-pid":
                    // A failed parse leaves 0, which WatchParent treats as having no parent, so it
                    // cancels at once.
                    int.TryParse(args[index + 1], out parentPid);
                    break;
                case "--generation":
                    generation = args[index + 1];
                    break;
                case "--qualification-nonce":
                    qualificationNonce = args[index + 1];
                    break;
            }
        }

        // Without a pipe name, generation or nonce, the method returns quietly without connecting.
        if (string.IsNullOrEmpty(pipeName) || string.IsNullOrEmpty(generation) || string.IsNullOrEmpty(qualificationNonce))
        {
            return;
        }
        using var cancellation = new CancellationTokenSource();
        // Watching starts before the connect, so a parent exit also aborts the 10-second connect
        // wait.
        WatchParent(parentPid, cancellation);
        using var pipe = new NamedPipeClientStream(".", pipeName, PipeDirection.InOut, PipeOptions.Asynchronous);
        await pipe.ConnectAsync(10_000, cancellation.Token).ConfigureAwait(false);
        await LifecycleFraming.WriteAsync(pipe, new LifecycleMessage
        {
            Type = "hello",
            Role = role,
            Product = product,
            Version = version,
            Generation = generation,
            ProtocolMin = 1,
            ProtocolMax = 1,
            QualificationNonce = qualificationNonce
        }, cancellation.Token).ConfigureAwait(false);
        // Ready follows hello straight away, with no reply awaited in between.
        await LifecycleFraming.WriteAsync(pipe, new LifecycleMessage { Type = "ready" }, cancellation.Token).ConfigureAwait(false);
        var heartbeat = HeartbeatLoopAsync(pipe, cancellation.Token);
        var read = ReadLoopAsync(pipe, cancellation);
        // Whichever loop ends first ends the exchange. The Cancel then stops the other loop before
        // the token source is disposed.
        await Task.WhenAny(heartbeat, read).ConfigureAwait(false);
        cancellation.Cancel();
    }

    private static async Task HeartbeatLoopAsync(Stream pipe, CancellationToken cancellationToken)
    {
        var sequence = 0L;
        while (!cancellationToken.IsCancellationRequested)
        {
            // The first heartbeat carries sequence 1, then 2, 3 and so on.
            await LifecycleFraming.WriteAsync(pipe, new LifecycleMessage { Type = "heartbeat", Sequence = ++sequence }, cancellationToken).ConfigureAwait(false);
            await Task.Delay(LifecycleProtocol.HeartbeatInterval, cancellationToken).ConfigureAwait(false);
        }
    }

    private static async Task ReadLoopAsync(Stream pipe, CancellationTokenSource cancellation)
    {
        while (!cancellation.IsCancellationRequested)
        {
            var read = await LifecycleFraming.ReadLineAsync(pipe, cancellation.Token).ConfigureAwait(false);
            if (read.IsEndOfStream)
            {
                cancellation.Cancel();
                return;
            }
            // Oversized or unparsable lines, and any type other than shutdown, are skipped, and
            // reading goes on.
            if (!read.IsOversized && read.Line is not null && LifecycleMessage.TryParse(read.Line, out var message, out _) && message is not null && message.Type == "shutdown")
            {
                cancellation.Cancel();
                return;
            }
        }
    }

    private static void WatchParent(int parentPid, CancellationTokenSource cancellation)
    {
        if (parentPid <= 0)
        {
            cancellation.Cancel();
            return;
        }

        try
        {
            var parent = Process.GetProcessById(parentPid);
            parent.EnableRaisingEvents = true;
            parent.Exited += (_, _) =>
            {
                // This handler can run after RunAsync has disposed the token source, which is why
                // ObjectDisposedException is caught.
                try
                {
                    cancellation.Cancel();
                }
                catch (ObjectDisposedException)
                {
                }
            };
            cancellation.Token.Register(parent.Dispose);
            // This check runs after subscribing, so an exit that happened before events were
            // enabled still cancels.
            if (parent.HasExited)
            {
                cancellation.Cancel();
            }
        }
        catch (Exception)
        {
            // A pid with no running process, or any other failure here, cancels at once.
            cancellation.Cancel();
        }
    }
}
