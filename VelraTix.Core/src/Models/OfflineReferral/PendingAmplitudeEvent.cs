using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VelraTix.Core.Models.OfflineReferral;

/// <summary>
/// Local storage for Amplitude analytics events that need to be sent when online
/// </summary>
public class PendingAmplitudeEvent : EntityBase
{
    /// <summary>
    /// Gets or sets the event type/name
    /// </summary>
    [Required]
    [MaxLength(50)]
    [Column("event_type")]
    public string EventType { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets the event properties as JSON
    /// </summary>
    [Required]
    [Column("event_data", TypeName = "TEXT")]
    public string EventDataJson { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets whether this is an anonymous event
    /// </summary>
    [Required]
    [Column("is_anonymous")]
    public bool IsAnonymous { get; set; }

    /// <summary>
    /// Gets or sets the processing status
    /// </summary>
    [Required]
    [MaxLength(20)]
    [Column("status")]
    public string Status { get; set; } = "pending";

    /// <summary>
    /// Gets or sets when the event was last attempted to be sent
    /// </summary>
    [Column("attempted_at")]
    public DateTime? AttemptedAt { get; set; }

    /// <summary>
    /// Gets or sets the number of send attempts
    /// </summary>
    [Column("attempt_count")]
    public int AttemptCount { get; set; } = 0;

    /// <summary>
    /// Gets or sets the last error message if sending failed
    /// </summary>
    [Column("last_error", TypeName = "TEXT")]
    public string? LastError { get; set; }

    /// <summary>
    /// Gets or sets when the event was successfully sent
    /// </summary>
    [Column("synced_at")]
    public DateTime? SyncedAt { get; set; }
}
