using Newtonsoft.Json;

namespace VelraTix.Models.MidaTo;

/// <summary>
/// Answer of /log_fileback: whether the file-back may go ahead ("allowed", "blocked") or the status logged.
/// </summary>
public class FilebackApiResponse
{
    [JsonProperty("status")]
    public string Status { get; set; }

    [JsonProperty("client_record_id")]
    public string ClientRecordId { get; set; }
}
