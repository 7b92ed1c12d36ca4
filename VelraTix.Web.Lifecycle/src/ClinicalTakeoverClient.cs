/*
 * Runs the application side of a clinical takeover over a supervisor pipe. It sends hello, waits
 * for a matching authority message whose handle the caller verifies, reports preflight readiness
 * and waits for a matching grant before starting clinical work. It then races the clinical ready
 * signal, the clinical lifetime and a shutdown reader. Once ready, it sends heartbeats until the
 * lifetime ends, or until the supervisor sends shutdown or closes the stream. Failures are
 * reported with best-effort clinical_failure messages, and a session-end sentinel triggers a
 * clinical_exit announcement.
 */
using System.IO.Pipes;

namespace VelraTix.Web.Lifecycle;

public static class ClinicalTakeoverClient
{
    /// <summary>
    /// How long a clean exit waits for shutdown or end of stream before returning anyway.
    /// </summary>
    internal static readonly TimeSpan CleanExitAcknowledgementTimeout = TimeSpan.FromSeconds(5);

    public static async Task RunAsync(
        Stream pipe,
        ClinicalTakeoverArguments authority,
        string version,
        Func<Task> runClinical,
        Task clinicalReady,
        Func<long, bool> verifyPlanAAuthorityHandle,
        Action requestClinicalShutdown,
        CancellationToken cancellationToken)
    {
        await LifecycleFraming.WriteAsync(pipe, new LifecycleMessage
        {
            ProtocolVersion = 2,
            Type = "hello",
            Role = "application",
            Product = "VelraTix Web",
            Version = version,
            Generation = authority.Generation,
            ProtocolMin = 2,
            ProtocolMax = 2
        }, cancellationToken).ConfigureAwait(false);

        var authorityMessage = await ReadMessageAsync(pipe, cancellationToken).ConfigureAwait(false);
        // A closed stream or any mismatch ends the run silently before clinical work starts.
        // AuthorityHandle.Value cannot be null here, because MatchesAuthority requires a positive
        // handle and short-circuiting skips the verify call otherwise.
        if (authorityMessage is null ||
            !authority.MatchesAuthority(authorityMessage) ||
            !verifyPlanAAuthorityHandle(authorityMessage.AuthorityHandle!.Value))
        {
            return;
        }

        await LifecycleFraming.WriteAsync(
            pipe,
            authority.Correlated("preflight_ready"),
            cancellationToken).ConfigureAwait(false);

        LifecycleMessage? grant;
        // Messages that do not match are skipped, but shutdown or end of stream returns before
        // runClinical is called.
        do
        {
            grant = await ReadMessageAsync(pipe, cancellationToken).ConfigureAwait(false);
            if (grant is null || grant.Type == "shutdown") return;
        }
        while (!authority.MatchesGrant(grant));

        Task clinicalLifetime;
        try
        {
            // Only a synchronous throw is caught here; a fault of the returned task is seen in the
            // race below.
            clinicalLifetime = runClinical();
        }
        catch (Exception error)
        {
            await SendFailureBestEffortAsync(pipe, authority, error).ConfigureAwait(false);
            return;
        }

        // Started once and reused by both races and by the clean-exit wait, so this single reader
        // consumes the pipe from here on; it completes on shutdown or end of stream.
        var control = ReadUntilShutdownAsync(pipe, cancellationToken);
        var first = await Task.WhenAny(clinicalReady, clinicalLifetime, control).ConfigureAwait(false);
        if (ReferenceEquals(first, control))
        {
            requestClinicalShutdown();
            return;
        }
        // The lifetime finished before ready. Its base exception is sent, and a completion without
        // fault gives null, which is reported as exited_before_ready.
        if (ReferenceEquals(first, clinicalLifetime))
        {
            var clinicalError = clinicalLifetime.Exception?.GetBaseException();
            await SendFailureBestEffortAsync(pipe, authority, clinicalError).ConfigureAwait(false);
            return;
        }

        await LifecycleFraming.WriteAsync(
            pipe,
            authority.Correlated("clinical_ready"),
            cancellationToken).ConfigureAwait(false);

        // Heartbeat sequence numbers start at 1 and grow by one for each sent heartbeat.
        long sequence = 0;
        while (true)
        {
            // A fresh delay on each pass; a heartbeat is written only when the delay wins over
            // both the lifetime and the control reader.
            var tick = Task.Delay(LifecycleProtocol.HeartbeatInterval, cancellationToken);
            var next = await Task.WhenAny(tick, clinicalLifetime, control).ConfigureAwait(false);
            if (ReferenceEquals(next, clinicalLifetime))
            {
                // Only the sentinel result announces a clean exit; any other completion after
                // ready returns without a message.
                if (ClinicalLifetimeOutcome.IsSessionEnd(clinicalLifetime))
                {
                    await AnnounceCleanExitAsync(pipe, authority, control).ConfigureAwait(false);
                }
                return;
            }
            if (ReferenceEquals(next, control))
            {
                requestClinicalShutdown();
                return;
            }

            var heartbeat = authority.Correlated("heartbeat");
            heartbeat.Sequence = ++sequence;
            await LifecycleFraming.WriteAsync(pipe, heartbeat, cancellationToken).ConfigureAwait(false);
        }
    }

    private static async Task<LifecycleMessage?> ReadMessageAsync(
        Stream pipe, CancellationToken cancellationToken)
    {
        while (true)
        {
            var frame = await LifecycleFraming.ReadLineAsync(pipe, cancellationToken).ConfigureAwait(false);
            if (frame.IsEndOfStream) return null;
            // Oversized, unparsable or non-version-2 frames are dropped and reading continues, so
            // only end of stream yields null.
            if (frame.IsOversized ||
                frame.Line is null ||
                !LifecycleMessage.TryParse(frame.Line, out var message, out _) ||
                message?.ProtocolVersion != 2)
            {
                continue;
            }
            return message;
        }
    }

    private static async Task ReadUntilShutdownAsync(
        Stream pipe, CancellationToken cancellationToken)
    {
        LifecycleMessage? message;
        do
        {
            message = await ReadMessageAsync(pipe, cancellationToken).ConfigureAwait(false);
        }
        while (message is not null && message.Type != "shutdown");
    }

    private static async Task AnnounceCleanExitAsync(
        Stream pipe,
        ClinicalTakeoverArguments authority,
        Task control)
    {
        try
        {
            await LifecycleFraming.WriteAsync(
                pipe,
                authority.Correlated("clinical_exit"),
                CancellationToken.None).ConfigureAwait(false);
            // Waits for the supervisor's shutdown or stream close, or for the timeout, whichever
            // comes first; write or wait errors are swallowed so the exit goes ahead.
            await Task
                .WhenAny(control, Task.Delay(CleanExitAcknowledgementTimeout))
                .ConfigureAwait(false);
        }
        catch
        {
        }
    }

    private static async Task SendFailureBestEffortAsync(
        Stream pipe, ClinicalTakeoverArguments authority, Exception? error)
    {
        try
        {
            var message = authority.Correlated("clinical_failure");
            // Only the exception type name is sent, not its message.
            message.Failure = error?.GetType().Name ?? "exited_before_ready";
            await LifecycleFraming.WriteAsync(pipe, message, CancellationToken.None).ConfigureAwait(false);
        }
        catch
        {
        }
    }
}
