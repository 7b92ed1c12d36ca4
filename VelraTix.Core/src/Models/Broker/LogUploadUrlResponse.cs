/*
 * Maps a JSON reply with a request id, presigned upload URL, object key and expiry onto snake_case
 * names.
 */
using System.Text.Json.Serialization;

namespace VelraTix.Core.Models.Broker;

public class LogUploadUrlResponse
{
    [JsonPropertyName("request_id")] public string? RequestId { get; set; }
    /// <summary>Presigned PUT URL.</summary>
    [JsonPropertyName("upload_url")] public string? UploadUrl { get; set; }
    [JsonPropertyName("object_key")] public string? ObjectKey { get; set; }
    /// <summary>
    /// Stays 0 when expires_in is absent.
    /// </summary>
    [JsonPropertyName("expires_in")] public int ExpiresIn { get; set; }
}
