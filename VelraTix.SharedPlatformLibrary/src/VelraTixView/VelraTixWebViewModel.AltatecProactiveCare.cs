using System;
using System.Collections.Generic;
using System.Linq;
using VelraTix.Core.ProactiveCare;

namespace VelraTix.SharedPlatformLibrary.VelraTixView;

/// <summary>
/// Body of a progress message sent to the panel. HoldSeconds is nullable, so it can be left unset.
/// </summary>
internal record ProactiveCareProgressBodyDto(
    string EventId,
    int SequenceNumber,
    string Timestamp,
    string? LoadId,
    string State,
    string? PatientFirstName,
    string? PatientFullName,
    string Message,
    string? SecondaryMessage,
    bool Background,
    int? HoldSeconds);

/// <summary>
/// Body of a queue message. Waiting is a count.
/// </summary>
internal record ProactiveCareQueueBodyDto(
    string EventId,
    int SequenceNumber,
    string Timestamp,
    int Waiting);

/// <summary>
/// Keeps the latest non-idle progress event per <c>LoadId</c> so it can be replayed when the
/// loading screen reloads. An idle event drops its matching run, or every run when it has no
/// <c>LoadId</c>.
/// </summary>
internal sealed class ProactiveCareProgressReplayStore
{
    /// <summary>
    /// Holds at most one entry per LoadId, so replay sends only the latest event for each run.
    /// </summary>
    private readonly List<ProactiveCareProgressEvent> _live = new();

    /// <summary>Non-idle runs that should replay on a loading screen reload.</summary>
    public IReadOnlyList<ProactiveCareProgressEvent> Live => _live.ToList();

    public void Remember(ProactiveCareProgressEvent progress)
    {
        ArgumentNullException.ThrowIfNull(progress);

        if (progress.State == ProactiveCareProgressState.Cleared)
        {
            // An idle event with no LoadId clears every run.
            if (progress.LoadId is null)
            {
                _live.Clear();
                return;
            }

            // LoadId matching is ordinal and case-sensitive.
            _live.RemoveAll(entry => string.Equals(entry.LoadId, progress.LoadId, StringComparison.Ordinal));
            return;
        }

        // A non-idle event with no LoadId cannot be tied to a run, so it is never stored.
        if (progress.LoadId is null)
        {
            return;
        }

        var index = _live.FindIndex(entry => string.Equals(entry.LoadId, progress.LoadId, StringComparison.Ordinal));
        if (index < 0)
        {
            _live.Add(progress);
        }
        else
        {
            // Replaces in place, so the run keeps its first-seen position in replay order. For
            // example, runs A then B, followed by a new event for A, still replay as A, B.
            _live[index] = progress;
        }
    }
}
