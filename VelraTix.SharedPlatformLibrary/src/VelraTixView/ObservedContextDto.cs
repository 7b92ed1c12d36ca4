namespace VelraTix.SharedPlatformLibrary.VelraTixView;

/// <summary>
/// The observed context of the clinical system: its status, patient, user and organisation.
/// </summary>
internal record ObservedContextDto(
    string SystemStatus,
    string System,
    WatcherPatientDto? Patient,
    WatcherUserDto User,
    string OrgId,
    bool? Loading,
    bool? Stale,
    string? InstanceKey = null,
    string? ClinicalSystem = null,
    string? OdsCode = null,
    string? OrgName = null,
    string? ContextReason = null,
    string? ContextDetail = null,
    string? SystemDetermination = null,
    string? Presence = null,
    string? PresenceReason = null,
    PatientEvidenceDto? PatientEvidence = null);
