namespace VelraTix.Core.ProactiveCare;

/// <summary>
/// Process-wide counts of proactive-care telemetry that was lost, reported as one health event
/// every <see cref="ReportInterval"/>.
/// </summary>
public static class ProactiveCareTelemetryHealth
{
    public static readonly TimeSpan ReportInterval = TimeSpan.FromMinutes(15);

    private static long _amplitudeFailedForGood;
    private static long _outcomeReportFailed;
    private static long _outcomeReportRejected;

    /// <summary>An analytics event gave up retrying and will never be sent.</summary>
    public static void AmplitudeEventFailedForGood() => Interlocked.Increment(ref _amplitudeFailedForGood);

    /// <summary>A proactive-care outcome could not be delivered.</summary>
    public static void OutcomeReportFailed() => Interlocked.Increment(ref _outcomeReportFailed);

    /// <summary>A proactive-care outcome was refused by the server.</summary>
    public static void OutcomeReportRejected() => Interlocked.Increment(ref _outcomeReportRejected);

    /// <summary>The counts so far, with the journal's own loss counts.</summary>
    public static ProactiveCareTelemetryHealthSnapshot Snapshot(PatientLoadJournal journal) => new(
        MirrorDropped: journal?.MirrorDroppedCount ?? 0,
        MirrorQueueCleared: journal?.MirrorQueueClearedCount ?? 0,
        AmplitudeFailedForGood: Interlocked.Read(ref _amplitudeFailedForGood),
        JournalWriteFailures: journal?.FailedWriteCount ?? 0,
        OutcomeReportFailed: Interlocked.Read(ref _outcomeReportFailed),
        OutcomeReportRejected: Interlocked.Read(ref _outcomeReportRejected));
}

public sealed record ProactiveCareTelemetryHealthSnapshot(
    long MirrorDropped,
    long MirrorQueueCleared,
    long AmplitudeFailedForGood,
    long JournalWriteFailures,
    long OutcomeReportFailed,
    long OutcomeReportRejected);
