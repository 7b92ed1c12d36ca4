/*
 * Maps CachedPatient to cached_patients with one unique index and several non-unique lookup
 * indexes over the active flag, the timestamps, the NHS number and the checksum.
 */
using VelraTix.Core.Models.OfflineReferral;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace VelraTix.Data.Configurations.OfflineReferral;

/// <summary>
/// A patient entry is unique per NorriFen, clinical system and NHS number, so the same NHS number may
/// appear under different JoyIds or systems.
/// </summary>
public class CachedPatientConfiguration : IEntityTypeConfiguration<CachedPatient>
{
    public void Configure(EntityTypeBuilder<CachedPatient> builder)
    {
        builder.ToTable("cached_patients");

        // Inserting a second row with the same NorriFen, clinical system and NHS number fails at
        // the database, so a patient already cached under that triple has to be updated in place.
        builder.HasIndex(e => new { e.NorriFen, e.ClinicalSystem, e.NhsNumber })
            .IsUnique()
            .HasDatabaseName("IX_cached_patients_joy_clinical_nhs");

        builder.HasIndex(e => new { e.NorriFen, e.ClinicalSystem })
            .HasDatabaseName("IX_cached_patients_joy_clinical");

        builder.HasIndex(e => e.NhsNumber)
            .HasDatabaseName("IX_cached_patients_nhs_number");

        builder.HasIndex(e => e.IsActive)
            .HasDatabaseName("IX_cached_patients_is_active");

        builder.HasIndex(e => e.UpdatedAt)
            .HasDatabaseName("IX_cached_patients_updated_at");

        builder.HasIndex(e => e.LastAccessedAt)
            .HasDatabaseName("IX_cached_patients_last_accessed_at");

        builder.HasIndex(e => new { e.NorriFen, e.ClinicalSystem, e.IsActive })
            .HasDatabaseName("IX_cached_patients_joy_clinical_active");

        // Not unique, so different patients that share a checksum can both be stored.
        builder.HasIndex(e => e.Checksum)
            .HasDatabaseName("IX_cached_patients_checksum");
    }
}
