using System.Text.Json.Serialization;

namespace VelraTix.Core.Responses;

/// <summary>
/// A patient's WhatsApp conversations, from the signposting or the Pebble chat service.
/// </summary>
public class WhatsAppConversationResponse
{
    [JsonPropertyName("conversations")]
    public List<WhatsAppConversation> Conversations { get; set; } = new();
}

public class WhatsAppConversation
{
    [JsonPropertyName("id")]
    public int Id { get; set; }

    /// <summary>Set by the client to the service the conversation came from.</summary>
    [JsonIgnore]
    public ProductType Product { get; set; }
}

/// <summary>
/// One conversation's details: its summary, and the summaries gathered into one list.
/// </summary>
public class WhatsAppMessageResponse
{
    [JsonPropertyName("summary")]
    public Summary Summary { get; set; }

    [JsonPropertyName("summaries")]
    public List<Summary> Summaries { get; set; }
}

public class Summary
{
    [JsonPropertyName("id")]
    public int Id { get; set; }

    [JsonPropertyName("free_text")]
    public string FreeText { get; set; }
}

/// <summary>
/// The reply to marking a summary as filed back.
/// </summary>
public class WhatsAppSummaryFileBackResponse
{
    [JsonPropertyName("id")]
    public int Id { get; set; }
}
