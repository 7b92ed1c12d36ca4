using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace VelraTix.Core.Models;

/// <summary>
/// The organisation's own record: its name and device id.
/// </summary>
public class OrganisationData : EntityBase
{
    /// <summary>
    /// The JSON name and the column name differ; the JSON key is "organisation_name" while the
    /// column is "name".
    /// </summary>
    [JsonPropertyName("organisation_name")]
    [Column("name")]
    public string Name { get; set; } = string.Empty;

    [JsonPropertyName("device_id")]
    [Column("device_id")]
    public string DeviceId { get; set; } = string.Empty;
}
