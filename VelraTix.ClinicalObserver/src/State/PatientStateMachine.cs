/*
 * Turns per-cycle banner readings into a debounced patient presence state. Each Apply call feeds
 * one CycleOutcome. A reading that matches the current state clears any pending candidate. Any
 * other reading counts consecutive identical candidates until ConfirmationThresholds says it has
 * lasted long enough. Only then does the state flip, the last observation get replaced or cleared,
 * and a StateTransition describing before and after get returned.
 */
using VelraTix.ClinicalObserver.Internal.Banner;

namespace VelraTix.ClinicalObserver.Internal.State;

internal sealed class PatientStateMachine
{
    /// <summary>
    /// Candidate awaiting confirmation and its run of consecutive cycles; ResetPending clears them
    /// all together.
    /// </summary>
    private CycleOutcomeKind? _pendingKind;
    private string? _pendingHash;
    private BannerFields? _pendingFields;
    private BannerKind? _pendingBannerKind;
    private int _pendingCount;

    public PatientPresence CurrentState { get; private set; }
    public PatientObservation? LastObservation { get; private set; }
    public CycleOutcomeKind? PendingKind => _pendingKind;
    public int PendingCount => _pendingCount;
    /// <summary>
    /// Counts every Apply call since the last flip, confirming cycles included, and drops to zero
    /// on each transition.
    /// </summary>
    public int CyclesSinceTransition { get; private set; }

    /// <returns>A <see cref="StateTransition"/> when the state changed; otherwise null.</returns>
    public StateTransition? Apply(
        CycleOutcome outcome,
        ConfirmationThresholds thresholds,
        DateTimeOffset now)
    {
        CyclesSinceTransition++;

        // A cycle whose (hash, kind) matches the CURRENT state is confirmation only — it never
        // flips state and never accumulates toward a transition.
        if (ConfirmsCurrentState(outcome))
        {
            ResetPending();
            return null;
        }

        // Different cycle kind / hash → restart the confirmation count for the new candidate.
        if (_pendingKind == outcome.Kind && (outcome.Kind != CycleOutcomeKind.Present || _pendingHash == outcome.Hash))
        {
            // Absent and Blind candidates match on kind alone. A Present candidate must also carry
            // the same hash, so a banner alternating between two patients keeps restarting the
            // count at 1.
            _pendingCount++;
        }
        else
        {
            _pendingKind = outcome.Kind;
            _pendingHash = outcome.Hash;
            _pendingFields = outcome.Fields;
            _pendingBannerKind = outcome.BannerKind;
            _pendingCount = 1;
        }

        // Example: with Present=3 and Change=2, a new hash seen while already Present needs 2
        // identical cycles, but from Absent or Unknown it needs 3.
        var threshold = thresholds.For(outcome.Kind, CurrentState);
        if (_pendingCount < threshold)
        {
            return null;
        }

        var previousState = CurrentState;
        var previousObservation = LastObservation;
        switch (outcome.Kind)
        {
            case CycleOutcomeKind.Present:
                CurrentState = PatientPresence.Present;
                // Hash, fields and banner kind come from the latest cycle, not from the first
                // cycle counted.
                LastObservation = new PatientObservation(
                    outcome.Hash!,
                    BuildDisplayLabel(outcome.Fields),
                    outcome.BannerKind!.Value,
                    now,
                    outcome.Fields?.Surname,
                    outcome.Fields?.Forenames,
                    outcome.Fields?.Title,
                    outcome.Fields?.Dob,
                    outcome.Fields?.Age,
                    outcome.Fields?.Sex,
                    outcome.Fields?.NhsDigits);
                break;
            case CycleOutcomeKind.Absent:
                CurrentState = PatientPresence.Absent;
                LastObservation = null;
                break;
            case CycleOutcomeKind.Blind:
                // Blind leaves LastObservation untouched, so the transition reports the same
                // observation as both previous and current.
                CurrentState = PatientPresence.Unknown;
                break;
        }

        CyclesSinceTransition = 0;
        ResetPending();
        return new StateTransition(previousState, CurrentState, previousObservation, LastObservation);
    }

    /// <summary>
    /// Present confirms only when the hash matches the last observation ordinally; any other hash
    /// becomes a change candidate.
    /// </summary>
    private bool ConfirmsCurrentState(CycleOutcome outcome) => (CurrentState, outcome.Kind) switch
    {
        (PatientPresence.Unknown, CycleOutcomeKind.Blind) => true,
        (PatientPresence.Absent, CycleOutcomeKind.Absent) => true,
        (PatientPresence.Present, CycleOutcomeKind.Present) => LastObservation is not null
            && string.Equals(LastObservation.Hash, outcome.Hash, StringComparison.Ordinal),
        _ => false
    };

    private void ResetPending()
    {
        _pendingKind = null;
        _pendingHash = null;
        _pendingFields = null;
        _pendingBannerKind = null;
        _pendingCount = 0;
    }

    private static string? BuildDisplayLabel(BannerFields? fields)
    {
        if (fields is null)
        {
            return null;
        }

        var parts = new List<string>(6);
        if (!string.IsNullOrEmpty(fields.Title))
        {
            parts.Add(fields.Title!);
        }

        if (!string.IsNullOrEmpty(fields.Forenames))
        {
            parts.Add(fields.Forenames!);
        }

        if (!string.IsNullOrEmpty(fields.Surname))
        {
            parts.Add(fields.Surname!);
        }

        // Missing parts become "?". For example, Title Dr, Surname X, Dob 1970-01-02, Age 54 and
        // no sex give "Dr X (1970-01-02, 54y, ?)".
        var name = parts.Count > 0 ? string.Join(' ', parts) : "?";
        var dobText = fields.Dob?.ToString("yyyy-MM-dd") ?? "?";
        var ageText = fields.Age is { } age ? $"{age}y" : "?";
        var sexText = string.IsNullOrEmpty(fields.Sex) ? "?" : fields.Sex;
        return $"{name} ({dobText}, {ageText}, {sexText})";
    }
}

internal sealed record StateTransition(
    PatientPresence PreviousState,
    PatientPresence CurrentState,
    PatientObservation? PreviousObservation,
    PatientObservation? CurrentObservation);
