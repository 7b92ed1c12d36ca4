using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VelraTix.Core.Models.OfflineReferral;

/// <summary>
/// Local storage for file attachments associated with pending referrals
/// </summary>
public class PendingReferralFile : EntityBase
{
    /// <summary>
    /// Gets or sets the foreign key to the pending referral
    /// </summary>
    [Required]
    [Column("pending_referral_id")]
    public int PendingReferralId { get; set; }

    /// <summary>
    /// Gets or sets the original file name as provided by the user
    /// </summary>
    [Required]
    [MaxLength(500)]
    [Column("original_filename")]
    public string OriginalFilename { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets the stored file name (may be different from original to avoid conflicts)
    /// </summary>
    [Required]
    [MaxLength(500)]
    [Column("stored_filename")]
    public string StoredFilename { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets the MIME content type
    /// </summary>
    [Required]
    [MaxLength(100)]
    [Column("content_type")]
    public string ContentType { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets the file size in bytes
    /// </summary>
    [Required]
    [Column("file_size")]
    public long FileSize { get; set; }

    /// <summary>
    /// Gets or sets the SHA256 hash for file integrity verification
    /// </summary>
    [Required]
    [MaxLength(64)]
    [Column("file_hash")]
    public string FileHash { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets whether the file has been successfully uploaded
    /// </summary>
    [Required]
    [Column("is_uploaded")]
    public bool IsUploaded { get; set; }

    /// <summary>
    /// Gets or sets the timestamp when the file was uploaded
    /// </summary>
    [Column("uploaded_at")]
    public DateTime? UploadedAt { get; set; }

    /// <summary>
    /// Gets or sets the navigation property for the parent pending referral
    /// </summary>
    public virtual PendingReferral PendingReferral { get; set; } = null!;
}
