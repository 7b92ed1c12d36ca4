/*
 * Brings the local SQLite database up to the current EF Core schema at startup, either by applying
 * pending migrations in place or by rebuilding the database from scratch. EnsureDatabaseAsync is
 * the entry point. It creates a database that can't be reached, otherwise asks
 * CheckIfMigrationNeeded whether the history and core tables can be trusted. It then either
 * applies incremental migrations followed by two fix-up passes, or calls RebuildDatabaseAsync. A
 * rebuild reads every table into an in-memory DatabaseBackup, deletes the file with retries, runs
 * all migrations on an empty database and writes the snapshot back. Several steps open their own
 * SqliteConnection from the context's connection string, alongside the context's own connection.
 */
using VelraTix.Core.Models;
using VelraTix.Core.Models.MidaTo;
using VelraTix.Core.Models.OfflineReferral;
using VelraTix.Core.Models.Settings;
using VelraTix.Core.Models.SystmOne;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using System.Text.Json;

namespace VelraTix.Data;

/// <summary>
/// Service responsible for managing database migrations and rebuilding when necessary.
/// Uses EF Core's built-in migration system with proper InitialCreate migration.
/// 
/// Strategy:
/// 1. On app startup, check if migrations are pending
/// 2. If pending, backup critical data (orgs, tokens, user settings)
/// 3. Drop the old database
/// 4. Apply initial migration (creates all tables with latest schema)
/// 5. Restore backed up data
/// </summary>
public static class DatabaseMigrationService
{
    /// <summary>
    /// In-memory snapshot that lives only for the duration of one RebuildDatabaseAsync call. Every
    /// list starts empty, so a table that is never read, or whose read fails without a fallback, is
    /// skipped on restore because RestoreAllData checks Any() before writing.
    /// </summary>
    private class DatabaseBackup
    {
        public List<OrganisationData> OrganisationData { get; set; } = new();
        public List<AccessToken> AccessTokens { get; set; } = new();
        /// <summary>
        /// The only list given a fallback in BackupAllData: a single default-constructed row. A
        /// failed read therefore still restores one settings record, while every other table comes
        /// back empty.
        /// </summary>
        public List<SystemSettings> SystemSettings { get; set; } = new();
        public List<UserSettings> UserSettings { get; set; } = new();
        /// <summary>
        /// Holds CachedNorriFen entities under the property name CachedJoyIds; backup and restore
        /// both use the names as they stand.
        /// </summary>
        public List<CachedNorriFen> CachedJoyIds { get; set; } = new();
        public List<CachedListing> CachedListings { get; set; } = new();
        public List<CachedReferralForm> CachedReferralForms { get; set; } = new();
        public List<CachedSnomedCode> CachedSnomedCodes { get; set; } = new();
        public List<CachedOrganizationSettings> CachedOrganizationSettings { get; set; } = new();
        public List<CachedServiceDetails> CachedServiceDetails { get; set; } = new();
        public List<PendingReferral> PendingReferrals { get; set; } = new();
        public List<PendingReferralFile> PendingReferralFiles { get; set; } = new();
        public List<CompletedReferral> CompletedReferrals { get; set; } = new();
        public List<PendingSignposting> PendingSignpostings { get; set; } = new();
        public List<CompletedSignposting> CompletedSignpostings { get; set; } = new();
        public List<SyncStatus> SyncStatuses { get; set; } = new();
        public List<ReferralTemplate> ReferralTemplates { get; set; } = new();
        public List<Occupation> Occupations { get; set; } = new();
        public List<CachedPatient> CachedPatients { get; set; } = new();
        public List<CachedUser> CachedUsers { get; set; } = new();
        public List<SystmOneDeviceId> SystmOneDeviceIds { get; set; } = new();
        public List<PendingAmplitudeEvent> PendingAmplitudeEvents { get; set; } = new();
        public List<PendingHealthCheck> PendingHealthChecks { get; set; } = new();
        public List<SavedMarketplaceListing> SavedMarketplaceListings { get; set; } = new();
        public List<ProactiveAlertLog> ProactiveAlertLogs { get; set; } = new();
        public List<SecureConfiguration> SecureConfigurations { get; set; } = new();
    }

    /// <summary>
    /// Checks if database needs migration and rebuilds if necessary
    /// Called on app startup before any data access
    /// </summary>
    public static async Task EnsureDatabaseAsync<T>(IDbContextFactory<T> contextFactory, ILogger logger)
        where T : DbContext
    {
        // Use a single context for the entire startup process to avoid connection pool exhaustion
        using var context = contextFactory.CreateDbContext();
        // Any exception from any branch below is logged and rethrown, so startup stops rather than
        // running against a schema in an unknown state.
        try
        {
            // Check if database exists and has migrations
            if (!await context.Database.CanConnectAsync())
            {
                // No database - create fresh with migrations
                logger.LogInformation("Creating new database with InitialCreate migration...");
                // MigrateAsync on an unreachable SQLite database creates the file and applies
                // every compiled migration. There is nothing to back up on this path and neither
                // fix-up pass runs.
                await context.Database.MigrateAsync();
                logger.LogInformation("Database created successfully");
                return;
            }

            // Check the migration history and the core tables
            var migrationNeeded = await CheckIfMigrationNeeded(context, logger);
            
            // False covers two cases: the history holds an InitialCreate row and every core table
            // exists, or the history table exists but has zero rows. In the second case every
            // compiled migration is pending, so the MigrateAsync below applies all of them in
            // place instead of rebuilding.
            if (!migrationNeeded)
            {
                // Tables exist — before concluding nothing needs doing, probe
                // EF's own migration-history table. Core tables can exist while
                // later-added tables (e.g. `pending_amplitude_events`) are
                // missing, and no DB query will surface that error until an
                // unrelated INSERT against a missing table later in
                // the session.
                var pendingIncremental = (await context.Database.GetPendingMigrationsAsync()).ToList();
                // Compares the migrations compiled into the assembly with the rows in
                // __EFMigrationsHistory. For example, five compiled and four recorded yields one
                // pending name, which is logged and then applied.
                if (pendingIncremental.Count > 0)
                {
                    logger.LogInformation(
                        "Applying {Count} pending incremental migration(s): {Names}",
                        pendingIncremental.Count,
                        string.Join(", ", pendingIncremental));
                    // Only SQLite missing-table errors are caught here. Any other migration
                    // failure reaches the outer catch and is rethrown.
                    try
                    {
                        // Applies just the unrecorded migrations, in their compiled order, against
                        // the existing data; no backup is taken on this path.
                        await context.Database.MigrateAsync();
                    }
                    catch (SqliteException ex) when (IsMissingTableError(ex))
                    {
                        // Known migrations claim unapplied but the tables they
                        // reference are also absent — typically a corrupt
                        // DB that never got InitialCreate applied.
                        // Rebuilding gets us to a coherent state.
                        logger.LogWarning(ex,
                            "Incremental migration hit a missing table — " +
                            "rebuilding the database from InitialCreate.");
                        // The rebuild reuses the same context and runs the column check itself.
                        // Returning here means the widget_appearance normalisation below is not
                        // run on this path.
                        await RebuildDatabaseAsync(context, logger);
                        return;
                    }
                    logger.LogInformation("Incremental migrations applied successfully.");
                }
                else
                {
                    logger.LogInformation("Database is up to date. No migration needed.");
                }

                // Then ensure any missing critical columns exist
                // using EntityConfigurations
                await MigrationHelper.EnsureCriticalColumnsUsingEntityConfigurations(context, logger);

                // Normalise system_settings rows that carry the old
                // WidgetAppearance.PatientSelection value (1) into the current
                // default (ClinicalSystemOpen = 0).
                await NormaliseWidgetAppearanceLegacyPatientSelectionAsync(context, logger);
                // Reached after both fix-up passes. The column check runs whether or not
                // incremental migrations were applied, so it also covers databases that were
                // already current.
                return;
            }

            // Migration needed - rebuild database
            logger.LogInformation("Database migration required. Starting backup and migration process...");
            // Reached when the history table is missing, when InitialCreate is recorded but a core
            // table is absent, when the history has rows but none ends in InitialCreate, or when
            // the check itself threw.
            await RebuildDatabaseAsync(context, logger);

            logger.LogInformation("Database migration completed successfully!");
        }
        catch (Exception ex)
        {
            logger.LogError(ex, "Error during database migration");
            throw;
        }
    }

    /// <summary>
    /// Order matters. The backup must be read before the file is deleted, and every connection must
    /// be released before deletion. MigrateAsync then builds the full schema on an empty file,
    /// restore writes into tables that now exist, and the column check runs last on the rebuilt
    /// schema.
    /// </summary>
    private static async Task RebuildDatabaseAsync(DbContext context, ILogger logger)
    {
        // Step 1: Backup critical data
        var backup = await BackupAllData(context, logger);

        // Step 2: Drop and recreate database
        logger.LogInformation("Dropping existing database...");

        // Closes the context's own connection so its file handle is released before
        // EnsureDeletedAsync tries to remove the file.
        await context.Database.CloseConnectionAsync();
        // Pooled connections, including any opened by the helper methods here, can keep the
        // database file open. Clearing every pool lets the delete succeed.
        SqliteConnection.ClearAllPools();

        // SQLite Windows can hold a brief file-handle lock right after close; retry
        // on IOException before giving up, so the "database file still locked" path isn't
        // a silent crash.
        await DeleteDatabaseWithRetryAsync(context, logger);

        // Step 3: Apply initial migration (creates all tables with latest schema)
        logger.LogInformation("Applying InitialCreate migration...");
        // With the file gone the history table is gone too, so this applies every compiled
        // migration, not only InitialCreate.
        await context.Database.MigrateAsync();

        // Step 4: Restore backed up data
        logger.LogInformation("Restoring backed up data...");
        // Restore writes named columns, so it must run after the schema is recreated. It runs
        // before the column check, which only adds columns that are missing.
        await RestoreAllData(context, backup, logger);

        // Step 5: Ensure critical columns exist using EntityConfigurations
        // This is safer than hardcoded column lists
        await MigrationHelper.EnsureCriticalColumnsUsingEntityConfigurations(context, logger);
    }

    /// <summary>
    /// SQLite result code 1 is the generic error code shared by many failures, so the message text
    /// is also checked. Only a case-insensitive "no such table" match qualifies as a missing-table
    /// error.
    /// </summary>
    private static bool IsMissingTableError(SqliteException ex)
        => ex.SqliteErrorCode == 1 /* SQLITE_ERROR */
           && ex.Message.Contains("no such table", StringComparison.OrdinalIgnoreCase);

    /// <summary>
    /// Core tables that the InitialCreate migration must produce.
    /// Probed when <c>__EFMigrationsHistory</c> already contains an InitialCreate row; if any are
    /// missing, the schema is corrupt and we force a rebuild rather than silently running on a
    /// broken DB.
    /// </summary>
    private static readonly string[] CoreTables =
    {
        "system_settings",
        "user_settings",
    };

    /// <summary>
    /// Issues one sqlite_master lookup per entry in CoreTables and returns false at the first table
    /// with no row. The connection belongs to the caller and is not disposed here. An empty
    /// CoreTables array would return true.
    /// </summary>
    private static async Task<bool> CoreTablesPresentAsync(SqliteConnection connection, ILogger logger)
    {
        foreach (var table in CoreTables)
        {
            // A fresh command per table, disposed at the end of each iteration, so the $name
            // parameter is added once per command rather than accumulating on a reused one.
            await using var cmd = connection.CreateCommand();
            cmd.CommandText = "SELECT COUNT(*) FROM sqlite_master WHERE type='table' AND name=$name";
            cmd.Parameters.AddWithValue("$name", table);
            // SQLite returns COUNT(*) as a 64-bit integer, so Convert.ToInt32 is used rather than
            // a direct cast.
            var count = Convert.ToInt32(await cmd.ExecuteScalarAsync());
            if (count <= 0)
            {
                logger.LogWarning(
                    "Core table '{Table}' missing — InitialCreate history cannot be trusted.", table);
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Runs on its own connection: it counts rows whose widget_appearance is 1, returns if there
    /// are none, and otherwise rewrites them to 0. Every failure is logged and swallowed, so a
    /// problem here never stops startup. For example, two matching rows give a count of 2, the
    /// UPDATE reports 2 affected rows, and that number is logged as a warning.
    /// </summary>
    private static async Task NormaliseWidgetAppearanceLegacyPatientSelectionAsync(
        DbContext context, ILogger logger)
    {
        try
        {
            // Opens a second connection from the context's connection string, so these raw
            // statements run outside the context's connection and any EF tracking.
            var connectionString = context.Database.GetConnectionString();
            await using var connection = new SqliteConnection(connectionString);
            await connection.OpenAsync();

            await using (var checkCmd = connection.CreateCommand())
            {
                checkCmd.CommandText =
                    "SELECT COUNT(*) FROM system_settings WHERE widget_appearance = 1";
                var count = Convert.ToInt32(await checkCmd.ExecuteScalarAsync());
                // Zero matching rows means nothing is written; the UPDATE below runs only when at
                // least one row matched.
                if (count == 0)
                {
                    logger.LogInformation(
                        "[DatabaseMigrationService] JP-803: No stale widget_appearance rows found. No action needed.");
                    return;
                }

                await using (var updateCmd = connection.CreateCommand())
                {
                    updateCmd.CommandText =
                        "UPDATE system_settings SET widget_appearance = 0 WHERE widget_appearance = 1";
                    // ExecuteNonQueryAsync returns the number of rows the UPDATE changed, which is
                    // what gets logged, rather than the earlier count.
                    var rows = await updateCmd.ExecuteNonQueryAsync();
                    logger.LogWarning(
                        "[DatabaseMigrationService] JP-803: Normalised {Count} system_settings row(s) from widget_appearance=1 (PatientSelection) to 0 (ClinicalSystemOpen).",
                        rows);
                }
            }
        }
        catch (Exception ex)
        {
            // Logged at error level but not rethrown, so EnsureDatabaseAsync returns normally even
            // when this pass fails.
            logger.LogError(ex,
                "[DatabaseMigrationService] JP-803: Failed to normalise widget_appearance rows. The app will continue, but affected users may need a manual DB fix.");
        }
    }

    /// <summary>
    /// Tries EnsureDeletedAsync up to three times. After an IOException on attempt 1 or 2 it waits
    /// 500 ms and clears the pools again before retrying. On attempt 3 the filter no longer
    /// matches, so that IOException propagates, giving at most about one second of waiting in
    /// total. Exceptions that are not IOExceptions propagate on the first attempt.
    /// </summary>
    private static async Task DeleteDatabaseWithRetryAsync(DbContext context, ILogger logger)
    {
        const int maxAttempts = 3;
        for (int attempt = 1; attempt <= maxAttempts; attempt++)
        {
            try
            {
                // A success on any attempt returns immediately.
                await context.Database.EnsureDeletedAsync();
                return;
            }
            catch (IOException ex) when (attempt < maxAttempts)
            {
                logger.LogWarning(ex,
                    "Database file still locked on attempt {Attempt}/{Max} — clearing pools and retrying in {Delay}ms",
                    attempt, maxAttempts, 500);
                await Task.Delay(500);
                SqliteConnection.ClearAllPools();
            }
        }
        await context.Database.EnsureDeletedAsync();
    }

    /// <summary>
    /// Decides between an in-place migration (false) and a rebuild (true). Missing history table
    /// gives true. An InitialCreate row with every core table present gives false; with a core
    /// table absent, true. History rows but no InitialCreate gives true; zero rows gives false. Any
    /// exception gives true.
    /// </summary>
    private static async Task<bool> CheckIfMigrationNeeded(DbContext context, ILogger logger)
    {
        try
        {
            var connectionString = context.Database.GetConnectionString();
            // A separate connection, disposed on return, so these schema probes don't touch the
            // context's connection state.
            await using var connection = new SqliteConnection(connectionString);
            await connection.OpenAsync();

            // Check if migration history table exists
            await using var command = connection.CreateCommand();
            // sqlite_master lists every schema object, so a count above zero for this name means
            // the EF history table exists.
            command.CommandText = "SELECT COUNT(*) FROM sqlite_master WHERE type='table' AND name='__EFMigrationsHistory'";
            var tableExists = Convert.ToInt32(await command.ExecuteScalarAsync()) > 0;

            if (!tableExists)
            {
                logger.LogInformation("No migration history table found. Migration needed.");
                return true;
            }

            // Check if InitialCreate migration is recorded AND the tables it should have
            // created are present. A DB that ended up with "InitialCreate" claimed but the
            // tables missing is corrupt: EF's MigrateAsync sees the history row,
            // decides the DB is current, and every subsequent
            // `SELECT FROM system_settings` explodes with "no such table".
            await using var checkCommand = connection.CreateCommand();
            // The leading wildcard matches any MigrationId ending in InitialCreate, whatever
            // timestamp prefix EF gave it. LIKE in SQLite ignores ASCII case by default.
            checkCommand.CommandText = "SELECT COUNT(*) FROM __EFMigrationsHistory WHERE MigrationId LIKE '%InitialCreate'";
            var hasInitialCreate = Convert.ToInt32(await checkCommand.ExecuteScalarAsync()) > 0;

            if (hasInitialCreate)
            {
                // Reuses the open connection for the core-table probe; CoreTablesPresentAsync logs
                // which table was missing.
                var tablesPresent = await CoreTablesPresentAsync(connection, logger);
                if (!tablesPresent)
                {
                    logger.LogWarning(
                        "InitialCreate is recorded in __EFMigrationsHistory but core tables are missing — " +
                        "treating the schema as corrupt and forcing a rebuild.");
                    return true;
                }
                logger.LogInformation("InitialCreate migration already applied.");
                return false;
            }

            // If we have migration history but no InitialCreate, that's also a problem
            await using var countCommand = connection.CreateCommand();
            countCommand.CommandText = "SELECT COUNT(*) FROM __EFMigrationsHistory";
            var migrationCount = Convert.ToInt32(await countCommand.ExecuteScalarAsync());

            logger.LogInformation("Found {Count} migrations in history. Migration needed.", migrationCount);
            // Zero rows means EF has recorded nothing yet, so the caller applies every migration
            // in place. Any positive count without InitialCreate forces a rebuild.
            return migrationCount > 0;
        }
        catch (Exception ex)
        {
            // A failed check resolves to a rebuild, so an unreadable database is recreated rather
            // than used as is.
            logger.LogError(ex, "Error checking migration status");
            // If we can't check, assume migration is needed to be safe
            return true;
        }
    }

    /// <summary>
    /// If the context is not VelraTixDbContext, an empty backup is returned, so the rebuild that
    /// follows still drops all data.
    /// </summary>
    private static async Task<DatabaseBackup> BackupAllData(DbContext context, ILogger logger)
    {
        // Starts with every list empty, so an early return still yields a usable snapshot.
        var backup = new DatabaseBackup();

        if (context is not VelraTixDbContext joyContext)
        {
            logger.LogWarning("Context is not VelraTixDbContext. Cannot backup data.");
            return backup;
        }

        // Each table read goes through TryBackupTableAsync, which absorbs its own failures, so
        // this catch only sees errors raised elsewhere in the block before rethrowing them.
        try
        {
            // Backup critical data that users need to preserve across schema changes.
            // Each table is backed up independently — a single failure (e.g. missing table column
            // from an older schema) must not abort the entire rebuild.
            backup.OrganisationData = await TryBackupTableAsync(
                () => joyContext.OrganisationData.ToListAsync(), "OrganisationData", logger);
            // Reads go through the context's DbSets, so they use the entity mappings of the
            // current model against the old schema; a column missing from the old schema makes
            // that table fall back to an empty list.
            backup.AccessTokens = await TryBackupTableAsync(
                () => joyContext.AccessTokens.ToListAsync(), "AccessTokens", logger);
            // The fallback applies only when the read throws. An old table that reads successfully
            // but has zero rows yields an empty list, not the default row.
            backup.SystemSettings = await TryBackupTableAsync(
                () => joyContext.SystemSettings.ToListAsync(), "SystemSettings", logger,
                fallback: new List<SystemSettings> { new() });
            backup.UserSettings = await TryBackupTableAsync(
                () => joyContext.UserSettings.ToListAsync(), "UserSettings", logger);
            backup.CachedJoyIds = await TryBackupTableAsync(
                () => joyContext.CachedJoyIds.ToListAsync(), "CachedJoyIds", logger);
            backup.CachedListings = await TryBackupTableAsync(
                () => joyContext.CachedListings.ToListAsync(), "CachedListings", logger);
            backup.CachedReferralForms = await TryBackupTableAsync(
                () => joyContext.CachedReferralForms.ToListAsync(), "CachedReferralForms", logger);
            backup.CachedSnomedCodes = await TryBackupTableAsync(
                () => joyContext.CachedSnomedCodes.ToListAsync(), "CachedSnomedCodes", logger);
            backup.CachedOrganizationSettings = await TryBackupTableAsync(
                () => joyContext.CachedOrganizationSettings.ToListAsync(), "CachedOrganizationSettings", logger);
            backup.CachedServiceDetails = await TryBackupTableAsync(
                () => joyContext.CachedServiceDetails.ToListAsync(), "CachedServiceDetails", logger);
            backup.PendingReferrals = await TryBackupTableAsync(
                () => joyContext.PendingReferrals.ToListAsync(), "PendingReferrals", logger);
            backup.PendingReferralFiles = await TryBackupTableAsync(
                () => joyContext.PendingReferralFiles.ToListAsync(), "PendingReferralFiles", logger);
            backup.CompletedReferrals = await TryBackupTableAsync(
                () => joyContext.CompletedReferrals.ToListAsync(), "CompletedReferrals", logger);
            backup.PendingSignpostings = await TryBackupTableAsync(
                () => joyContext.PendingSignpostings.ToListAsync(), "PendingSignpostings", logger);
            backup.CompletedSignpostings = await TryBackupTableAsync(
                () => joyContext.CompletedSignpostings.ToListAsync(), "CompletedSignpostings", logger);
            backup.SyncStatuses = await TryBackupTableAsync(
                () => joyContext.SyncStatuses.ToListAsync(), "SyncStatuses", logger);
            backup.ReferralTemplates = await TryBackupTableAsync(
                () => joyContext.ReferralTemplates.ToListAsync(), "ReferralTemplates", logger);
            backup.Occupations = await TryBackupTableAsync(
                () => joyContext.Occupations.ToListAsync(), "Occupations", logger);
            backup.CachedPatients = await TryBackupTableAsync(
                () => joyContext.CachedPatients.ToListAsync(), "CachedPatients", logger);
            backup.CachedUsers = await TryBackupTableAsync(
                () => joyContext.CachedUsers.ToListAsync(), "CachedUsers", logger);
            backup.SystmOneDeviceIds = await TryBackupTableAsync(
                () => joyContext.SystmOneDeviceIds.ToListAsync(), "SystmOneDeviceIds", logger);
            backup.PendingAmplitudeEvents = await TryBackupTableAsync(
                () => joyContext.PendingAmplitudeEvents.ToListAsync(), "PendingAmplitudeEvents", logger);
            backup.PendingHealthChecks = await TryBackupTableAsync(
                () => joyContext.PendingHealthChecks.ToListAsync(), "PendingHealthChecks", logger);
            backup.SavedMarketplaceListings = await TryBackupTableAsync(
                () => joyContext.SavedMarketplaceListings.ToListAsync(), "SavedMarketplaceListings", logger);
            backup.ProactiveAlertLogs = await TryBackupTableAsync(
                () => joyContext.ProactiveAlertLogs.ToListAsync(), "ProactiveAlertLogs", logger);
            backup.SecureConfigurations = await TryBackupTableAsync(
                () => joyContext.SecureConfigurations.ToListAsync(), "SecureConfigurations", logger);

            // Summarises four of the lists after every read has either succeeded or fallen back.
            logger.LogInformation("Backed up data: {OrgCount} orgs, {TokenCount} tokens, {UserCount} users, {ReferralCount} referrals",
                backup.OrganisationData.Count, backup.AccessTokens.Count, backup.UserSettings.Count, backup.PendingReferrals.Count);
        }
        catch (Exception ex)
        {
            logger.LogError(ex, "Error backing up data");
            throw;
        }

        return backup;
    }

    /// <summary>
    /// Running the query through a delegate means the query starts inside the try, so failures
    /// while starting it are caught as well as failures while awaiting it. On any exception it
    /// returns the supplied fallback list as is, or a new empty list, and logs how many records
    /// that is: for example, a null fallback logs 0.
    /// </summary>
    private static async Task<List<T>> TryBackupTableAsync<T>(
        Func<Task<List<T>>> query,
        string tableName,
        ILogger logger,
        List<T>? fallback = null) where T : class
    {
        try
        {
            return await query();
        }
        catch (Exception ex)
        {
            var result = fallback ?? new List<T>();
            logger.LogWarning(ex,
                "Failed to backup {TableName} — using {FallbackCount} fallback record(s) after migration",
                tableName, result.Count);
            return result;
        }
    }

    /// <summary>
    /// Writes through two channels. Organisations, access tokens, system settings, user settings
    /// and referral templates are inserted immediately with parameterised SQL on a separate
    /// connection. Every other table is queued with AddRange and written by the single
    /// SaveChangesAsync at the end. The raw inserts are not part of that save, so they are already
    /// committed if the save later throws.
    /// </summary>
    private static async Task RestoreAllData(DbContext context, DatabaseBackup backup, ILogger logger)
    {
        if (context is not VelraTixDbContext joyContext)
        {
            logger.LogWarning("Context is not VelraTixDbContext. Cannot restore data.");
            return;
        }

        try
        {
            // A new connection from the same connection string; with no explicit transaction, each
            // raw INSERT commits on its own.
            var connectionString = context.Database.GetConnectionString();

            await using var connection = new SqliteConnection(connectionString);
            await connection.OpenAsync();

            // Disable automatic timestamp updates during restore to preserve original timestamps
            joyContext.DisableAutomaticTimestamps = true;

            // Clear stub data flags
            foreach (var settings in backup.SystemSettings)
            {
                // Every restored settings row, including the fallback row, is written with the
                // stub-data flag off, whatever value the old database held.
                settings.RisingRiskUseStubData = false;
            }

            // Restore OrganisationData using raw SQL to avoid EF change tracking issues
            if (backup.OrganisationData.Any())
            {
                // One INSERT per row with the original id supplied, so existing primary keys
                // survive the rebuild.
                foreach (var org in backup.OrganisationData)
                {
#pragma warning disable CA2100 // sql arg is a literal or const-derived identifier chosen per table by the caller; every value is bound as a parameter via ExecuteAsync
                    // Only these five columns are written; any other column in the new schema
                    // takes its schema default.
                    await connection.ExecuteAsync(
                        "INSERT INTO organisations (id, name, device_id, created_at, updated_at) VALUES (@Id, @Name, @DeviceId, @CreatedAt, @UpdatedAt)",
                        new { org.Id, org.Name, org.DeviceId, org.CreatedAt, org.UpdatedAt });
#pragma warning restore CA2100
                }
                logger.LogInformation("Restored {Count} organisation records", backup.OrganisationData.Count);
            }

            // Restore AccessTokens using raw SQL to avoid EF change tracking issues
            if (backup.AccessTokens.Any())
            {
                foreach (var token in backup.AccessTokens)
                {
#pragma warning disable CA2100 // sql arg is a literal or const-derived identifier chosen per table by the caller; every value is bound as a parameter via ExecuteAsync
                    // Parameters are bound by property name, so OrganizationId fills org_id and
                    // ClinicalSystem fills system through the placeholders, not through matching
                    // column names.
                    await connection.ExecuteAsync(
                        "INSERT INTO access_token (id, username, org_id, system, token, last_used, created_at, updated_at) " +
                        "VALUES (@Id, @Username, @OrganizationId, @ClinicalSystem, @Token, @LastUsed, @CreatedAt, @UpdatedAt)",
                        new { token.Id, token.Username, token.OrganizationId, token.ClinicalSystem, token.Token, token.LastUsed, token.CreatedAt, token.UpdatedAt });
#pragma warning restore CA2100
                }
                logger.LogInformation("Restored {Count} access token records", backup.AccessTokens.Count);
            }

            // Restore SystemSettings using raw SQL to avoid EF change tracking issues
            // Must be restored after Organizations and AccessTokens due to foreign key constraints
            if (backup.SystemSettings.Any())
            {
                foreach (var settings in backup.SystemSettings)
                {
#pragma warning disable CA2100 // sql arg is a literal or const-derived identifier chosen per table by the caller; every value is bound as a parameter via ExecuteAsync
                    // Every column named here must exist in the schema the migrations just
                    // created, or the INSERT fails and the whole restore rethrows.
                    await connection.ExecuteAsync(
                        "INSERT INTO system_settings (id, widget_appearance, widget_size, widget_colour, widget_behaviour, allow_colleague_data_entry, rising_risk_use_confirmation_on_close, rising_risk_use_stub_data, rising_risk_stable_experiment, rising_risk_enable_experiment_nudge, core20plus5_enable_proactive_care_alert, created_at, updated_at) " +
                        "VALUES (@Id, @WidgetAppearance, @WidgetSize, @WidgetColour, @WidgetBehaviour, @AllowColleagueDataEntry, @RisingRiskUseConfirmationOnClose, @RisingRiskUseStubData, @RisingRiskStableExperiment, @RisingRiskEnableExperimentNudge, @Core20Plus5EnableProactiveCareAlert, @CreatedAt, @UpdatedAt)",
                        new { settings.Id, settings.WidgetAppearance, settings.WidgetSize, settings.WidgetColour, settings.WidgetBehaviour, settings.AllowColleagueDataEntry, settings.RisingRiskUseConfirmationOnClose, settings.RisingRiskUseStubData, settings.RisingRiskStableExperiment, settings.RisingRiskEnableExperimentNudge, settings.Core20Plus5EnableProactiveCareAlert, settings.CreatedAt, settings.UpdatedAt });
#pragma warning restore CA2100
                }
                // The count is the number of rows in the snapshot; ExecuteAsync's per-row result
                // is not checked.
                logger.LogInformation("Restored {Count} system settings records (RisingRiskUseStubData set to false)", backup.SystemSettings.Count);
            }

            // Restore UserSettings using raw SQL insert with serialized JSON fields
            // to avoid EF Core change tracking issues with foreign keys
            if (backup.UserSettings.Any())
            {
                foreach (var settings in backup.UserSettings)
                {
                    // The collection is stored as JSON text. A null ServiceCategories serialises
                    // to the text "null" rather than a SQL NULL.
                    var serviceCategoriesJson = JsonSerializer.Serialize(settings.ServiceCategories);

#pragma warning disable CA2100 // sql arg is a literal or const-derived identifier chosen per table by the caller; every value is bound as a parameter via ExecuteAsync
                    // Placeholder names come from the anonymous object's property names, including
                    // ServiceCategoriesJson, which is renamed explicitly so it matches
                    // @ServiceCategoriesJson.
                    await connection.ExecuteAsync(
                        "INSERT INTO user_settings (id, ad_disabled, ad_last_showed, ad_showed_count, s1_device_id, selected_service, show_benefits_off_health_apps, show_insights_info_box, specialty_role, upgrade_settings_version, summary_verbosity, last_opened_widget_at, last_shown_banner_at, practice_postcode, service_radius_preference, service_pricing_preference, service_sort_by_preference, service_setting_preference, cached_user_identifier, cached_user_email, cached_user_title, cached_user_first_name, cached_user_last_name, cached_user_job_role, cached_user_generated_email, service_categories_preference, created_at, updated_at)\r\n                          VALUES (@Id, @AdDisabled, @AdLastShowed, @AdShowedCount, @S1DeviceId, @SelectedService, @ShowBenefitsOfHealthApps, @ShowInsightsInfoBox, @SpecialtyRole, @UpgradeSettingsVersion, @SummaryVerbosity, @LastOpenedWidgetAt, @LastShownBannerAt, @PracticePostcode, @ServiceRadiusPreference, @ServicePricingPreference, @ServiceSortByPreference, @ServiceSettingPreference, @CachedUserIdentifier, @CachedUserEmail, @CachedUserTitle, @CachedUserFirstName, @CachedUserLastName, @CachedUserJobRole, @CachedUserGeneratedEmail, @ServiceCategoriesJson, @CreatedAt, @UpdatedAt)",
                        new
                        {
                            settings.Id,
                            settings.AdDisabled,
                            settings.AdLastShowed,
                            settings.AdShowedCount,
                            settings.S1DeviceId,
                            settings.SelectedService,
                            settings.ShowBenefitsOfHealthApps,
                            settings.ShowInsightsInfoBox,
                            settings.SpecialtyRole,
                            settings.UpgradeSettingsVersion,
                            settings.SummaryVerbosity,
                            settings.LastOpenedWidgetAt,
                            settings.LastShownBannerAt,
                            settings.PracticePostcode,
                            settings.ServiceRadiusPreference,
                            settings.ServicePricingPreference,
                            settings.ServiceSortByPreference,
                            settings.ServiceSettingPreference,
                            settings.CachedUserIdentifier,
                            settings.CachedUserEmail,
                            settings.CachedUserTitle,
                            settings.CachedUserFirstName,
                            settings.CachedUserLastName,
                            settings.CachedUserJobRole,
                            settings.CachedUserGeneratedEmail,
                            ServiceCategoriesJson = serviceCategoriesJson,
                            settings.CreatedAt,
                            settings.UpdatedAt
                        });
#pragma warning restore CA2100
                }
                logger.LogInformation("Restored {Count} user settings records", backup.UserSettings.Count);
            }

            // Restore CachedJoyIds
            if (backup.CachedJoyIds.Any())
            {
                // AddRange only marks the entities as Added; nothing reaches the database until
                // SaveChangesAsync at the end of this method.
                joyContext.CachedJoyIds.AddRange(backup.CachedJoyIds);
            }

            // Restore CachedListings
            if (backup.CachedListings.Any())
            {
                joyContext.CachedListings.AddRange(backup.CachedListings);
            }

            // Restore CachedReferralForms
            if (backup.CachedReferralForms.Any())
            {
                joyContext.CachedReferralForms.AddRange(backup.CachedReferralForms);
            }

            // Restore CachedSnomedCodes
            if (backup.CachedSnomedCodes.Any())
            {
                joyContext.CachedSnomedCodes.AddRange(backup.CachedSnomedCodes);
            }

            // Restore CachedOrganizationSettings
            if (backup.CachedOrganizationSettings.Any())
            {
                joyContext.CachedOrganizationSettings.AddRange(backup.CachedOrganizationSettings);
            }

            // Restore CachedServiceDetails
            if (backup.CachedServiceDetails.Any())
            {
                joyContext.CachedServiceDetails.AddRange(backup.CachedServiceDetails);
            }

            // Restore PendingReferrals
            if (backup.PendingReferrals.Any())
            {
                joyContext.PendingReferrals.AddRange(backup.PendingReferrals);
                // Logged when the rows are queued, before SaveChangesAsync has written them.
                logger.LogInformation("Restoring {Count} pending referrals", backup.PendingReferrals.Count);
            }

            // Restore PendingReferralFiles
            if (backup.PendingReferralFiles.Any())
            {
                joyContext.PendingReferralFiles.AddRange(backup.PendingReferralFiles);
            }

            // Restore CompletedReferrals
            if (backup.CompletedReferrals.Any())
            {
                joyContext.CompletedReferrals.AddRange(backup.CompletedReferrals);
            }

            // Restore PendingSignpostings
            if (backup.PendingSignpostings.Any())
            {
                joyContext.PendingSignpostings.AddRange(backup.PendingSignpostings);
                logger.LogInformation("Restoring {Count} pending signpostings", backup.PendingSignpostings.Count);
            }

            // Restore CompletedSignpostings
            if (backup.CompletedSignpostings.Any())
            {
                joyContext.CompletedSignpostings.AddRange(backup.CompletedSignpostings);
            }

            // Restore SyncStatuses
            if (backup.SyncStatuses.Any())
            {
                joyContext.SyncStatuses.AddRange(backup.SyncStatuses);
            }

            // Restore ReferralTemplates using raw SQL to avoid EF change tracking issues
            // and to ensure all columns (including Template) are properly restored
            if (backup.ReferralTemplates.Any())
            {
                // Clear existing seeded templates first to avoid primary key conflicts
                await using (var deleteCmd = connection.CreateCommand())
                {
                    // Rows created by the migrations are cleared first so the original ids can be
                    // reinserted. This runs only when the snapshot holds templates, so with an
                    // empty snapshot the freshly created rows stay.
                    deleteCmd.CommandText = "DELETE FROM referral_templates";
                    await deleteCmd.ExecuteNonQueryAsync();
                }

                foreach (var template in backup.ReferralTemplates)
                {
#pragma warning disable CA2100 // sql arg is a literal or const-derived identifier chosen per table by the caller; every value is bound as a parameter via ExecuteAsync
                    // Written through raw SQL so every listed column, including the template body,
                    // comes from the snapshot row.
                    await connection.ExecuteAsync(
                        "INSERT INTO referral_templates (id, name, is_default, template, created_at, updated_at) " +
                        "VALUES (@Id, @Name, @IsDefault, @Template, @CreatedAt, @UpdatedAt)",
                        new { template.Id, template.Name, template.IsDefault, template.Template, template.CreatedAt, template.UpdatedAt });
#pragma warning restore CA2100
                }
                logger.LogInformation("Restored {Count} referral template records", backup.ReferralTemplates.Count);
            }

            // Restore Occupations
            if (backup.Occupations.Any())
            {
                joyContext.Occupations.AddRange(backup.Occupations);
            }

            // Restore CachedPatients
            if (backup.CachedPatients.Any())
            {
                joyContext.CachedPatients.AddRange(backup.CachedPatients);
            }

            // Restore CachedUsers
            if (backup.CachedUsers.Any())
            {
                joyContext.CachedUsers.AddRange(backup.CachedUsers);
            }

            // Restore SystmOneDeviceIds
            if (backup.SystmOneDeviceIds.Any())
            {
                joyContext.SystmOneDeviceIds.AddRange(backup.SystmOneDeviceIds);
            }

            // Restore PendingAmplitudeEvents
            if (backup.PendingAmplitudeEvents.Any())
            {
                joyContext.PendingAmplitudeEvents.AddRange(backup.PendingAmplitudeEvents);
            }

            // Restore PendingHealthChecks
            if (backup.PendingHealthChecks.Any())
            {
                joyContext.PendingHealthChecks.AddRange(backup.PendingHealthChecks);
            }

            // Restore SavedMarketplaceListings
            if (backup.SavedMarketplaceListings.Any())
            {
                joyContext.SavedMarketplaceListings.AddRange(backup.SavedMarketplaceListings);
            }

            // Restore ProactiveAlertLogs
            if (backup.ProactiveAlertLogs.Any())
            {
                joyContext.ProactiveAlertLogs.AddRange(backup.ProactiveAlertLogs);
            }

            // Restore SecureConfigurations
            if (backup.SecureConfigurations.Any())
            {
                joyContext.SecureConfigurations.AddRange(backup.SecureConfigurations);
            }

            // Writes every queued AddRange entity in one call. An exception here is logged and
            // rethrown by the catch below, while the rows already inserted through raw SQL remain
            // in the database.
            await joyContext.SaveChangesAsync();
            logger.LogInformation("All data restored successfully");

            // Re-enable automatic timestamp updates
            joyContext.DisableAutomaticTimestamps = false;
        }
        catch (Exception ex)
        {
            // Rethrowing lets RebuildDatabaseAsync, and so EnsureDatabaseAsync, fail instead of
            // continuing with a partly restored database.
            logger.LogError(ex, "Error restoring data");
            throw;
        }
    }

    private static async Task<int> ExecuteAsync(this SqliteConnection connection, string sql, object parameters)
    {
        await using var command = connection.CreateCommand();
        command.CommandText = sql;
        // Reflection reads the anonymous object's properties; binding is by name, so property
        // order doesn't need to match the placeholder order.
        foreach (var prop in parameters.GetType().GetProperties())
        {
            var value = prop.GetValue(parameters);
            var param = command.CreateParameter();
            param.ParameterName = $"@{prop.Name}";
            // A null property value becomes DBNull.Value, so the column receives SQL NULL rather
            // than the parameter being left without a value.
            param.Value = value ?? DBNull.Value;
            command.Parameters.Add(param);
        }
        return await command.ExecuteNonQueryAsync();
    }
}
