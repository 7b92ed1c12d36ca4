namespace VelraTix.Core.Models.Clinical;

/// <summary>
/// Represents a user of the clinical system.
/// </summary>
public sealed class ClinicalUser
{
    /// <summary>
    /// Display name as seen in the clinical system toolbar
    /// </summary>
    public string DisplayName { get; init; } = string.Empty;

    /// <summary>
    /// The role of the user, where the clinical system provides one.
    /// </summary>
    public string? Role { get; init; }

    /// <summary>
    /// System GUID for the user
    /// </summary>
    public Guid UserGuid { get; init; }
}
