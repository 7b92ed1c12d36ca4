using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VelraTix.Core.Models.OfflineReferral;

/// <summary>
/// Local storage for health check data that needs to be synchronized
/// </summary>
public class PendingHealthCheck : EntityBase
{
    /// <summary>
    /// Gets or sets the NHS number for the patient
    /// </summary>
    [Required]
    [MaxLength(20)]
    [Column("nhs_number")]
    public string PatientNHSNumber { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets the Joy organization ID
    /// </summary>
    [Column("joy_org_id", TypeName = "TEXT")]
    public string JoyOrganisationID { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets the date when the health check was started
    /// </summary>
    [Column("date_started")]
    public DateTime DateStarted { get; set; } = DateTime.UtcNow;

    /// <summary>
    /// Gets or sets the date when the health check was completed
    /// </summary>
    [Column("date_completed")]
    public DateTime? DateCompleted { get; set; }

    /// <summary>
    /// Gets or sets the user contributions data as JSON
    /// </summary>
    [Column("user_contributions_json", TypeName = "TEXT")]
    public string? UserContributionListJson { get; set; }

    /// <summary>
    /// Gets or sets the invites data as JSON
    /// </summary>
    [Column("invites_json", TypeName = "TEXT")]
    public string? InvitesJson { get; set; }

    /// <summary>
    /// Gets or sets the information data as JSON
    /// </summary>
    [Column("information_json", TypeName = "TEXT")]
    public string? InformationJson { get; set; }

    /// <summary>
    /// Gets or sets the examination data as JSON
    /// </summary>
    [Column("examination_json", TypeName = "TEXT")]
    public string? ExaminationJson { get; set; }

    /// <summary>
    /// Gets or sets the management data as JSON
    /// </summary>
    [Column("management_json", TypeName = "TEXT")]
    public string? ManagementJson { get; set; }

    /// <summary>
    /// Gets or sets the current status of the health check
    /// </summary>
    [MaxLength(50)]
    [Column("health_check_status")]
    public string? HealthCheckStatus { get; set; }

    /// <summary>
    /// Gets or sets whether to save the health check to the patient's record
    /// </summary>
    [Column("save_to_patient_record")]
    public bool SaveToPatientRecord { get; set; }

    /// <summary>
    /// Gets or sets the synchronization status
    /// </summary>
    [Required]
    [MaxLength(20)]
    [Column("sync_status")]
    public string SyncStatus { get; set; } = "pending";

    /// <summary>
    /// Gets or sets the timestamp of the last sync attempt
    /// </summary>
    [Column("attempted_at")]
    public DateTime? AttemptedAt { get; set; }

    /// <summary>
    /// Gets or sets the number of sync attempts made
    /// </summary>
    [Column("attempt_count")]
    public int AttemptCount { get; set; } = 0;

    /// <summary>
    /// Gets or sets the last error message from sync attempts
    /// </summary>
    [Column("last_error", TypeName = "TEXT")]
    public string? LastError { get; set; }

    /// <summary>
    /// Gets or sets whether the health check has been synced to MIDATO
    /// </summary>
    [Column("midato_synced")]
    public bool MidaToSynced { get; set; } = false;

    /// <summary>
    /// Gets or sets the timestamp when the record was successfully synced to MIDATO
    /// </summary>
    [Column("midato_synced_at")]
    public DateTime? MidaToSyncedAt { get; set; }

    /// <summary>
    /// Gets or sets the MIDATO health check ID
    /// </summary>
    [Column("midato_health_check_id", TypeName = "TEXT")]
    public string? MidaToHealthCheckId { get; set; }

    /// <summary>
    /// Gets or sets the local database ID for this health check
    /// </summary>
    [Column("db_id", TypeName = "TEXT")]
    public string DBId { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets the completion timestamp
    /// </summary>
    [Column("completed_at")]
    public DateTime? CompletedAt { get; set; }
}
