using VelraTix.Core.Models;

namespace VelraTix.Core.EventArguments;

/// <summary>
/// Represents a telemetry context update event triggered when user or organization information changes
/// Used to notify telemetry services of context changes for proper tracking
/// </summary>
public class TelemetryContextUpdateEventArgs : EventArgs
{
    /// <summary>
    /// User ID - null if not authenticated
    /// </summary>
    public string? UserId { get; set; }

    /// <summary>
    /// User's full name - null if not authenticated
    /// </summary>
    public string? UserFullName { get; set; }

    /// <summary>
    /// Organization ID - null if not connected
    /// </summary>
    public string? OrganizationId { get; set; }

    /// <summary>
    /// Organization name - null if not connected
    /// </summary>
    public string? OrganizationName { get; set; }

    /// <summary>
    /// ODS code of the organization
    /// </summary>
    public string? OrganizationCode { get; set; }

    /// <summary>
    /// Whether user is currently authenticated
    /// </summary>
    public bool IsAuthenticated { get; set; }

    /// <summary>
    /// Whether connection to clinical system is established
    /// </summary>
    public bool IsConnected { get; set; }

    /// <summary>
    /// Whether the session is fully ready (authenticated and connected)
    /// </summary>
    public bool IsSessionReady => IsAuthenticated && IsConnected;

    /// <summary>
    /// Type of clinical system (e.g., "ALTATEC", "SystmOne")
    /// </summary>
    public string? ClinicalSystem { get; set; }

    /// <summary>
    /// Creates a dictionary of telemetry properties for logging
    /// </summary>
    /// <returns>Dictionary of key-value pairs for telemetry properties</returns>
    public Dictionary<string, string> ToDictionary()
    {
        // Every value is non-null: missing user fields become "Not Authenticated", and missing
        // organisation and system fields become "Not Connected" or "Unknown". The "OrganisationId"
        // entry reads OrganizationName, not OrganizationId. UpdatedAt is written round-trip, e.g.
        // "2024-01-02T03:04:05.0000000Z" for a UTC value.
        return new Dictionary<string, string>
        {
            ["UserId"] = UserId ?? "Not Authenticated",
            ["UserFullName"] = UserFullName ?? "Not Authenticated",
            ["OrganisationId"] = OrganizationName ?? "Not Connected",
            ["OrganisationCode"] = OrganizationCode ?? "Unknown",
            ["IsAuthenticated"] = IsAuthenticated.ToString(),
            ["IsConnected"] = IsConnected.ToString(),
            ["SessionReady"] = IsSessionReady.ToString(),
            ["ClinicalSystem"] = ClinicalSystem ?? "Unknown",
            ["LastUpdated"] = UpdatedAt.ToString("O") // ISO 8601 format
        };
    }

    /// <summary>
    /// Timestamp when this context update occurred
    /// </summary>
    public DateTime UpdatedAt { get; set; } = DateTime.UtcNow;
}
