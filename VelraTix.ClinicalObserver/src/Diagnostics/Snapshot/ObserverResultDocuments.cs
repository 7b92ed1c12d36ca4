/*
 * Immutable positional records describe an observation: a state record with availability, an
 * optional reason and instance records, plus a standalone monitor record.
 */
namespace VelraTix.ClinicalObserver.Internal.Diagnostics.Snapshot;

internal sealed record ObserverStateDocument(
    bool ObservationAvailable,
    string? ObservationUnavailableReason,
    IReadOnlyList<ObservedInstanceDocument> Instances);

/// <summary>
/// IsApiReachable is nullable, so besides true and false it can be left null.
/// </summary>
internal sealed record ObservedInstanceDocument(
    int ProcessId,
    string System,
    string InstanceKey,
    string OrganisationName,
    string? PatientPresence,
    bool PatientLoaded,
    string? PatientHash,
    string? LoggedOnUser,
    string? UserRole,
    bool IsForeground,
    bool? IsApiReachable,
    string? WindowTitle);

internal sealed record MonitorDocument(
    string Device,
    int Left,
    int Top,
    int Width,
    int Height,
    uint Dpi,
    double ScalePercent,
    bool IsPrimary);
