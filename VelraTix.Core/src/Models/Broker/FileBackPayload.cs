using System.Text.Json.Serialization;

namespace VelraTix.Core.Models.Broker;

/// <summary>
/// Represents a single file-back request sent to the broker from the clinical system connector.
/// </summary>
public class FileBackPayload
{
    /// <summary>
    /// The broker's batch record ID.
    /// </summary>
    [JsonPropertyName("id")]
    public long ClientRecordId { get; set; }

    /// <summary>
    /// The unique request ID.
    /// </summary>
    [JsonPropertyName("request_id")]
    public string RequestId { get; set; } = string.Empty;

    /// <summary>
    /// The operation type. Defaults to "file_back" for file-back requests.
    /// </summary>
    [JsonPropertyName("type")]
    public string OperationType { get; set; } = "file_back";

    /// <summary>
    /// The XML payload to be filed back into the clinical system.
    /// </summary>
    [JsonPropertyName("xml")]
    public string XmlPayload { get; set; } = string.Empty;

    /// <summary>
    /// Indicates whether the patient has indicated we can send them notifications
    /// </summary>
    [JsonPropertyName("send_notification")]
    public bool SendNotification { get; set; } = true;
}
