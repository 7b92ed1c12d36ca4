using VelraTix.Core.ProactiveCare;

namespace VelraTix.ProactiveAlert;

/// <summary>
/// The server-driven presentation toggles for nudges and the progress
/// footer. They follow the same fail-closed contract as the decision —
/// missing settings turn both off.
/// </summary>
internal sealed class ProactiveCareUiToggles
{
    private readonly object _gate = new();
    private bool _showNudges;
    private bool _showProgress;

    public bool ShowNudges { get { lock (_gate) return _showNudges; } }
    public bool ShowProgress { get { lock (_gate) return _showProgress; } }

    /// <summary>
    /// A null settings object, or a missing toggle, turns that toggle off.
    /// </summary>
    public Change Apply(ProactiveCareDecisionSettings? settings) =>
        Set(settings?.ShowNudges ?? false, settings?.ShowProgress ?? false);

    public Change Reset() => Set(false, false);

    private Change Set(bool showNudges, bool showProgress)
    {
        // Comparing and assigning under one lock keeps each returned Change consistent with the
        // state it replaced.
        lock (_gate)
        {
            // Only an on-to-off change of nudges is flagged, so callers can clear nudges that are
            // showing. Progress reports a change in either direction.
            var nudgesTurnedOff = _showNudges && !showNudges;
            var progressChanged = _showProgress != showProgress;
            _showNudges = showNudges;
            _showProgress = showProgress;
            // The returned values are the new state, not the previous one.
            return new Change(showNudges, showProgress, nudgesTurnedOff, progressChanged);
        }
    }

    public sealed record Change(
        bool ShowNudges,
        bool ShowProgress,
        bool NudgesTurnedOff,
        bool ProgressChanged);
}
