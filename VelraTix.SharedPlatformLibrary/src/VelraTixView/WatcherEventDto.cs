using System.Collections.Generic;

namespace VelraTix.SharedPlatformLibrary.VelraTixView;

/// <summary>Raw event data from the watcher event queue.</summary>
internal record WatcherEventDto(
    string EventId,
    int SequenceNumber,
    string Timestamp,
    string EventType,
    string ClinicalSystem,
    string? PreviousPatientId,
    string? CurrentPatientId,
    string ActiveActionId,
    string ActionPatientId,
    bool? IsActionPatientStillCurrent,
    string ReasonCode,
    string? RecommendedMode,
    WatcherAllowedActionsDto AllowedActions,
    string Headline,
    string? Body = null,
    IReadOnlyList<WatcherOptionDto>? Options = null,
    IReadOnlyDictionary<string, object>? Extras = null,
    WatcherPatientDto? Patient = null);
