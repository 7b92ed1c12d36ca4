/*
 * Coordinates handing over to a candidate build. Promotion refuses an unqualified candidate and
 * otherwise asks the generation store to activate it against an expected pointer identity. A
 * process is identified by pid, start time, full executable path and the SHA-256 of the
 * executable. The closer posts close requests to that process's top-level windows and polls until
 * it exits, its identity changes or a timeout runs out. It checks identity again before each post
 * and during the wait, and turns exceptions from its injected process, window and wait services
 * into result codes. A separate helper requires an awaited arm step and an authorization check
 * before the close runs.
 */
using System.Security.Cryptography;

namespace VelraTix.Web.Runtime;

public readonly record struct CandidateQualificationOutcome(bool IsQualified, RollbackReason FailureReason)
{
    public static CandidateQualificationOutcome Qualified() => new(true, RollbackReason.None);

    /// <summary>
    /// A failure reported with None becomes ActivationInterrupted, so a failed outcome always
    /// carries a concrete reason.
    /// </summary>
    public static CandidateQualificationOutcome Failed(RollbackReason reason) =>
        new(false, reason == RollbackReason.None ? RollbackReason.ActivationInterrupted : reason);
}

public sealed class CandidatePromotion
{
    private readonly GenerationStore _store;
    public CandidatePromotion(GenerationStore store) => _store = store;

    /// <summary>Activation is the only caller-visible success representation of a successful update.</summary>
    public UpdateResult Promote(string kind, string version,
        GenerationPointerIdentity expectedPointer,
        CandidateQualificationOutcome qualification)
    {
        // An unqualified candidate returns before the store is touched; a false from TryActivate
        // is reported as contention.
        if (!qualification.IsQualified) return UpdateResult.HealthQualificationFailed;
        return _store.TryActivate(kind, version, expectedPointer)
            ? UpdateResult.Activated : UpdateResult.ActivationContended;
    }
}

/// <summary>PID plus creation time plus exact bytes. PID identity and current cwd are not accepted evidence.</summary>
public sealed record ExactProcessIdentity(int ProcessId, long StartTimeUtcTicks, string ExecutablePath, string ExecutableSha256);

public static class ExactExecutableHash
{
    public static string Compute(string executablePath)
    {
        using var stream = File.OpenRead(executablePath);
        using var sha = SHA256.Create();
        // Produces 64 lowercase hex characters, the only form IsCanonical accepts.
        return Convert.ToHexString(sha.ComputeHash(stream)).ToLowerInvariant();
    }
    /// <summary>
    /// Uppercase hex is rejected, so a value that differs only in letter case never matches.
    /// </summary>
    public static bool IsCanonical(string? value) => value is { Length: 64 } && value.All(character =>
        character is >= '0' and <= '9' or >= 'a' and <= 'f');
    public static bool Matches(string executablePath, string expected)
    {
        // A malformed expected hash fails without opening the file, and any error while reading or
        // hashing counts as a mismatch.
        if (!IsCanonical(expected)) return false;
        try { return string.Equals(Compute(executablePath), expected, StringComparison.Ordinal); }
        catch { return false; }
    }
}

/// <summary>Submits and observes a top-level window close; absence/timeout means no ownership transfer.</summary>
public readonly record struct PlanACloseAttempt(PlanACloseResult Result, bool CloseMayHaveBeenPosted);

public sealed class ExactPidPlanACloser
{
    private readonly IExactProcessInspection _processes;
    private readonly ITopLevelWindowControl _windows;
    private readonly IBoundedWait _wait;

    public ExactPidPlanACloser(IExactProcessInspection processes, ITopLevelWindowControl windows, IBoundedWait wait)
    { _processes = processes; _windows = windows; _wait = wait; }

    public PlanACloseResult Close(ExactProcessIdentity expected, TimeSpan timeout, TimeSpan pollInterval) =>
        AttemptClose(expected, timeout, pollInterval).Result;

    public PlanACloseAttempt AttemptClose(ExactProcessIdentity expected, TimeSpan timeout, TimeSpan pollInterval)
    {
        // Incomplete identities are rejected as WrongIdentity without observing the process at
        // all.
        if (expected.ProcessId <= 0 || expected.StartTimeUtcTicks <= 0 ||
            !Path.IsPathFullyQualified(expected.ExecutablePath) ||
            !ExactExecutableHash.IsCanonical(expected.ExecutableSha256))
        {
            return new PlanACloseAttempt(PlanACloseResult.WrongIdentity, false);
        }

        // Only a Running observation leads to a close attempt; an already exited process also
        // falls to WrongIdentity here.
        return ObserveSafely(expected) switch
        {
            ExactProcessObservation.Indeterminate => new PlanACloseAttempt(PlanACloseResult.ObservationIndeterminate, false),
            ExactProcessObservation.Running => AttemptCloseRunning(expected, timeout, pollInterval),
            _ => new PlanACloseAttempt(PlanACloseResult.WrongIdentity, false)
        };
    }

    private PlanACloseAttempt AttemptCloseRunning(ExactProcessIdentity expected, TimeSpan timeout, TimeSpan pollInterval)
    {
            IReadOnlyList<nint> windows;
            // A failed window enumeration is reported as indeterminate, and zero windows returns
            // NoWindows with nothing posted.
            try { windows = _windows.EnumerateForProcess(expected.ProcessId); }
            catch { return new PlanACloseAttempt(PlanACloseResult.ObservationIndeterminate, false); }
            if (windows.Count == 0) return new PlanACloseAttempt(PlanACloseResult.NoWindows, false);

            bool postAttempted = false, postFailed = false;
            foreach (var window in windows)
            {
                // Checked again before each post; for example, with two windows, if the process
                // exits after the first post the result is Closed with CloseMayHaveBeenPosted
                // true.
                var current = ObserveSafely(expected);
                if (current != ExactProcessObservation.Running)
                {
                    var observed = postAttempted && current == ExactProcessObservation.ConfirmedExited
                        ? PlanACloseResult.Closed
                        : current == ExactProcessObservation.Indeterminate
                            ? PlanACloseResult.ObservationIndeterminate
                            : PlanACloseResult.WrongIdentity;
                    return new PlanACloseAttempt(observed, postAttempted);
                }
                // Set before posting, so a post that throws or returns false still reports that a
                // close may have gone through.
                postAttempted = true;
                // After a failed post no further windows are tried, but the wait below still runs.
                if (!TryPostClose(window)) { postFailed = true; break; }
            }
            // Elapsed time counts the requested delays, not wall time; a timeout of 1s with a poll
            // of 300ms sleeps 300, 300, 300, then 100ms.
            var elapsed = TimeSpan.Zero;
            while (elapsed < timeout)
            {
                switch (ObserveSafely(expected))
                {
                    case ExactProcessObservation.ConfirmedExited: return new PlanACloseAttempt(PlanACloseResult.Closed, postAttempted);
                    case ExactProcessObservation.WrongIdentity: return new PlanACloseAttempt(PlanACloseResult.WrongIdentity, postAttempted);
                }
                var remaining = timeout - elapsed;
                var delay = remaining < pollInterval ? remaining : pollInterval;
                // A zero or negative poll interval ends the wait at once instead of spinning.
                if (delay <= TimeSpan.Zero) break;
                if (!TrySleep(delay))
                    return new PlanACloseAttempt(PlanACloseResult.ObservationIndeterminate, postAttempted);
                elapsed += delay;
            }
            // One last observation; a process that is still running yields ClosePostFailed if a
            // post failed, otherwise TimedOut.
            return ObserveSafely(expected) switch
            {
                ExactProcessObservation.ConfirmedExited => new PlanACloseAttempt(PlanACloseResult.Closed, postAttempted),
                ExactProcessObservation.WrongIdentity => new PlanACloseAttempt(PlanACloseResult.WrongIdentity, postAttempted),
                ExactProcessObservation.Indeterminate => new PlanACloseAttempt(PlanACloseResult.ObservationIndeterminate, postAttempted),
                _ => new PlanACloseAttempt(postFailed ? PlanACloseResult.ClosePostFailed : PlanACloseResult.TimedOut, postAttempted)
            };
    }

    /// <summary>
    /// Any exception from the inspection service is treated as Indeterminate rather than as an
    /// exit.
    /// </summary>
    private ExactProcessObservation ObserveSafely(ExactProcessIdentity expected)
    { try { return _processes.Observe(expected); } catch { return ExactProcessObservation.Indeterminate; } }

    private bool TryPostClose(nint window)
    { try { return _windows.PostClose(window); } catch { return false; } }

    private bool TrySleep(TimeSpan duration)
    { try { _wait.Delay(duration); return true; } catch { return false; } }
}

/// <summary>The runtime must first arm its durable predicate before the exact close is submitted.</summary>
public static class TakeoverStartupSequence
{
    /// <summary>
    /// Returns null when arming or authorization fails; the close runs last, only after both
    /// succeed.
    /// </summary>
    public static async Task<T?> ArmThenCloseAsync<T>(Func<CancellationToken, Task<bool>> waitForDurableArm,
        Func<bool> postArmAuthorization,
        Func<T> closeExactPlanA, CancellationToken cancellationToken) where T : struct
    {
        if (!await waitForDurableArm(cancellationToken).ConfigureAwait(false)) return null;
        // After an awaited step, cancellation throws OperationCanceledException instead of
        // returning null.
        cancellationToken.ThrowIfCancellationRequested();
        if (!postArmAuthorization()) return null;
        cancellationToken.ThrowIfCancellationRequested();
        return closeExactPlanA();
    }
}

/// <summary>Content-hash plus version identity; a partial pointer update cannot be treated as an exact pointer.</summary>
public sealed record GenerationPointerIdentity(bool Exists, bool IsValid, string? ContentSha256, string? Version);
