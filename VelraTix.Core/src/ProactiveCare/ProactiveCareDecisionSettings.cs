using VelraTix.Core.Enums;

namespace VelraTix.Core.ProactiveCare;

/// <summary>
/// The admin-tunable inputs the R.4 decision reads (R.2). Plain values, not a settings
/// service, so the decision is testable without a database.
/// </summary>
public sealed record ProactiveCareDecisionSettings(
    string? Behaviour,
    int NudgeGapSeconds,
    int QuietBatchMinutes,
    bool ShowNudges = false,
    bool ShowProgress = false,
    bool? RequireMobileNumber = null)
{
    /// <summary>
    /// The default gap between nudges, in seconds.
    /// </summary>
    public const int DefaultNudgeGapSeconds = 120;

    /// <summary>The default quiet-batch window, in minutes.</summary>
    public const int DefaultQuietBatchMinutes = 30;

    /// <summary>
    /// What the rest of the system currently reads. Unset means OFF on both surfaces.
    /// </summary>
    public static ProactiveCareDecisionSettings Default { get; } =
        new(Behaviour: null, NudgeGapSeconds: DefaultNudgeGapSeconds,
            QuietBatchMinutes: DefaultQuietBatchMinutes);

    /// <summary>
    /// This is null when Behaviour is unset, and any other non-blank text counts as Quiet.
    /// </summary>
    public ProactiveCareBehaviour? EffectiveBehaviour => ProactiveCareBehaviours.Parse(Behaviour);
    /// <summary>
    /// Negative settings are clamped to zero, so TimeSpan is never negative. For example, -5
    /// seconds becomes 00:00:00.
    /// </summary>
    public TimeSpan NudgeGap => TimeSpan.FromSeconds(Math.Max(0, NudgeGapSeconds));
    public TimeSpan QuietBatch => TimeSpan.FromMinutes(Math.Max(0, QuietBatchMinutes));
}
