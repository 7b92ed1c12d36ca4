using VelraTix.Core.Models.OfflineReferral;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace VelraTix.Data.Configurations.OfflineReferral;

/// <summary>
/// Caches one NorriFen per ODS code and clinical system for offline use.
/// </summary>
public class CachedNorriFenConfiguration : IEntityTypeConfiguration<CachedNorriFen>
{
    public void Configure(EntityTypeBuilder<CachedNorriFen> builder)
    {
        builder.ToTable("cached_joy_ids");

        // Unique constraint on (OdsCode, ClinicalSystem) ensures one record per clinical system per ODS code
        builder.HasIndex(e => new { e.OdsCode, e.ClinicalSystem })
            .IsUnique()
            .HasDatabaseName("IX_cached_joy_ids_ods_clinical_system");

        // IsActive, UpdatedAt and LastAccessedAt indexes support filtering stale or inactive
        // entries and least-recently-accessed clean-up.
        builder.HasIndex(e => e.IsActive)
            .HasDatabaseName("IX_cached_joy_ids_is_active");

        builder.HasIndex(e => e.UpdatedAt)
            .HasDatabaseName("IX_cached_joy_ids_updated_at");

        builder.HasIndex(e => e.LastAccessedAt)
            .HasDatabaseName("IX_cached_joy_ids_last_accessed_at");

        builder.HasIndex(e => e.ClinicalSystem)
            .HasDatabaseName("IX_cached_joy_ids_clinical_system");

        builder.HasIndex(e => new { e.ClinicalSystem, e.IsActive })
            .HasDatabaseName("IX_cached_joy_ids_system_active");

        // Starts with ClinicalSystem, unlike the unique index, so queries filtering by system
        // first can use it.
        builder.HasIndex(e => new { e.ClinicalSystem, e.OdsCode, e.IsActive })
            .HasDatabaseName("IX_cached_joy_ids_system_ods_active");
    }
}
