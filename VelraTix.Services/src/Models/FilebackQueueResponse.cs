using System.Text.Json.Serialization;

namespace VelraTix.Core.Models.FilebackQueue;

/// <summary>
/// One page of MidaTo's fileback_queue: the records not yet acknowledged as filed.
/// </summary>
public class FilebackQueueResponse
{
    [JsonPropertyName("fileback_queue")]
    public List<FilebackQueueItem> FilebackQueue { get; set; } = new();

    [JsonPropertyName("page")]
    public int Page { get; set; }

    [JsonPropertyName("per_page")]
    public int PerPage { get; set; }

    [JsonPropertyName("total_pages")]
    public int TotalPages { get; set; }
}

public class FilebackQueueItem
{
    [JsonPropertyName("id")]
    public int Id { get; set; }

    [JsonPropertyName("client_record_id")]
    public int ClientRecordId { get; set; }

    [JsonPropertyName("title")]
    public string Title { get; set; }

    [JsonPropertyName("type_of")]
    public string TypeOf { get; set; }

    [JsonPropertyName("nhs_number")]
    public string NhsNumber { get; set; }

    [JsonPropertyName("patient_name")]
    public string PatientName { get; set; }

    [JsonPropertyName("created_at")]
    public string CreatedAt { get; set; }

    [JsonPropertyName("status")]
    public string Status { get; set; }

    [JsonPropertyName("comment")]
    public string Comment { get; set; }
}
