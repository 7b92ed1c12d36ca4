/*
 * Immutable positional records that hold user details, four action flags and labelled options for
 * System.Text.Json serialisation, with no logic of their own.
 */
using System.Text.Json.Serialization;

namespace VelraTix.SharedPlatformLibrary.VelraTixView;

/// <summary>
/// The property: target puts the JSON name on the generated property, so SystmOneOrgId maps to the
/// key systmoneOrgId; optional members default to null.
/// </summary>
internal record WatcherUserDto(
    string Id,
    string FirstName,
    string LastName,
    string JoyOrgId,
    string OrgName,
    string OrgCode,
    string JobTitle,
    string ClinicalSystem,
    string? Title = null,
    string? AuthorRefId = null,
    string? AuthorGuid = null,
    string? LocationRefId = null,
    string? LocationGuid = null,
    string? Email = null,
    string? CsIdentifier = null,
    string? UserName = null,
    [property: JsonPropertyName("systmoneOrgId")] string? SystmOneOrgId = null);

internal record WatcherAllowedActionsDto(
    bool CanContinueJoyAction,
    bool CanSubmitToJoy,
    bool CanAutomatedWriteback,
    bool CanPasteOnlyWriteback);

/// <summary>
/// Only Variant is optional.
/// </summary>
internal record WatcherOptionDto(
    string Id,
    string Label,
    string Intent,
    string? Variant = null);
