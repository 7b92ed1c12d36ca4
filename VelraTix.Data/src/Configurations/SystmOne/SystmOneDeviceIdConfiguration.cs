/*
 * Maps SystmOneDeviceId to systmone_device_ids and adds lookup indexes only. None of them is
 * unique, so the database does not stop two rows sharing an ApiKeyHash or organization code.
 */
using VelraTix.Core.Models.SystmOne;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace VelraTix.Data.Configurations.SystmOne;

public class SystmOneDeviceIdConfiguration : IEntityTypeConfiguration<SystmOneDeviceId>
{
    public void Configure(EntityTypeBuilder<SystmOneDeviceId> builder)
    {
        builder.ToTable("systmone_device_ids");

        builder.HasIndex(e => e.ApiKeyHash)
            .HasDatabaseName("IX_systmone_device_ids_api_key_hash");

        // Lets a lookup of an active device by hashed key be answered from one index. The
        // single-column hash index above covers the same leading column.
        builder.HasIndex(e => new { e.ApiKeyHash, e.IsActive })
            .HasDatabaseName("IX_systmone_device_ids_api_key_active");

        builder.HasIndex(e => e.IsActive)
            .HasDatabaseName("IX_systmone_device_ids_is_active");

        builder.HasIndex(e => e.LastUsedAt)
            .HasDatabaseName("IX_systmone_device_ids_last_used_at");

        builder.HasIndex(e => e.OrganizationCode)
            .HasDatabaseName("IX_systmone_device_ids_org_code");

        builder.HasIndex(e => new { e.OrganizationCode, e.IsActive })
            .HasDatabaseName("IX_systmone_device_ids_org_active");

        builder.HasIndex(e => e.CreatedAt)
            .HasDatabaseName("IX_systmone_device_ids_created_at");
    }
}
