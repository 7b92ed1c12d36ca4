/*
 * Defines the Entity Framework Core model for a SQLite store and a design-time factory that opens
 * it. OnModelCreating first applies the configuration classes found in this assembly, then adds
 * table names, required columns, defaults, named indexes and relationships for several entities.
 * Both save overrides run UpdateTime before handing off to the base save, so rows deriving from
 * EntityBase are timestamped from the states the change tracker still holds.
 * DisableAutomaticTimestamps is shared state on the context: it is read on every save until it is
 * reset.
 */
using VelraTix.Core.Models;
using VelraTix.Core.Models.OfflineReferral;
using VelraTix.Core.Models.SystmOne;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Microsoft.EntityFrameworkCore.Design;
using VelraTix.Core.Models.Settings;
using System.Text.Json;
using VelraTix.Core.Models.MidaTo;

namespace VelraTix.Data;

/// <summary>
/// EF Core context for the local SQLite store; every save goes through UpdateTime so EntityBase
/// rows get UTC timestamps.
/// </summary>
public class VelraTixDbContext : DbContext
{
    /// <summary>
    /// When true, saves keep whatever CreatedAt and UpdatedAt the caller set, e.g. when copying
    /// rows that already carry their own times.
    /// </summary>
    public bool DisableAutomaticTimestamps { get; set; } = false;

    /// <summary>
    /// Options come from the caller, such as VelraTixDbContextFactory below; the context adds no
    /// provider or connection settings of its own.
    /// </summary>
    public VelraTixDbContext(DbContextOptions<VelraTixDbContext> options) : base(options)
    {
    }

    /// <summary>
    /// DbContext initialises these DbSet properties when it is constructed, so the null!
    /// initialisers only silence compiler warnings. Being virtual, they can be overridden by a
    /// derived context or a test double.
    /// </summary>
    public virtual DbSet<OrganisationData> OrganisationData { get; set; } = null!;
    public virtual DbSet<AccessToken> AccessTokens { get; set; } = null!;
    public virtual DbSet<SystemSettings> SystemSettings { get; set; } = null!;
    public virtual DbSet<UserSettings> UserSettings { get; set; } = null!;
    /// <summary>
    /// The property name differs from its entity type; by convention the table takes the DbSet name
    /// unless a configuration class sets one.
    /// </summary>
    public virtual DbSet<CachedNorriFen> CachedJoyIds { get; set; } = null!;
    public virtual DbSet<CachedListing> CachedListings { get; set; } = null!;
    public virtual DbSet<CachedReferralForm> CachedReferralForms { get; set; } = null!;
    public virtual DbSet<CachedSnomedCode> CachedSnomedCodes { get; set; } = null!;
    public virtual DbSet<CachedOrganizationSettings> CachedOrganizationSettings { get; set; } = null!;
    public virtual DbSet<CachedServiceDetails> CachedServiceDetails { get; set; } = null!;
    public virtual DbSet<PendingReferral> PendingReferrals { get; set; } = null!;
    public virtual DbSet<PendingReferralFile> PendingReferralFiles { get; set; } = null!;
    public virtual DbSet<CompletedReferral> CompletedReferrals { get; set; } = null!;
    public virtual DbSet<PendingSignposting> PendingSignpostings { get; set; } = null!;
    public virtual DbSet<CompletedSignposting> CompletedSignpostings { get; set; } = null!;
    public virtual DbSet<SyncStatus> SyncStatuses { get; set; } = null!;
    public virtual DbSet<ReferralTemplate> ReferralTemplates { get; set; } = null!;
    public virtual DbSet<Occupation> Occupations { get; set; } = null!;
    public virtual DbSet<CachedPatient> CachedPatients { get; set; } = null!;
    public virtual DbSet<CachedUser> CachedUsers { get; set; } = null!;
    public virtual DbSet<SystmOneDeviceId> SystmOneDeviceIds { get; set; } = null!;

    public virtual DbSet<PendingAmplitudeEvent> PendingAmplitudeEvents { get; set; } = null!;
    public virtual DbSet<PendingHealthCheck> PendingHealthChecks { get; set; } = null!;
    public virtual DbSet<SavedMarketplaceListing> SavedMarketplaceListings { get; set; } = null!;
    public virtual DbSet<ProactiveAlertLog> ProactiveAlertLogs { get; set; } = null!;
    
    public virtual DbSet<SecureConfiguration> SecureConfigurations { get; set; } = null!;

    /// <summary>
    /// Applies the Configurations/* classes of this assembly, then maps the entities that have no
    /// configuration class of their own, as the model snapshot describes them.
    /// </summary>
    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        base.OnModelCreating(modelBuilder);
        // The explicit calls below run after the assembly configurations, so where both set the
        // same thing, the later call here is the one that takes effect.
        modelBuilder.ApplyConfigurationsFromAssembly(typeof(VelraTixDbContext).Assembly);

        // Stored as JSON text, the same form DatabaseMigrationService writes when it restores rows.
        modelBuilder.Entity<UserSettings>().Property(u => u.ServiceCategories)
            .HasConversion(
                v => JsonSerializer.Serialize(v, (JsonSerializerOptions)null),
                v => JsonSerializer.Deserialize<List<ServiceItem>>(v, (JsonSerializerOptions)null) ?? new List<ServiceItem>(),
                new ValueComparer<List<ServiceItem>>(
                    (a, b) => JsonSerializer.Serialize(a, (JsonSerializerOptions)null) == JsonSerializer.Serialize(b, (JsonSerializerOptions)null),
                    v => JsonSerializer.Serialize(v, (JsonSerializerOptions)null).GetHashCode(),
                    v => JsonSerializer.Deserialize<List<ServiceItem>>(JsonSerializer.Serialize(v, (JsonSerializerOptions)null), (JsonSerializerOptions)null)));

        // Non-nullable strings of the entity classes are required columns in the snapshot, as
        // nullable reference types made them; this build compiles with them off.
        modelBuilder.Entity<AccessToken>(b =>
        {
            b.Property(e => e.Username).IsRequired();
            b.Property(e => e.OrganizationId).IsRequired();
            b.Property(e => e.ClinicalSystem).IsRequired();
            b.Property(e => e.Token).IsRequired();
        });
        modelBuilder.Entity<OrganisationData>(b =>
        {
            b.Property(e => e.Name).IsRequired();
            b.Property(e => e.DeviceId).IsRequired();
        });
        modelBuilder.Entity<ReferralTemplate>(b =>
        {
            b.Property(e => e.Name).IsRequired();
            b.Property(e => e.Template).IsRequired();
        });
        modelBuilder.Entity<SavedMarketplaceListing>(b =>
        {
            b.Property(e => e.OrganizationName).IsRequired();
            b.Property(e => e.ImageUrl).IsRequired();
            b.Property(e => e.Categories).IsRequired();
            b.Property(e => e.Category).IsRequired();
            b.Property(e => e.ReferralType).IsRequired();
        });
        // These two calls and the block further down all configure the same PendingHealthCheck
        // builder, and their settings combine.
        modelBuilder.Entity<PendingHealthCheck>().Property(e => e.JoyOrganisationID).IsRequired();
        modelBuilder.Entity<PendingHealthCheck>().Property(e => e.DBId).IsRequired();
        modelBuilder.Entity<SyncStatus>().Property(e => e.OperationType).IsRequired();

        modelBuilder.Entity<CachedSnomedCode>(b =>
        {
            // Explicit table and index names keep the model matching existing databases; renaming
            // them changes the schema that migrations produce.
            b.ToTable("cached_snomed_codes");
            b.HasIndex(e => e.Code).HasDatabaseName("IX_cached_snomed_codes_code");
            b.HasIndex(e => e.ListingId).HasDatabaseName("IX_cached_snomed_codes_listing_id");
            // The principal side is CachedListing.ListingId rather than its primary key, which
            // makes ListingId an alternate key that must be unique per listing. Deleting a listing
            // sets ListingId to null on its snomed codes, so they are not removed with it.
            b.HasOne(e => e.CachedListing)
                .WithMany()
                .HasForeignKey(e => e.ListingId)
                .HasPrincipalKey(e => e.ListingId)
                .OnDelete(DeleteBehavior.SetNull);
        });

        modelBuilder.Entity<CachedUser>(b =>
        {
            b.ToTable("cached_users");
            b.HasIndex(e => e.IsActive).HasDatabaseName("IX_cached_users_is_active");
            b.HasIndex(e => e.LastAccessedAt).HasDatabaseName("IX_cached_users_last_accessed_at");
            b.HasIndex(e => e.UpdatedAt).HasDatabaseName("IX_cached_users_updated_at");
            b.HasIndex(e => e.UserIdentifier).HasDatabaseName("IX_cached_users_identifier");
            // The two non-unique composite indexes share leading columns with the unique index
            // below, so a lookup by NorriFen and ClinicalSystem can use any of the three.
            b.HasIndex(e => new { e.NorriFen, e.ClinicalSystem }).HasDatabaseName("IX_cached_users_joy_clinical");
            b.HasIndex(e => new { e.NorriFen, e.ClinicalSystem, e.IsActive }).HasDatabaseName("IX_cached_users_joy_clinical_active");
            // At most one cached user per NorriFen, ClinicalSystem and UserIdentifier; saving a
            // second row with the same three values makes the save fail with an update exception.
            b.HasIndex(e => new { e.NorriFen, e.ClinicalSystem, e.UserIdentifier })
                .IsUnique()
                .HasDatabaseName("IX_cached_users_joy_clinical_identifier");
        });

        modelBuilder.Entity<CompletedReferral>(b =>
        {
            b.ToTable("completed_referrals");
            // The snapshot keeps pending_referral_id as a plain column, with no foreign key.
            b.Ignore(e => e.PendingReferral);
            b.HasIndex(e => e.CompletedAt).HasDatabaseName("IX_completed_referrals_completed_at");
            // The filter lets many rows have no MidaToClientRecordId while two rows sharing the
            // same non-null value are rejected. The filter is raw SQL, so renaming that column
            // means editing this string as well.
            b.HasIndex(e => e.MidaToClientRecordId)
                .IsUnique()
                .HasDatabaseName("IX_completed_referrals_joy_record_id")
                .HasFilter("midato_client_record_id IS NOT NULL");
            b.HasIndex(e => e.MidaToPersonId).HasDatabaseName("IX_completed_referrals_person_id");
            b.HasIndex(e => e.PendingReferralId).HasDatabaseName("IX_completed_referrals_pending_id");
            b.HasIndex(e => e.SyncedToClinicalSystem).HasDatabaseName("IX_completed_referrals_synced");
        });

        modelBuilder.Entity<PendingAmplitudeEvent>(b =>
        {
            b.ToTable("pending_amplitude_events");
            // With a database default, EF leaves a property out of the INSERT when it holds its
            // CLR default, and the column default fills it instead. Here 0 and false equal the CLR
            // defaults, so the stored result is the same either way.
            b.Property(e => e.AttemptCount).HasDefaultValue(0);
            b.Property(e => e.IsAnonymous).HasDefaultValue(false);
            // A null Status on insert is stored as "pending".
            b.Property(e => e.Status).HasDefaultValue("pending");
            b.HasIndex(e => e.EventType).HasDatabaseName("IX_pending_amplitude_events_event_type");
            b.HasIndex(e => e.IsAnonymous).HasDatabaseName("IX_pending_amplitude_events_is_anonymous");
            b.HasIndex(e => e.Status).HasDatabaseName("IX_pending_amplitude_events_status");
            // These indexes lead with Status, so a search within one status can also filter or
            // order by the second column.
            b.HasIndex(e => new { e.Status, e.AttemptedAt }).HasDatabaseName("IX_pending_amplitude_events_status_attempted");
            b.HasIndex(e => new { e.Status, e.CreatedAt }).HasDatabaseName("IX_pending_amplitude_events_status_created");
        });

        modelBuilder.Entity<PendingHealthCheck>(b =>
        {
            b.ToTable("pending_health_checks");
            b.Property(e => e.AttemptCount).HasDefaultValue(0);
            b.Property(e => e.MidaToSynced).HasDefaultValue(false);
            b.Property(e => e.SaveToPatientRecord).HasDefaultValue(false);
            // A null SyncStatus on insert is stored as "pending", the same as Status on pending
            // amplitude events.
            b.Property(e => e.SyncStatus).HasDefaultValue("pending");
            b.HasIndex(e => e.HealthCheckStatus).HasDatabaseName("IX_pending_health_checks_health_check_status");
            b.HasIndex(e => e.MidaToSynced).HasDatabaseName("IX_pending_health_checks_midato_synced");
            b.HasIndex(e => e.PatientNHSNumber).HasDatabaseName("IX_pending_health_checks_nhs_number");
            b.HasIndex(e => e.SyncStatus).HasDatabaseName("IX_pending_health_checks_sync_status");
            b.HasIndex(e => new { e.SyncStatus, e.AttemptedAt }).HasDatabaseName("IX_pending_health_checks_sync_status_attempted");
            b.HasIndex(e => new { e.SyncStatus, e.CreatedAt }).HasDatabaseName("IX_pending_health_checks_sync_status_created");
        });

        modelBuilder.Entity<PendingReferral>(b =>
        {
            b.ToTable("pending_referrals");
            b.Property(e => e.ClinicalSystemSynced).HasDefaultValue(false);
            b.Property(e => e.MidaToSynced).HasDefaultValue(false);
            b.HasIndex(e => e.ClinicalSystemSynced).HasDatabaseName("IX_pending_referrals_clinical_synced");
            b.HasIndex(e => e.MidaToSynced).HasDatabaseName("IX_pending_referrals_midato_synced");
            b.HasIndex(e => e.ListingId).HasDatabaseName("IX_pending_referrals_listing_id");
            b.HasIndex(e => e.PatientNhsNumber).HasDatabaseName("IX_pending_referrals_patient_nhs");
            b.HasIndex(e => e.Status).HasDatabaseName("IX_pending_referrals_status");
            b.HasIndex(e => new { e.Status, e.AttemptedAt }).HasDatabaseName("IX_pending_referrals_status_attempted");
            b.HasIndex(e => new { e.Status, e.SyncPriority }).HasDatabaseName("IX_pending_referrals_status_priority");
            // Covers queries that filter on Status together with both sync flags.
            b.HasIndex(e => new { e.Status, e.MidaToSynced, e.ClinicalSystemSynced }).HasDatabaseName("IX_pending_referrals_sync_status");
        });

        modelBuilder.Entity<PendingReferralFile>(b =>
        {
            b.ToTable("pending_referral_files");
            b.HasIndex(e => e.FileHash).HasDatabaseName("IX_pending_referral_files_hash");
            b.HasIndex(e => e.PendingReferralId).HasDatabaseName("IX_pending_referral_files_referral_id");
            // Files is the inverse collection. Deleting a pending referral deletes its files, both
            // in the database and for files the context is tracking.
            b.HasOne(e => e.PendingReferral)
                .WithMany(e => e.Files)
                .HasForeignKey(e => e.PendingReferralId)
                .OnDelete(DeleteBehavior.Cascade);
        });

        modelBuilder.Entity<SyncStatus>(b =>
        {
            b.ToTable("sync_statuses");
            b.HasIndex(e => e.LastSuccessfulSync).HasDatabaseName("IX_sync_statuses_last_sync");
            b.HasIndex(e => e.NextRetryAt).HasDatabaseName("IX_sync_statuses_next_retry");
            b.HasIndex(e => e.Status).HasDatabaseName("IX_sync_statuses_status");
            // One sync status row per EntityType and EntityId pair; inserting a duplicate makes
            // the save fail.
            b.HasIndex(e => new { e.EntityType, e.EntityId })
                .IsUnique()
                .HasDatabaseName("IX_sync_statuses_entity_unique");
            // Column order follows Status, then Priority, then NextRetryAt, so a search by status
            // can read rows in priority and retry-time order.
            b.HasIndex(e => new { e.Status, e.Priority, e.NextRetryAt }).HasDatabaseName("IX_sync_statuses_queue_order");
        });
    }

    /// <summary>
    /// Fills in timestamps before the synchronous save writes anything.
    /// </summary>
    public override int SaveChanges()
    {
        // Must run before base.SaveChanges, since the change tracker's Added and Modified states
        // are cleared once the save completes.
        UpdateTime();
        return base.SaveChanges();
    }

    /// <summary>
    /// UpdateTime runs synchronously before the asynchronous save starts, and the cancellation
    /// token is passed through unchanged.
    /// </summary>
    public override Task<int> SaveChangesAsync(CancellationToken cancellationToken = default)
    {
        UpdateTime();
        return base.SaveChangesAsync(cancellationToken);
    }

    // Update timestamps automatically
    internal void UpdateTime()
    {
        // The flag is read on every save, so it stays in effect for every later save on this
        // context until it is set back to false.
        if (DisableAutomaticTimestamps)
        {
            return;
        }
        // One timestamp is taken per save, so every row written together gets the same value.
        var time = DateTime.UtcNow;
        // Only entities deriving from EntityBase are stamped; other types keep their values
        // untouched.
        foreach (var entity in ChangeTracker.Entries<EntityBase>().Where(e => e.State == EntityState.Added))
        {
            // Example: a save at 10:00:00 with two new rows and one edited row gives both new rows
            // CreatedAt and UpdatedAt of 10:00:00, and gives the edited row UpdatedAt of 10:00:00.
            entity.Entity.CreatedAt = time;
            // A new row starts with UpdatedAt equal to CreatedAt.
            entity.Entity.UpdatedAt = time;
        }
        // Modified rows keep their CreatedAt; only UpdatedAt moves forward. Deleted and unchanged
        // rows are skipped.
        foreach (var entity in ChangeTracker.Entries<EntityBase>().Where(e => e.State == EntityState.Modified))
        {
            // Setting UpdatedAt here marks that property modified too, so the same save writes it.
            entity.Entity.UpdatedAt = time;
        }
    }
}

/// <summary>
/// Used by the EF Core design-time tools to open the database file under the user's local
/// application data folder.
/// </summary>
public class VelraTixDbContextFactory : IDesignTimeDbContextFactory<VelraTixDbContext>
{
    /// <summary>
    /// The args from the design-time tools are not used; the path is always built from the current
    /// user's local application data folder.
    /// </summary>
    public VelraTixDbContext CreateDbContext(string[] args)
    {
        var folderName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "VelraTix");
        // The database file sits directly inside the VelraTix folder.
        var filePath = Path.Combine(folderName, "joy.connect");

        var optionsBuilder = new DbContextOptionsBuilder<VelraTixDbContext>();
        // SQLite cannot create the file if the VelraTix folder is missing, so it is created here.
        Directory.CreateDirectory(folderName);
        // The connection string holds only the file path, so the provider's default settings apply
        // to everything else.
        optionsBuilder.UseSqlite($"Data Source={filePath}");
        // The result goes through the same constructor the application uses, so OnModelCreating
        // and the timestamp logic behave the same at design time.
        return new VelraTixDbContext(optionsBuilder.Options);
    }
}
