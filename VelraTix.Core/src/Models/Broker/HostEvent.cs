using System.Text.Json.Serialization;
using VelraTix.Core.Enums;

namespace VelraTix.Core.Models.Broker;

/// <summary>
/// Anonymous operational fact for batched host diagnostics & metrics telemetry:
/// timestamps, counts, reasons, and version metadata.
/// </summary>
public sealed class HostEvent
{
    /// <summary>
    /// Serialized as "occurred_at"; the JSON names on this class form the wire contract, so
    /// renaming a property alone leaves the payload unchanged.
    /// </summary>
    [JsonPropertyName("occurred_at")]
    public DateTimeOffset OccurredAt { get; set; }

    [JsonPropertyName("sequence")]
    public long Sequence { get; set; }

    /// <summary>
    /// Organisation context; omitted from the wire when null.
    /// </summary>
    [JsonPropertyName("organisation_id")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? OrganisationId { get; set; }

    [JsonPropertyName("ods_code")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? OdsCode { get; set; }

    /// <summary>
    /// Included in the coalesce key as its integer value, so reordering enum members changes the
    /// keys.
    /// </summary>
    [JsonPropertyName("clinical_system")]
    public ClinicalSystem ClinicalSystem { get; set; }

    [JsonPropertyName("event_type")]
    public string EventType { get; set; } = string.Empty;

    [JsonPropertyName("outcome")]
    public string Outcome { get; set; } = string.Empty;

    [JsonPropertyName("reason_code")]
    public string ReasonCode { get; set; } = string.Empty;

    /// <summary>
    /// Null omits the field entirely rather than sending zero, so a missing duration stays distinct
    /// from an instant one.
    /// </summary>
    [JsonPropertyName("duration_ms")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public long? DurationMs { get; set; }

    [JsonPropertyName("session_id")]
    public string SessionId { get; set; } = string.Empty;

    [JsonPropertyName("machine_id")]
    public string MachineId { get; set; } = string.Empty;

    [JsonPropertyName("app_version")]
    public string AppVersion { get; set; } = string.Empty;

    /// <summary>
    /// Count is part of the coalesce key, so events differing only in count are never merged.
    /// </summary>
    [JsonPropertyName("count")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public int? Count { get; set; }

    /// <summary>Number of identical occurrences coalesced into this event (default 1).</summary>
    [JsonPropertyName("repeat_count")]
    public int RepeatCount { get; set; } = 1;

    /// <summary>Stable key for coalescing: event type, outcome, reason, clinical system and count.</summary>
    [JsonIgnore]
    public string CoalesceKey => $"{EventType}|{Outcome}|{ReasonCode}|{(int)ClinicalSystem}|{Count?.ToString() ?? "-"}";
}
