using VelraTix.Core.Models.OfflineReferral;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace VelraTix.Data.Configurations
{
    /// <summary>
    /// Caches service details per listing, with the full payload stored as JSON text.
    /// </summary>
    public class CachedServiceDetailsConfiguration : IEntityTypeConfiguration<CachedServiceDetails>
    {
        public void Configure(EntityTypeBuilder<CachedServiceDetails> builder)
        {
            // Table name
            builder.ToTable("CachedServiceDetails");

            // Primary key
            builder.HasKey(e => e.Id);

            // Indexes for performance
            builder.HasIndex(e => e.ListingId)
                .HasDatabaseName("IX_CachedServiceDetails_ListingId");

            // This composite index serves lookups of active rows for one organisation; column
            // order matters, so OrganizationNorriFen must lead.
            builder.HasIndex(e => new { e.OrganizationNorriFen, e.IsActive })
                .HasDatabaseName("IX_CachedServiceDetails_OrgId_Active");

            // Indexed so that rows can be found by how long ago they were fetched.
            builder.HasIndex(e => e.LastFetchedAt)
                .HasDatabaseName("IX_CachedServiceDetails_LastFetched");

            // Columns configuration
            builder.Property(e => e.OrganizationNorriFen)
                .IsRequired()
                .HasMaxLength(255);

            // SQLite TEXT has no length limit, so large JSON payloads fit.
            builder.Property(e => e.FullServiceDetailsJson)
                .HasColumnType("TEXT"); // SQLite type for large text

            // The database default of true applies only when EF leaves the column out of the
            // INSERT.
            builder.Property(e => e.IsActive)
                .IsRequired()
                .HasDefaultValue(true);

            builder.Property(e => e.CreatedAt)
                .IsRequired();

            builder.Property(e => e.UpdatedAt)
                .IsRequired();
        }
    }
}
