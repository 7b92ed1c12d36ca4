using System.Text.Json.Serialization;

namespace VelraTix.Core.Models.Broker;

/// <summary>
/// The broker's answer to a heartbeat; with include_pending set it also carries the machine's
/// pending file-backs and push messages, each read leniently (a malformed queue reads as null).
/// </summary>
public class HeartbeatResponse
{
    [JsonPropertyName("is_success")] public bool IsSuccess { get; set; }
    [JsonPropertyName("next_heartbeat_in_seconds")] public int NextHeartbeatInSeconds { get; set; }
    [JsonPropertyName("message")] public string? Message { get; set; }

    [JsonPropertyName("pending_filebacks")]
    [JsonConverter(typeof(PendingFilebacksJsonConverter))]
    public PendingFileBacksResponse? PendingFilebacks { get; set; }

    [JsonPropertyName("pending_messages")]
    [JsonConverter(typeof(PendingMessagesJsonConverter))]
    public PendingMessagesResponse? PendingMessages { get; set; }
}

public class PendingFileBacksResponse
{
    [JsonPropertyName("requests")] public List<FileBackPayload> Requests { get; set; } = new();
}

public class PendingMessagesResponse
{
    [JsonPropertyName("messages")] public List<PushMessagePayload> Messages { get; set; } = new();
}

/// <summary>A push message queued for this machine.</summary>
public class PushMessagePayload
{
    [JsonPropertyName("message_id")] public string MessageId { get; set; } = string.Empty;
    [JsonPropertyName("title")] public string Title { get; set; } = string.Empty;
    [JsonPropertyName("body")] public string Body { get; set; } = string.Empty;
    [JsonPropertyName("severity")] public string Severity { get; set; } = string.Empty;
    [JsonPropertyName("event_type")] public string EventType { get; set; } = string.Empty;
    [JsonPropertyName("link")] public string? Link { get; set; }
    [JsonPropertyName("link_text")] public string? LinkText { get; set; }
    [JsonPropertyName("batch_id")] public string? BatchId { get; set; }
}

/// <summary>The upload of a batch of EHR insights.</summary>
public class BatchInsightsResponse
{
    [JsonPropertyName("success")] public bool Success { get; set; }
    [JsonPropertyName("message")] public string? Message { get; set; }
    [JsonPropertyName("batch_id")] public string? BatchId { get; set; }
    [JsonPropertyName("accepted")] public int Stored { get; set; }
}
