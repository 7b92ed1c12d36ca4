namespace VelraTix.Core.Telemetry;

/// <summary>
/// Tunables for host event reporting.
/// </summary>
public sealed class HostEventReporterOptions
{
    /// <summary>
    /// Master switch.
    /// </summary>
    public bool Enabled { get; set; } = true;

    /// <summary>
    /// Bound on queued events; when full, the oldest is shed.
    /// </summary>
    public int MaxQueueSize { get; set; } = 500;

    /// <summary>
    /// Most events sent in one batch.
    /// </summary>
    public int MaxBatchSize { get; set; } = 100;

    /// <summary>
    /// How often the worker looks for work.
    /// </summary>
    public TimeSpan FlushInterval { get; set; } = TimeSpan.FromSeconds(60);

    /// <summary>
    /// How recently a key's last queued occurrence must have happened for a new
    /// one to fold into it rather than add a row.
    /// </summary>
    public TimeSpan CoalesceWindow { get; set; } = TimeSpan.FromMinutes(15);

    /// <summary>
    /// Consecutive failures tolerated before backoff begins.
    /// </summary>
    public int FailuresBeforeBackoff { get; set; } = 3;

    /// <summary>
    /// The wait after the FailuresBeforeBackoff-th failure, doubled for each further failure up to
    /// MaxBackoff.
    /// </summary>
    public TimeSpan InitialBackoff { get; set; } = TimeSpan.FromMinutes(1);

    /// <summary>
    /// Upper bound on the wait between attempts once backing off.
    /// </summary>
    public TimeSpan MaxBackoff { get; set; } = TimeSpan.FromMinutes(30);
}
