/*
 * Maps CachedReferralForm to cached_referral_forms and links each form one-to-one to a
 * CachedListing through ListingId.
 */
using VelraTix.Core.Models.OfflineReferral;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace VelraTix.Data.Configurations.OfflineReferral;

public class CachedReferralFormConfiguration : IEntityTypeConfiguration<CachedReferralForm>
{
    public void Configure(EntityTypeBuilder<CachedReferralForm> builder)
    {
        builder.ToTable("cached_referral_forms");

        builder.HasIndex(e => e.ListingId)
            .IsUnique()
            .HasDatabaseName("IX_cached_referral_forms_listing_id");

        // The foreign key targets CachedListing.ListingId rather than its primary key, so EF Core
        // treats ListingId as an alternate key there. Deleting a listing also deletes its form.
        builder.HasOne(e => e.CachedListing)
            .WithOne()
            .HasForeignKey<CachedReferralForm>(e => e.ListingId)
            .HasPrincipalKey<CachedListing>(e => e.ListingId)
            .OnDelete(DeleteBehavior.Cascade);
    }
}
