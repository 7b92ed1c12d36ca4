using VelraTix.Core.Models;
using VelraTix.Core.Models.OfflineReferral;
using VelraTix.Core.Models.SystmOne;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;
using VelraTix.Core.Models.Settings;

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

    public VelraTixDbContext(DbContextOptions<VelraTixDbContext> options) : base(options)
    {
    }

    public virtual DbSet<OrganisationData> OrganisationData { get; set; } = null!;
    public virtual DbSet<AccessToken> AccessTokens { get; set; } = null!;
    public virtual DbSet<SystemSettings> SystemSettings { get; set; } = null!;
    public virtual DbSet<UserSettings> UserSettings { get; set; } = null!;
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

    public override int SaveChanges()
    {
        // Must run before base.SaveChanges, since the change tracker's Added and Modified states
        // are cleared once the save completes.
        UpdateTime();
        return base.SaveChanges();
    }

    public override Task<int> SaveChangesAsync(CancellationToken cancellationToken = default)
    {
        UpdateTime();
        return base.SaveChangesAsync(cancellationToken);
    }

    // Update timestamps automatically
    internal void UpdateTime()
    {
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
            entity.Entity.CreatedAt = time;
            // A new row starts with UpdatedAt equal to CreatedAt.
            entity.Entity.UpdatedAt = time;
        }
        // Modified rows keep their CreatedAt; only UpdatedAt moves forward. Deleted and unchanged
        // rows are skipped.
        foreach (var entity in ChangeTracker.Entries<EntityBase>().Where(e => e.State == EntityState.Modified))
        {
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
    public VelraTixDbContext CreateDbContext(string[] args)
    {
        var folderName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "VelraTix");
        var filePath = Path.Combine(folderName, "joy.connect");

        var optionsBuilder = new DbContextOptionsBuilder<VelraTixDbContext>();
        // The VelraTix folder is not created here; SQLite cannot create the file if that folder is
        // missing.
        optionsBuilder.UseSqlite($"Data Source={filePath}");
        return new VelraTixDbContext(optionsBuilder.Options);
    }
}
