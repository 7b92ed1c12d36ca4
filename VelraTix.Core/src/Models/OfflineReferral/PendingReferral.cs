using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VelraTix.Core.Models.OfflineReferral;

/// <summary>
/// Local storage for referrals that need to be synchronized when connectivity is restored
/// </summary>
public class PendingReferral : EntityBase
{
    /// <summary>
    /// Gets or sets the listing ID for this referral
    /// </summary>
    [Required]
    [Column("listing_id")]
    public int ListingId { get; set; }

    /// <summary>
    /// Gets or sets the patient's NHS number
    /// </summary>
    [Required]
    [MaxLength(20)]
    [Column("patient_nhs_number")]
    public string PatientNhsNumber { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets the custom referral choices as JSON
    /// </summary>
    [Column("custom_referral_choices", TypeName = "TEXT")]
    public string? CustomReferralChoicesJson { get; set; }

    /// <summary>
    /// Gets or sets the SNOMED codes as JSON
    /// </summary>
    [Column("snomed_codes", TypeName = "TEXT")]
    public string? SnomedCodesJson { get; set; }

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
    /// Gets or sets the complete referral data as JSON
    /// </summary>
    [Required]
    [Column("referral_data", TypeName = "TEXT")]
    public string ReferralDataJson { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets the synchronization status
    /// </summary>
    [Required]
    [MaxLength(20)]
    [Column("status")]
    public string Status { get; set; } = "pending";

    /// <summary>
    /// Gets or sets the original listing data as JSON
    /// </summary>
    [Column("original_listing_data", TypeName = "TEXT")]
    public string? OriginalListingDataJson { get; set; }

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
    /// Gets or sets whether the referral was created using AI quick-fill
    /// </summary>
    [Column("ai_quick_fill_used")]
    public bool AiQuickFillUsed { get; set; } = false;

    /// <summary>
    /// Gets or sets the completion timestamp
    /// </summary>
    [Column("completed_at")]
    public DateTime? CompletedAt { get; set; }

    /// <summary>
    /// Gets or sets whether the referral has been synced to MIDATO
    /// </summary>
    [Column("midato_synced")]
    public bool MidaToSynced { get; set; } = false;

    /// <summary>
    /// Gets or sets the timestamp when the record was successfully synced to MIDATO
    /// </summary>
    [Column("midato_synced_at")]
    public DateTime? MidaToSyncedAt { get; set; }

    /// <summary>
    /// Gets or sets the MIDATO response data as JSON
    /// </summary>
    [Column("midato_client_record_json", TypeName = "TEXT")]
    public string? MidaToClientRecordJson { get; set; }

    /// <summary>
    /// Gets or sets whether the referral has been synced to clinical system
    /// </summary>
    [Column("clinical_system_synced")]
    public bool ClinicalSystemSynced { get; set; } = false;

    /// <summary>
    /// Gets or sets the timestamp when the record was successfully synced to clinical system
    /// </summary>
    [Column("clinical_system_synced_at")]
    public DateTime? ClinicalSystemSyncedAt { get; set; }

    /// <summary>
    /// Gets or sets the navigation property for related files
    /// </summary>
    public virtual List<PendingReferralFile> Files { get; set; } = null!;
}
