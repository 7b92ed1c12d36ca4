/*
 * Reports row counts and estimated on-disk sizes for a fixed set of cache, pending, completed,
 * signposting and sync-status tables, and can empty any one of them by name.
 * GetCacheTablesInfoAsync first builds a table-name-to-bytes map from raw SQLite queries in
 * GetTableSizesFromDatabase, then counts each set through EF Core and joins the two in
 * CreateTableInfo. GetTotalCacheRecordsAsync sums those counts. Failures are logged as warnings
 * and turn into partial results, zero sizes or a false return rather than exceptions.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using VelraTix.Core.Extensions;
using VelraTix.Core.Models.OfflineReferral;
using VelraTix.Data;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Threading.Tasks;

namespace VelraTix.Services.Implementation
{
    /// <summary>
    /// Service for debugging and managing cache tables
    /// </summary>
    public class CacheDebugService
    {
        /// <summary>
        /// Shared by every method; the size queries borrow its underlying connection, so they run
        /// on the same database that EF counts and deletes against.
        /// </summary>
        private readonly VelraTixDbContext _dbContext;
        private readonly ILogger<CacheDebugService> _logger;

        public CacheDebugService(VelraTixDbContext dbContext, ILogger<CacheDebugService> logger)
        {
            _dbContext = dbContext;
            _logger = logger;
        }

        /// <summary>
        /// Get information about all cache tables
        /// </summary>
        public async Task<List<CacheTableInfo>> GetCacheTablesInfoAsync()
        {
            var tables = new List<CacheTableInfo>();

            // A single catch covers all the counts, so if one count throws, the tables already
            // added are still returned and the later ones are simply missing.
            try
            {
                // Try to get estimated table sizes from database
                var tableSizes = await GetTableSizesFromDatabase();

                // Cache tables
                if (_dbContext.CachedJoyIds != null)
                {
                    // Each set is counted only when its context property is non-null; a null
                    // property leaves that table out of the result instead of throwing.
                    var count = await _dbContext.CachedJoyIds.CountAsync();
                    // The literal name doubles as the key into the size map, so it must match the
                    // SQLite table name exactly, case included, or the size comes back as 0.
                    tables.Add(CreateTableInfo("CachedJoyIds", count, tableSizes));
                }

                if (_dbContext.CachedListings != null)
                {
                    var count = await _dbContext.CachedListings.CountAsync();
                    tables.Add(CreateTableInfo("CachedListings", count, tableSizes));
                }

                if (_dbContext.CachedReferralForms != null)
                {
                    var count = await _dbContext.CachedReferralForms.CountAsync();
                    tables.Add(CreateTableInfo("CachedReferralForms", count, tableSizes));
                }

                if (_dbContext.CachedSnomedCodes != null)
                {
                    var count = await _dbContext.CachedSnomedCodes.CountAsync();
                    tables.Add(CreateTableInfo("CachedSnomedCodes", count, tableSizes));
                }

                if (_dbContext.CachedServiceDetails != null)
                {
                    var count = await _dbContext.CachedServiceDetails.CountAsync();
                    tables.Add(CreateTableInfo("CachedServiceDetails", count, tableSizes));
                }

                if (_dbContext.CachedPatients != null)
                {
                    var count = await _dbContext.CachedPatients.CountAsync();
                    tables.Add(CreateTableInfo("CachedPatients", count, tableSizes));
                }

                // Pending tables
                if (_dbContext.PendingReferrals != null)
                {
                    var count = await _dbContext.PendingReferrals.CountAsync();
                    tables.Add(CreateTableInfo("PendingReferrals", count, tableSizes));
                }

                if (_dbContext.PendingReferralFiles != null)
                {
                    var count = await _dbContext.PendingReferralFiles.CountAsync();
                    tables.Add(CreateTableInfo("PendingReferralFiles", count, tableSizes));
                }

                if (_dbContext.CompletedReferrals != null)
                {
                    var count = await _dbContext.CompletedReferrals.CountAsync();
                    tables.Add(CreateTableInfo("CompletedReferrals", count, tableSizes));
                }

                // Signposting tables
                if (_dbContext.PendingSignpostings != null)
                {
                    var count = await _dbContext.PendingSignpostings.CountAsync();
                    tables.Add(CreateTableInfo("PendingSignpostings", count, tableSizes));
                }

                if (_dbContext.CompletedSignpostings != null)
                {
                    var count = await _dbContext.CompletedSignpostings.CountAsync();
                    tables.Add(CreateTableInfo("CompletedSignpostings", count, tableSizes));
                }

                // Sync status
                if (_dbContext.SyncStatuses != null)
                {
                    var count = await _dbContext.SyncStatuses.CountAsync();
                    tables.Add(CreateTableInfo("SyncStatuses", count, tableSizes));
                }
            }
            catch (Exception ex)
            {
                // Logged as a warning and swallowed, so callers cannot tell a failed read from a
                // database with fewer tables.
                _logger.LogWarningWithContext($"Error getting cache table info: {ex.Message}", ex, "GetCacheTablesInfoAsync");
            }

            return tables;
        }

        /// <summary>
        /// Test SQLite version and capabilities
        /// </summary>
        private async Task TestSqliteVersion()
        {
            // Uses the context's connection directly; it is opened here but not closed in this
            // method.
            var connection = _dbContext.Database.GetDbConnection();
            await connection.OpenAsync();

            using var command = connection.CreateCommand();
            command.CommandText = "SELECT sqlite_version()";
            var version = await command.ExecuteScalarAsync();
            _logger.LogInformation($"SQLite version: {version}");

            // Check for dbstat
            command.CommandText = "PRAGMA compile_options";
            // The same command object is reused with new text to read one compile option per row.
            using var reader = await command.ExecuteReaderAsync();
            var options = new List<string>();
            while (await reader.ReadAsync())
            {
                options.Add(reader.GetString(0));
            }
            // True when any compile option string contains DBSTAT.
            _logger.LogInformation($"Has DBSTAT: {options.Any(o => o.Contains("DBSTAT"))}");
        }

        /// <summary>
        /// Get estimated table sizes from SQLite database
        /// </summary>
        private async Task<Dictionary<string, long>> GetTableSizesFromDatabase()
        {
            // Keyed by the names returned from sqlite_master, with values in bytes.
            var tableSizes = new Dictionary<string, long>();
            try
            {
                var connection = _dbContext.Database.GetDbConnection();
                // Tracks whether this method opened the connection itself, so that the finally
                // block closes only what it opened and leaves an already-open connection in the
                // state the context expects.
                bool shouldClose = false;

                if (connection.State != System.Data.ConnectionState.Open)
                {
                    await connection.OpenAsync();
                    shouldClose = true;
                }

                try
                {
                    // Get page_size once
                    long pageSize;
                    using (var pageSizeCommand = connection.CreateCommand())
                    {
                        pageSizeCommand.CommandText = "PRAGMA page_size";
                        // Read once and reused for every table, since the page size applies to the
                        // whole database file.
                        pageSize = Convert.ToInt64(await pageSizeCommand.ExecuteScalarAsync());
                    }

                    // Get list of table names
                    using (var command = connection.CreateCommand())
                    {
                        // Lists user tables only, skipping SQLite's internal sqlite_ tables and
                        // EF's migration history table.
                        command.CommandText = @"
                    SELECT name 
                    FROM sqlite_master 
                    WHERE type = 'table' 
                        AND name NOT LIKE 'sqlite_%'
                        AND name NOT LIKE '__EFMigrationsHistory'";

                        var tables = new List<string>();
                        using (var reader = await command.ExecuteReaderAsync())
                        {
                            while (await reader.ReadAsync())
                            {
                                // Names are collected in full before the per-table queries run,
                                // because the reader is disposed first.
                                tables.Add(reader.GetString(0));
                            }
                        }

                        // Estimate table sizes based on row count and average row size
                        foreach (var tableName in tables)
                        {
                            using var sizeCommand = connection.CreateCommand();
                            // Each name is quoted as an identifier, with any embedded double quote
                            // doubled, so unusual table names still form valid SQL.
                            sizeCommand.CommandText = $"SELECT COUNT(*) FROM \"{tableName.Replace("\"", "\"\"")}\"";
                            var rowCount = Convert.ToInt64(await sizeCommand.ExecuteScalarAsync());

                            // Estimate: roughly 4 rows fit on a page on average
                            // This is a rough estimate but better than nothing
                            var estimatedPages = Math.Max(1, (rowCount + 3) / 4);
                            // Row count is rounded up to whole groups of four, with at least one
                            // page. For example, with a page size of 4096: 0 rows gives max(1, 3/4
                            // = 0) = 1 page, or 4096 bytes, and 10 rows gives 13/4 = 3 pages, or
                            // 12288 bytes.
                            tableSizes[tableName] = estimatedPages * pageSize;
                        }
                    }
                }
                finally
                {
                    if (shouldClose)
                    {
                        await connection.CloseAsync();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any error, including one partway through the loop, returns the sizes gathered so
                // far.
                _logger.LogWarningWithContext($"Error getting table sizes from database: {ex.Message}", ex, "GetTableSizesFromDatabase");
            }
            return tableSizes;
        }

        /// <summary>
        /// Combines the EF row count with the estimated size, falling back to 0 when the name has
        /// no entry in the map.
        /// </summary>
        private CacheTableInfo CreateTableInfo(string tableName, int recordCount, Dictionary<string, long> tableSizes)
        {
            return new CacheTableInfo
            {
                TableName = tableName,
                RecordCount = recordCount,
                SizeInBytes = tableSizes.TryGetValue(tableName, out var size) ? size : 0
            };
        }


        /// <summary>
        /// Truncate a specific table
        /// </summary>
        public async Task<bool> TruncateTableAsync(string tableName)
        {
            try
            {
                // Only the listed names are accepted; any other string returns false before
                // anything is saved.
                switch (tableName)
                {
                    case "CachedJoyIds":
                        // Passing the set itself to RemoveRange enumerates it, loading every row
                        // into the change tracker and marking each one Deleted, so the actual
                        // DELETEs happen only at SaveChangesAsync. Memory use grows with the
                        // table's size. A null set is skipped, and the call still reports success.
                        _dbContext.CachedJoyIds?.RemoveRange(_dbContext.CachedJoyIds);
                        break;
                    case "CachedListings":
                        _dbContext.CachedListings?.RemoveRange(_dbContext.CachedListings);
                        break;
                    case "CachedReferralForms":
                        _dbContext.CachedReferralForms?.RemoveRange(_dbContext.CachedReferralForms);
                        break;
                    case "CachedSnomedCodes":
                        _dbContext.CachedSnomedCodes?.RemoveRange(_dbContext.CachedSnomedCodes);
                        break;
                    case "CachedServiceDetails":
                        _dbContext.CachedServiceDetails?.RemoveRange(_dbContext.CachedServiceDetails);
                        break;
                    case "CachedPatients":
                        _dbContext.CachedPatients?.RemoveRange(_dbContext.CachedPatients);
                        break;

                    case "PendingReferrals":
                        _dbContext.PendingReferrals?.RemoveRange(_dbContext.PendingReferrals);
                        break;
                    case "PendingReferralFiles":
                        _dbContext.PendingReferralFiles?.RemoveRange(_dbContext.PendingReferralFiles);
                        break;
                    case "CompletedReferrals":
                        _dbContext.CompletedReferrals?.RemoveRange(_dbContext.CompletedReferrals);
                        break;

                    case "PendingSignpostings":
                        _dbContext.PendingSignpostings?.RemoveRange(_dbContext.PendingSignpostings);
                        break;
                    case "CompletedSignpostings":
                        _dbContext.CompletedSignpostings?.RemoveRange(_dbContext.CompletedSignpostings);
                        break;

                    case "SyncStatuses":
                        _dbContext.SyncStatuses?.RemoveRange(_dbContext.SyncStatuses);
                        break;

                    default:
                        return false;
                }

                // Persists the deletions marked above in one SaveChangesAsync call; an empty table
                // or null set saves nothing and still returns true.
                await _dbContext.SaveChangesAsync();
                return true;
            }
            catch (Exception ex)
            {
                // Any failure, whether loading rows or saving, is logged and reported as false.
                _logger.LogWarningWithContext($"Error truncating table {tableName}: {ex.Message}", ex, "TruncateTableAsync");
                return false;
            }
        }

        /// <summary>
        /// Get total cache records count
        /// </summary>
        public async Task<int> GetTotalCacheRecordsAsync()
        {
            // Goes through the full info path, so it also runs the size queries. Because that path
            // swallows errors, the total can cover only the tables counted before a failure.
            var tables = await GetCacheTablesInfoAsync();
            return tables.Sum(t => t.RecordCount);
        }
    }
}
