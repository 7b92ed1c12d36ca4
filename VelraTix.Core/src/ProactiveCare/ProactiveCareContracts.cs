/*
 * Shared enums and reason-code strings for the proactive care flow; each enum's first member is
 * its zero default.
 */
namespace VelraTix.Core.ProactiveCare;

public enum ProactiveAlertPresentationOwner
{
    Unclaimed,
    UiAction,
    BackgroundTriage
}

public enum ProactiveCareBehaviour
{
    Normal,
    Quiet
}

public enum ProactiveCareDecisionAction
{
    RunPac,
    ShowTriage,
    Nothing
}

/// <summary>
/// Off is zero, so an unset gate reads as Off, not Unresolved.
/// </summary>
public enum ProactiveCareDecisionGateState
{
    Off,
    On,
    Unresolved
}

/// <summary>
/// Reason codes are snake_case strings, and the text of Transport differs from its member name.
/// </summary>
public static class ProactiveCareDecisionUnavailableReasons
{
    public const string NotFound = "not_found";
    public const string HttpStatus = "http_status";
    public const string TimedOut = "timed_out";
    public const string Transport = "transport_failed";
    public const string InvalidResponse = "invalid_response";
    public const string MissingToken = "missing_token";
    public const string MissingNhsNumber = "missing_nhs_number";
}

public enum ProactiveCareFallbackRoute
{
    None,
    PresentAlert,
    Nudge
}

public enum ProactiveCareOutcomeResult
{
    Recorded,
    Rejected,
    Transient
}

/// <summary>
/// LegacySearch is zero, so an unset route falls to LegacySearch.
/// </summary>
public enum ProactiveCarePreflightRoute
{
    LegacySearch,
    ContinueToPac,
    ShowRecord,
    Nothing,
    Withheld
}

public enum ProactiveCareProgressState
{
    Preparing,
    Checking,
    Held,
    Cleared
}
