/*
 * Positional record describing one observed instance's identity, session and patient state;
 * JsonIgnore with Never keeps IsApiReachable and DeviceId in the JSON even when null, overriding
 * any serializer-wide ignore-null setting.
 */
using System.Text.Json.Serialization;

namespace VelraTix.SharedPlatformLibrary.VelraTixView;

internal record ObserverInstanceDto(
    string Id,
    string System,
    int ProcessId,
    string InstanceKey,
    string OrganisationName,
    string LoggedOnUser,
    string? UserRole,
    bool IsForeground,
    [property: JsonIgnore(Condition = JsonIgnoreCondition.Never)] bool? IsApiReachable,
    string PatientPresence,
    [property: JsonIgnore(Condition = JsonIgnoreCondition.Never)] string? DeviceId = null,
    PatientSnapshotDto? PatientSnapshot = null);
