/*
 * Maps cached organisation settings to their own table, keyed by Id, with at most one row per
 * OrganizationId and required creation and update timestamps.
 */
using VelraTix.Core.Models;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace VelraTix.Data.Configurations
{
    public class CachedOrganizationSettingsConfiguration : IEntityTypeConfiguration<CachedOrganizationSettings>
    {
        public void Configure(EntityTypeBuilder<CachedOrganizationSettings> builder)
        {
            builder.ToTable("CachedOrganizationSettings");

            builder.HasKey(c => c.Id);

            // Because this index is unique, a second insert for an OrganizationId that already has
            // a row fails in the database, so changes must update the existing row.
            builder.HasIndex(c => c.OrganizationId)
                .IsUnique();

            builder.Property(c => c.OrganizationId)
                .IsRequired()
                .HasMaxLength(255);

            builder.Property(c => c.WidgetBehaviour)
                .HasMaxLength(100);

            builder.Property(c => c.CreatedAt)
                .IsRequired();

            builder.Property(c => c.UpdatedAt)
                .IsRequired();
        }
    }
}
