/*
 * Maps completed signpostings to the completed_signpostings table, gives each lookup and
 * sync-tracking column its own single-column index, and makes the two sync flags required with a
 * database default of false.
 */
using VelraTix.Core.Models.OfflineReferral;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace VelraTix.Data.Configurations
{
    public class CompletedSignpostingConfiguration : IEntityTypeConfiguration<CompletedSignposting>
    {
        public void Configure(EntityTypeBuilder<CompletedSignposting> builder)
        {
            // Table name
            builder.ToTable("completed_signpostings");

            // Indexes for performance
            builder.HasIndex(e => e.PatientNhsNumber)
                .HasDatabaseName("IX_completed_signpostings_patient_nhs");

            builder.HasIndex(e => e.UserIdentifier)
                .HasDatabaseName("IX_completed_signpostings_user_identifier");

            builder.HasIndex(e => e.OrganizationId)
                .HasDatabaseName("IX_completed_signpostings_organization_id");

            builder.HasIndex(e => e.CompletedAt)
                .HasDatabaseName("IX_completed_signpostings_completed_at");

            // The index is named joy_synced while the property is MidaToSynced; changing the name
            // here makes EF Core plan an index rename in the next migration.
            builder.HasIndex(e => e.MidaToSynced)
                .HasDatabaseName("IX_completed_signpostings_joy_synced");

            builder.HasIndex(e => e.ClinicalSystemSynced)
                .HasDatabaseName("IX_completed_signpostings_clinical_synced");

            builder.HasIndex(e => e.ClientRecordId)
                .HasDatabaseName("IX_completed_signpostings_client_record_id");

            // Default values
            builder.Property(e => e.MidaToSynced)
                .IsRequired()
                .HasDefaultValue(false);

            // False is also the CLR default for bool, so EF Core leaves the column out of inserts
            // and the database supplies false, which stores the same value either way.
            builder.Property(e => e.ClinicalSystemSynced)
                .IsRequired()
                .HasDefaultValue(false);

            builder.Property(e => e.CompletedAt)
                .IsRequired();
        }
    }
}
