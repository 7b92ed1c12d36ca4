using System.Diagnostics;
using System.Runtime.Versioning;
using Microsoft.Extensions.Logging;

namespace VelraTix.ClinicalObserver.Internal.Diagnostics.Snapshot;

/// <summary>
/// Re-validates a pid at the moment it is about to be used, rather than trusting the value the
/// last scan recorded.
///
/// <para>
/// Once the Soarian process exits, the pid in our cached instance record is free for something
/// else. Comparing the process's start time against the instance's
/// <see cref="ClinicalSystemInstance.FirstSeen"/> distinguishes "still the process we scanned"
/// from an unlucky pid reuse during the gap between scan and report pass.
/// </para>
/// </summary>
[SupportedOSPlatform("windows")]
internal static class ProcessIdentityGuard
{
    /// <summary>
    /// A process's real start time can only ever be at or before the observer first saw it;
    /// allow this much slack for clock granularity and the polling cadence.
    /// </summary>
    private static readonly TimeSpan StartTimeTolerance = TimeSpan.FromSeconds(5);

    /// <summary>
    /// Returns pids in input order, keeping only those whose live process still matches the
    /// recorded instance; an empty input gives an empty list, and a pid listed twice is checked and
    /// kept twice.
    /// </summary>
    public static IReadOnlyList<int> ResolveTrustedProcessIds(
        IEnumerable<ClinicalSystemInstance> instances,
        global::Microsoft.Extensions.Logging.ILogger logger)
    {
        var trusted = new List<int>();
        foreach (var instance in instances)
        {
            if (IsStillTheObservedProcess(instance, logger))
                trusted.Add(instance.ProcessId);
        }

        return trusted;
    }

    private static bool IsStillTheObservedProcess(
        ClinicalSystemInstance instance,
        global::Microsoft.Extensions.Logging.ILogger logger)
    {
        try
        {
            // GetProcessById throws ArgumentException when no process has this pid, which the
            // catch below maps to "not trusted".
            using var process = Process.GetProcessById(instance.ProcessId);
            if (process.HasExited)
                return false;

            // StartTime is local time, so wrapping it in DateTimeOffset uses the local offset and
            // compares correctly against FirstSeen as an instant.
            var startTime = new DateTimeOffset(process.StartTime);
            // Example: FirstSeen 10:00:00, start 10:00:04 passes; start 10:00:06 is more than 5 s
            // later and is refused as a different process.
            if (startTime > instance.FirstSeen + StartTimeTolerance)
            {
                // The pid is alive but this is a different process than the one we recorded:
                // the process exited after the scan and Windows reused its pid.
                logger.LogInformation(
                    "[DiagnosticSnapshot] Refusing pid {ProcessId}: started {StartedAt:o}, after the " +
                    "observer first saw the instance at {FirstSeen:o}. Treating as a recycled pid.",
                    instance.ProcessId, startTime, instance.FirstSeen);
                return false;
            }

            return true;
        }
        catch (ArgumentException)
        {
            // Pid no longer exists.
            return false;
        }
        catch (InvalidOperationException)
        {
            // Raised when the process exits between the lookup and reading its properties; treated
            // the same as a missing pid.
            return false;
        }
        catch (global::System.ComponentModel.Win32Exception ex)
        {
            // Commonly ERROR_ACCESS_DENIED for a protected process. We cannot distinguish that
            // from a recycled pid, so fail closed and skip.
            logger.LogDebug(ex, "[DiagnosticSnapshot] Could not verify pid {ProcessId}", instance.ProcessId);
            return false;
        }
    }
}
