/*
 * Maps SavedMarketplaceListing to saved_marketplace_listings with snake_case column names, length
 * limits and indexes. Through the unique index on OrganizationNorriFen plus ListingId, an
 * organization can save a given listing only once. The same listing can still be saved by many
 * organizations, since ListingId alone is indexed without uniqueness.
 */
using VelraTix.Core.Models;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace VelraTix.Data.Configurations;

public class SavedMarketplaceListingConfiguration : IEntityTypeConfiguration<SavedMarketplaceListing>
{
    public void Configure(EntityTypeBuilder<SavedMarketplaceListing> builder)
    {
        builder.ToTable("saved_marketplace_listings");

        // ListingId and OrganizationNorriFen are both required because together they form the unique
        // key below; a null in either would let duplicates through in SQLite.
        builder.Property(e => e.ListingId)
            .HasColumnName("listing_id")
            .IsRequired();

        builder.Property(e => e.OrganizationNorriFen)
            .HasColumnName("organization_norrifen")
            .HasMaxLength(255)
            .IsRequired();

        // Title is required and capped at 500 characters. The text columns below are not marked
        // required here and only get length caps.
        builder.Property(e => e.Title)
            .HasColumnName("title")
            .HasMaxLength(500)
            .IsRequired();

        builder.Property(e => e.OrganizationName)
            .HasColumnName("organization_name")
            .HasMaxLength(500);

        builder.Property(e => e.ImageUrl)
            .HasColumnName("image_url")
            .HasMaxLength(1000);

        builder.Property(e => e.Categories)
            .HasColumnName("categories")
            .HasMaxLength(1000);

        builder.Property(e => e.Category)
            .HasColumnName("category")
            .HasMaxLength(100);

        builder.Property(e => e.ReferralType)
            .HasColumnName("referral_type")
            .HasMaxLength(100);

        // Indexes for efficient lookups
        builder.HasIndex(e => e.ListingId)
            .HasDatabaseName("IX_saved_marketplace_listings_listing_id");

        builder.HasIndex(e => e.Title)
            .HasDatabaseName("IX_saved_marketplace_listings_title");

        // This index lists the organization first, so it also serves lookups by organization
        // alone. Lookups by ListingId alone use the separate index above.
        builder.HasIndex(e => new { e.OrganizationNorriFen, e.ListingId })
            .IsUnique()
            .HasDatabaseName("IX_saved_marketplace_listings_org_listing");
    }
}
