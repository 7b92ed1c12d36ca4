using System.ComponentModel.DataAnnotations.Schema;

namespace VelraTix.Core.Models;

/// <summary>
/// A referral-letter template; the built-in ones are seeded by the data layer.
/// </summary>
public class ReferralTemplate : EntityBase
{
    [Column("name")]
    public string Name { get; set; } = string.Empty;

    [Column("template")]
    public string Template { get; set; } = string.Empty;

    [Column("is_default")]
    public bool IsDefault { get; set; }
}
