using VelraTix.ClinicalObserver.Internal.Banner;

namespace VelraTix.ClinicalObserver.Internal.State;

/// <summary>
/// The (hash, kind) identity used to count consecutive identical cycles — one cycle of the
/// respective banner (or blind) state. Equality is VALUE-BASED over all members: a
/// <see cref="CycleOutcome"/> built from the same values compares equal even when re-built. The
/// machine must <b>not</b> rely on reference equality.
/// </summary>
internal sealed record CycleOutcome(
    CycleOutcomeKind Kind,
    string? Hash,
    BannerFields? Fields,
    BannerKind? BannerKind)
{
    /// <summary>
    /// Present is the only kind that carries a hash, fields and banner kind; the state machine
    /// dereferences Hash and BannerKind on this path.
    /// </summary>
    public static CycleOutcome Present(string hash, BannerFields fields, BannerKind bannerKind) =>
        new(CycleOutcomeKind.Present, hash, fields, bannerKind);

    /// <summary>
    /// Absent and Blind carry no identity, so every instance of either kind compares equal by value
    /// and counts as the same candidate.
    /// </summary>
    public static CycleOutcome Absent { get; } = new(CycleOutcomeKind.Absent, Hash: null, Fields: null, BannerKind: null);
    public static CycleOutcome Blind { get; } = new(CycleOutcomeKind.Blind, Hash: null, Fields: null, BannerKind: null);
}

internal readonly record struct ConfirmationThresholds(int Present, int Change, int Absent, int Blind)
{
    /// <summary>
    /// Each threshold is clamped to at least 1, so a zero or negative option still needs one cycle;
    /// a single cycle then confirms the change.
    /// </summary>
    public static ConfirmationThresholds From(ClinicalObserverConfirmationOptions options) => new(
        Math.Max(1, options.MinCyclesForPresent),
        Math.Max(1, options.MinCyclesForChange),
        Math.Max(1, options.MinCyclesForAbsent),
        Math.Max(1, options.MinCyclesForBlind));

    /// <summary>
    /// Present uses Change when a patient is already shown (a different hash replacing the current
    /// one) and Present when coming from Absent or Unknown; an unrecognised kind gets int.MaxValue
    /// and so never reaches the threshold.
    /// </summary>
    public int For(CycleOutcomeKind incoming, PatientPresence currentState) => incoming switch
    {
        CycleOutcomeKind.Present => currentState == PatientPresence.Present ? Change : Present,
        CycleOutcomeKind.Absent => Absent,
        CycleOutcomeKind.Blind => Blind,
        _ => int.MaxValue
    };
}
