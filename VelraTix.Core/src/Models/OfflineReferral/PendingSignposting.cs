using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VelraTix.Core.Models.OfflineReferral;

/// <summary>
/// Local storage for signposting data that needs to be synchronized
/// </summary>
public class PendingSignposting : EntityBase
{
    /// <summary>
    /// Gets or sets the patient's first name
    /// </summary>
    [Required]
    [MaxLength(255)]
    [Column("patient_first_name")]
    public string PatientFirstName { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets the patient's last name
    /// </summary>
    [Required]
    [MaxLength(255)]
    [Column("patient_last_name")]
    public string PatientLastName { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets the patient's NHS number
    /// </summary>
    [Required]
    [MaxLength(20)]
    [Column("patient_nhs_number")]
    public string PatientNhsNumber { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets the patient's email address
    /// </summary>
    [Required]
    [MaxLength(320)]
    [Column("patient_email")]
    public string PatientEmail { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets the patient's postcode
    /// </summary>
    [MaxLength(20)]
    [Column("patient_postcode")]
    public string? PatientPostcode { get; set; }

    /// <summary>
    /// Gets or sets the signposting message
    /// </summary>
    [Required]
    [Column("message", TypeName = "TEXT")]
    public string Message { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets whether to send a reminder
    /// </summary>
    [Column("send_reminder")]
    public bool SendReminder { get; set; }

    /// <summary>
    /// Gets or sets the listing IDs as JSON array
    /// </summary>
    [Required]
    [Column("listing_ids", TypeName = "TEXT")]
    public string ListingIdsJson { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets the SNOMED codes as JSON array
    /// </summary>
    [Column("snomed_codes", TypeName = "TEXT")]
    public string? SnomedCodesJson { get; set; }

    /// <summary>
    /// Gets or sets the clinical system type
    /// </summary>
    [Required]
    [MaxLength(50)]
    [Column("clinical_system")]
    public string ClinicalSystem { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets the user identifier
    /// </summary>
    [Required]
    [MaxLength(255)]
    [Column("user_identifier")]
    public string UserIdentifier { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets the user's clinical email address
    /// </summary>
    [MaxLength(320)]
    [Column("user_email")]
    public string? UserEmail { get; set; }

    /// <summary>
    /// Gets or sets the organization identifier
    /// </summary>
    [Required]
    [MaxLength(255)]
    [Column("organization_id")]
    public string OrganizationId { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets the synchronization status
    /// </summary>
    [Required]
    [MaxLength(20)]
    [Column("status")]
    public string Status { get; set; } = "pending";

    /// <summary>
    /// Gets or sets the last attempted sync time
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
    /// Gets or sets the sync priority (higher numbers = higher priority)
    /// </summary>
    [Column("sync_priority")]
    public int SyncPriority { get; set; }

    /// <summary>
    /// Gets or sets the completion timestamp
    /// </summary>
    [Column("completed_at")]
    public DateTime? CompletedAt { get; set; }

    /// <summary>
    /// Gets or sets whether the record has been synced to MIDATO
    /// </summary>
    [Column("midato_synced")]
    public bool MidaToSynced { get; set; } = false;

    /// <summary>
    /// Gets or sets the timestamp when the record was successfully synced to MIDATO
    /// </summary>
    [Column("midato_synced_at")]
    public DateTime? MidaToSyncedAt { get; set; }

    /// <summary>
    /// Gets or sets whether the record has been synced to clinical system
    /// </summary>
    [Column("clinical_system_synced")]
    public bool ClinicalSystemSynced { get; set; } = false;

    /// <summary>
    /// Gets or sets the timestamp when the record was successfully synced to clinical system
    /// </summary>
    [Column("clinical_system_synced_at")]
    public DateTime? ClinicalSystemSyncedAt { get; set; }

    /// <summary>
    /// Gets or sets the clinical record ID from the API response
    /// </summary>
    [MaxLength(255)]
    [Column("client_record_id")]
    public string? ClientRecordId { get; set; }

    /// <summary>
    /// Gets or sets the clinical record title from the API response
    /// </summary>
    [Column("client_record_title", TypeName = "TEXT")]
    public string? ClientRecordTitle { get; set; }

    /// <summary>
    /// Gets or sets the clinical record date from the API response
    /// </summary>
    [Column("client_record_date")]
    public DateTime? ClientRecordDate { get; set; }
}
