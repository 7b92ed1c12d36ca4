namespace VelraTix.Core.ProactiveCare;

/// <summary>
/// Outcomes a proactive-care load records; the text is what the load journal carries.
/// </summary>
public static class ProactiveCareLoadOutcomes
{
    public const string Presented = "presented";
    public const string Saved = "saved";
    public const string Failed = "failed";
    public const string PresentationSetupFailure = "presentation_setup_failure";
}

/// <summary>
/// States a proactive-care presentation passes through; the text is what the load journal carries.
/// </summary>
public static class ProactiveCareState
{
    public const string PharmacyPresenting = "pharmacy_presenting";
    public const string Saving = "saving";
    public const string Presented = "presented";
    public const string Failed = "failed";
}

/// <summary>
/// Events queued on a proactive-care load.
/// </summary>
public static class ProactiveCareEventTypes
{
    public const string Resume = "resume";
}

/// <summary>
/// Why a patient presentation of a proactive alert could not start.
/// </summary>
public static class ProactiveAlertPatientPresentationFailureReasons
{
    public const string SetupUnavailable = "setup_unavailable";
}

/// <summary>
/// The point at which a proactive-alert decision is validated again before it is shown.
/// </summary>
public enum ProactiveAlertDecisionValidationStage
{
    BeforeRestoreAndShow
}

/// <summary>
/// How a proactive-care pipeline run ended.
/// </summary>
public enum ProactiveCarePipelineStatus
{
    Presented,
    Failed
}

/// <summary>
/// The backend's answer to a proactive-care report.
/// </summary>
public enum ProactiveCareReportOutcome
{
    Accepted,
    Rejected
}
