namespace VelraTix.Core.ProactiveCare;

/// <summary>
/// What the host knows about the flow the clinician is in; None when it cannot tell.
/// </summary>
public enum FlowAssessment
{
    None
}

/// <summary>
/// One frame of Proactive Care progress for the web overlay: a running phase, a held outcome, or
/// the clearing of one run (with its LoadId) or of every run (without one).
/// </summary>
public sealed record ProactiveCareProgressEvent(
    ProactiveCareProgressState State,
    string? LoadId,
    string? PatientFirstName = null,
    string? PatientFullName = null,
    bool Background = false,
    string? TerminalReason = null,
    string? Message = null,
    int LingerSeconds = 0)
{
    public static ProactiveCareProgressEvent Running(
        string loadId,
        ProactiveCareProgressState phase,
        string? patientFirstName,
        string? patientFullName,
        bool background) =>
        new(phase, loadId, patientFirstName, patientFullName, background);

    public static ProactiveCareProgressEvent Held(
        string loadId,
        string? patientFirstName,
        string? patientFullName,
        string? terminalReason,
        string? message,
        int lingerSeconds) =>
        new(ProactiveCareProgressState.Held, loadId, patientFirstName, patientFullName, false, terminalReason, message, lingerSeconds);

    public static ProactiveCareProgressEvent Cleared(string? loadId = null) =>
        new(ProactiveCareProgressState.Cleared, loadId);

    /// <summary>The state as the overlay spells it, e.g. PREPARING.</summary>
    public static string WireName(ProactiveCareProgressState state) => state.ToString().ToUpperInvariant();
}
