using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VelraTix.Core.Models;

/// <summary>
/// When a user was last shown a proactive care alert; one row per user.
/// </summary>
public class ProactiveAlertLog : EntityBase
{
    [Required]
    [Column("user_id")]
    public string UserId { get; set; } = string.Empty;

    [Column("alert_date")]
    public DateTime AlertDate { get; set; }
}
