/*
 * Maps CachedListing to cached_listings and adds its indexes. The indexes that lead with the
 * organization serve lookups by organization alone, by organization and active flag, or by
 * organization and title.
 */
using VelraTix.Core.Models.OfflineReferral;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace VelraTix.Data.Configurations.OfflineReferral;

public class CachedListingConfiguration : IEntityTypeConfiguration<CachedListing>
{
    public void Configure(EntityTypeBuilder<CachedListing> builder)
    {
        builder.ToTable("cached_listings");

        // Unique, so each listing can be cached only once, and a second insert with the same
        // ListingId fails at the database.
        builder.HasIndex(e => e.ListingId)
            .IsUnique()
            .HasDatabaseName("IX_cached_listings_listing_id");

        builder.HasIndex(e => e.OrganizationNorriFen)
            .HasDatabaseName("IX_cached_listings_organization_norrifen");

        builder.HasIndex(e => new { e.OrganizationNorriFen, e.IsActive })
            .HasDatabaseName("IX_cached_listings_org_active");

        builder.HasIndex(e => new { e.OrganizationNorriFen, e.Title })
            .HasDatabaseName("IX_cached_listings_org_title");
    }
}
