/*
 * JSON response listing signpost delivery records for one NHS number, each record naming its
 * delivery method and status and the services it carried.
 */
using System.Text.Json.Serialization;

namespace VelraTix.Core.Models.MidaTo;

public class WhatsAppSignpostResponse
{
    /// <summary>
    /// TotalRecords is read as given and not checked against the Records count.
    /// </summary>
    [JsonPropertyName("total_records")]
    public int TotalRecords { get; set; }

    [JsonPropertyName("nhs_number")]
    public string NhsNumber { get; set; } = string.Empty;

    [JsonPropertyName("records")]
    public List<Record> Records { get; set; } = new();

    public class Record
    {
        [JsonPropertyName("id")]
        public int Id { get; set; }

        /// <summary>
        /// AllowReadingFromString accepts both 12 and "12" for this id; a JSON null leaves it null.
        /// </summary>
        [JsonPropertyName("external_request_id")]
        [JsonNumberHandling(JsonNumberHandling.AllowReadingFromString)]
        public int? ExternalRequestId { get; set; }

        [JsonPropertyName("delivery_error_message")]
        public string? DeliveryErrorMessage { get; set; }

        [JsonPropertyName("delivery_method")]
        public string DeliveryMethod { get; set; } = string.Empty;

        [JsonPropertyName("delivery_status")]
        public string DeliveryStatus { get; set; } = string.Empty;

        [JsonPropertyName("whatsapp_number")]
        public string? WhatsappNumber { get; set; }

        [JsonPropertyName("services")]
        public List<Service> Services { get; set; } = new();

        /// <summary>
        /// Parsing follows System.Text.Json's ISO 8601 date format rules.
        /// </summary>
        [JsonPropertyName("created_at")]
        public DateTime CreatedAt { get; set; }

        [JsonPropertyName("updated_at")]
        public DateTime UpdatedAt { get; set; }
    }

    public class Service
    {
        [JsonPropertyName("id")]
        public int Id { get; set; }

        [JsonPropertyName("title")]
        public string Title { get; set; } = string.Empty;

        [JsonPropertyName("organization_name")]
        public string Organization { get; set; } = string.Empty;

        /// <summary>
        /// JsonIgnore keeps this computed label out of serialisation; Title A and Organization B
        /// give "A - B".
        /// </summary>
        [JsonIgnore]
        public string Display => $"{Title} - {Organization}";
    }
}
