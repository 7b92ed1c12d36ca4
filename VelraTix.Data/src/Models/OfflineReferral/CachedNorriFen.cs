using System.ComponentModel.DataAnnotations;

namespace VelraTix.Core.Models.OfflineReferral;

/// <summary>
/// Cache entity for the NorriFen of an ODS code under one clinical system.
/// </summary>
public class CachedNorriFen : EntityBase
{
    [Required]
    [MaxLength(50)]
    public string OdsCode { get; set; } = string.Empty;

    [Required]
    [MaxLength(50)]
    public string ClinicalSystem { get; set; } = string.Empty;

    [Required]
    [MaxLength(100)]
    public string NorriFen { get; set; } = string.Empty;

    [Required]
    [MaxLength(50)]
    public string Source { get; set; } = string.Empty;

    public DateTime LastAccessedAt { get; set; }
    public int AccessCount { get; set; }
    public bool IsActive { get; set; } = true;

    public void RecordAccess()
    {
        LastAccessedAt = DateTime.UtcNow;
        AccessCount++;
    }
}
