using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VelraTix.Core.Models.SystmOne;

/// <summary>
/// The SystmOne device id issued for an API key, kept by the key's hash.
/// </summary>
public class SystmOneDeviceId : EntityBase
{
    [Required]
    [MaxLength(256)]
    [Column("api_key_hash")]
    public string ApiKeyHash { get; set; } = string.Empty;

    [Required]
    [MaxLength(256)]
    [Column("device_id")]
    public string DeviceId { get; set; } = string.Empty;

    [MaxLength(50)]
    [Column("organization_code")]
    public string OrganizationCode { get; set; }

    [MaxLength(500)]
    [Column("organization_name")]
    public string OrganizationName { get; set; }

    [Column("last_used_at")]
    public DateTime? LastUsedAt { get; set; }

    [Column("is_active")]
    public bool IsActive { get; set; }

    [MaxLength(256)]
    [Column("authenticated_by")]
    public string AuthenticatedBy { get; set; }

    [Column("usage_count")]
    public int UsageCount { get; set; }
}
