/*
 * Maps signpostings that are waiting to sync to the pending_signpostings table. The retry and sync
 * columns are required and have database defaults, so a new row starts with status "pending", zero
 * priority and attempts, and all flags false. Status leads every composite index.
 */
using VelraTix.Core.Models.OfflineReferral;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace VelraTix.Data.Configurations
{
    public class PendingSignpostingConfiguration : IEntityTypeConfiguration<PendingSignposting>
    {
        public void Configure(EntityTypeBuilder<PendingSignposting> builder)
        {
            // Table name
            builder.ToTable("pending_signpostings");

            // Indexes for performance
            builder.HasIndex(e => e.PatientNhsNumber)
                .HasDatabaseName("IX_pending_signpostings_patient_nhs");

            builder.HasIndex(e => e.Status)
                .HasDatabaseName("IX_pending_signpostings_status");

            builder.HasIndex(e => e.UserIdentifier)
                .HasDatabaseName("IX_pending_signpostings_user_identifier");

            builder.HasIndex(e => e.OrganizationId)
                .HasDatabaseName("IX_pending_signpostings_organization_id");

            // With Status first, these indexes serve queries that filter on Status alone or on
            // Status plus the second column, but not queries that filter only on AttemptedAt or
            // SyncPriority.
            builder.HasIndex(e => new { e.Status, e.AttemptedAt })
                .HasDatabaseName("IX_pending_signpostings_status_attempted");

            builder.HasIndex(e => new { e.Status, e.SyncPriority })
                .HasDatabaseName("IX_pending_signpostings_status_priority");

            builder.HasIndex(e => e.MidaToSynced)
                .HasDatabaseName("IX_pending_signpostings_midato_synced");

            builder.HasIndex(e => e.ClinicalSystemSynced)
                .HasDatabaseName("IX_pending_signpostings_clinical_synced");

            // A query that filters on Status and both sync flags together can be served by this
            // one index.
            builder.HasIndex(e => new { e.Status, e.MidaToSynced, e.ClinicalSystemSynced })
                .HasDatabaseName("IX_pending_signpostings_sync_status");

            builder.HasIndex(e => e.CreatedAt)
                .HasDatabaseName("IX_pending_signpostings_created_at");

            // Default values
            builder.Property(e => e.MidaToSynced)
                .IsRequired()
                .HasDefaultValue(false);

            builder.Property(e => e.ClinicalSystemSynced)
                .IsRequired()
                .HasDefaultValue(false);

            // EF Core leaves Status out of an insert when it is null, so the database fills in
            // "pending"; any non-null value is stored as given.
            builder.Property(e => e.Status)
                .IsRequired()
                .HasDefaultValue("pending");

            builder.Property(e => e.SyncPriority)
                .IsRequired()
                .HasDefaultValue(0);

            builder.Property(e => e.AttemptCount)
                .IsRequired()
                .HasDefaultValue(0);

            builder.Property(e => e.SendReminder)
                .IsRequired()
                .HasDefaultValue(false);
        }
    }
}
