/*
 * JSON session payload: an auth token and optional organisation details giving ODS, ICB, PCN and
 * place names.
 */
using System.Text.Json.Serialization;

namespace VelraTix.Core.Models.MidaTo;

public class SessionData
{
    [JsonPropertyName("organization_details")]
    public OrgDetails? OrgDetails { get; set; }

    /// <summary>
    /// Read from the JSON key token; if absent it stays an empty string.
    /// </summary>
    [JsonPropertyName("token")]
    public string AuthorizationToken { get; set; } = string.Empty;
}

public class OrgDetails
{
    [JsonPropertyName("ods_code")]
    public string OdsCode { get; set; } = string.Empty;

    [JsonPropertyName("icb_name")]
    public string IcbName { get; set; } = string.Empty;

    [JsonPropertyName("pcn_name")]
    public string PcnName { get; set; } = string.Empty;

    [JsonPropertyName("place_name")]
    public string PlaceName { get; set; } = string.Empty;
}
