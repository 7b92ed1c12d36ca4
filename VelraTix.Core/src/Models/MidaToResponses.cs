/*
 * Generic wrappers for JSON envelopes whose "data" key holds one MidaToData item or a list of
 * them.
 */
using System.Text.Json.Serialization;

namespace VelraTix.Core.Models;

public class MidaToResponse<TAttributes>
{
    [JsonPropertyName("data")]
    public MidaToData<TAttributes>? Data { get; set; }
}

public class MidaToListResponse<TAttributes>
{
    [JsonPropertyName("data")]
    public List<MidaToData<TAttributes>>? Data { get; set; }
}
