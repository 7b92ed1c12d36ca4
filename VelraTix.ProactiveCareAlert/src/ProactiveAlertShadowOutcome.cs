namespace VelraTix.ProactiveCareAlert;

/// <summary>
/// Patient-level eligibility classified by <see cref="ProactiveAlertShadowEvaluator"/>.
/// </summary>
public enum ProactiveAlertShadowOutcome
{
    WouldReachModel,
    AnalysisInProgress,
    AlreadyCompleted,
    DailyLimit,
    ClinicalEventsNotLoaded,
    NoClinicalEvents,
    NoMobileOrConsent,

    // Names used by the desktop host for the two outcomes reached after the daily-limit check.
    WouldShow = WouldReachModel,
    IneligiblePractice = NoMobileOrConsent,
}
