/*
 * Keeps a database cache of NorriFen values in the CachedJoyIds set, with one row looked up by
 * clinical system name and ODS code. CacheNorriFenAsync inserts or updates a row. GetNorriFenAsync
 * and HasValidCacheAsync read a row back, subject to its IsActive flag and the IsExpired check
 * with DEFAULT_TTL_HOURS. InvalidateCacheAsync and RefreshCacheEntryAsync delete or age a single
 * row, while the two cleanup passes sweep the whole set: ClearExpiredCacheAsync deletes active
 * rows by UpdatedAt, and ClearStaleCacheAsync only deactivates active rows by LastAccessedAt. Each
 * async method opens and disposes its own context, so calls share only the table.
 * CacheNorriFenAsync, InvalidateCacheAsync and RefreshCacheEntryAsync rethrow failures, and the
 * other methods log them and return a default.
 */
using VelraTix.Core.Enums;
using VelraTix.Core.Models.OfflineReferral;
using VelraTix.Data;
using VelraTix.Services.Interfaces;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;

namespace VelraTix.Services.Implementation;

/// <summary>
/// Implementation of NorriFen cache service for ALTATEC and Vision optimization
/// EPR-Specific: Caches JoyIds captured from GP sessions for faster subsequent transfers
/// </summary>
public class NorriFenCacheService : INorriFenCacheService
{
    private readonly ILogger<NorriFenCacheService> _logger;
    /// <summary>
    /// Every method creates and disposes its own context from this factory, so no tracked entities
    /// carry over between calls and concurrent calls never share a context.
    /// </summary>
    private readonly IDbContextFactory<VelraTixDbContext> _dbContextFactory;
    
    // EPR-specific cache constants
    private const int DEFAULT_TTL_HOURS = 168; // 1 week - ALTATEC/Vision JoyIds are stable
    /// <summary>
    /// DEFAULT_STALE_HOURS is both the default for ClearStaleCacheAsync and the IsStale threshold
    /// used in the statistics, so changing it moves both.
    /// </summary>
    private const int DEFAULT_STALE_HOURS = 720; // 30 days - cleanup threshold

    /// <summary>
    /// Initializes a new instance of the NorriFenCacheService class
    /// </summary>
    /// <param name="logger">Logger instance for diagnostic and error reporting</param>
    /// <param name="dbContextFactory">Database context factory for data access operations</param>
    public NorriFenCacheService(
        ILogger<NorriFenCacheService> logger,
        IDbContextFactory<VelraTixDbContext> dbContextFactory)
    {
        _logger = logger;
        _dbContextFactory = dbContextFactory;
    }

    /// <summary>
    /// Inserts or updates the row for the given system and ODS code. Blank inputs are logged and
    /// ignored without throwing, and source defaults to "API" when the caller gives none.
    /// </summary>
    public async Task CacheNorriFenAsync(ClinicalSystem system, string odsCode, string norriFen, string source = "API")
    {
        if (string.IsNullOrWhiteSpace(odsCode) || string.IsNullOrWhiteSpace(norriFen))
        {
            _logger.LogWarning("[NorriFenCacheService::CacheNorriFenAsync] Invalid parameters: OdsCode={OdsCode}, NorriFen={NorriFen}", odsCode, norriFen);
            return;
        }

        try
        {
            using var context = _dbContextFactory.CreateDbContext();
            // Rows store the enum member's name as text, and every lookup in this class compares
            // against that name, so renaming a ClinicalSystem member leaves earlier rows
            // unmatched.
            var systemName = system.ToString();
            
            // This lookup has no IsActive filter, so an existing deactivated row for the same pair
            // is overwritten and set active again.
            var existing = await context.CachedJoyIds
                .FirstOrDefaultAsync(c => c.OdsCode == odsCode && 
                                         c.ClinicalSystem == systemName);

            if (existing != null)
            {
                existing.NorriFen = norriFen;
                existing.IsActive = true;
                existing.Source = source;
                existing.RecordAccess();
                // UpdatedAt drives expiry, so storing a NorriFen again restarts its TTL.
                existing.UpdatedAt = DateTime.UtcNow;
                
                _logger.LogInformation("[NorriFenCacheService::CacheNorriFenAsync] Updated cached NorriFen for {System}/{OdsCode}", system, odsCode);
            }
            else
            {
                // A new row starts with AccessCount 1 and IsActive true, and its created, updated
                // and accessed times are all set to the current UTC time.
                var newEntry = new CachedNorriFen
                {
                    OdsCode = odsCode,
                    ClinicalSystem = systemName,
                    NorriFen = norriFen,
                    Source = source,
                    CreatedAt = DateTime.UtcNow,
                    UpdatedAt = DateTime.UtcNow,
                    LastAccessedAt = DateTime.UtcNow,
                    AccessCount = 1,
                    IsActive = true
                };
                
                context.CachedJoyIds.Add(newEntry);
                _logger.LogInformation("[NorriFenCacheService::CacheNorriFenAsync] Created new cached NorriFen for {System}/{OdsCode}", system, odsCode);
            }

            // A single SaveChangesAsync commits either the update or the insert, so if it throws,
            // neither change is written.
            await context.SaveChangesAsync();
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "[NorriFenCacheService::CacheNorriFenAsync] Error caching NorriFen for {System}/{OdsCode}", system, odsCode);
            // Write failures are logged and rethrown so callers know the NorriFen was not stored; the
            // read and cleanup methods below log and return a default instead.
            throw;
        }
    }

    /// <summary>
    /// Deletes rows rather than flagging them, and considers only active rows, so rows already
    /// deactivated by ClearStaleCacheAsync are never removed here. For example, with ttlHours 168 a
    /// row updated 200 hours ago falls before the cutoff and is deleted, while one updated 100
    /// hours ago stays. A ttlHours of 0 moves the cutoff to now.
    /// </summary>
    public async Task<int> ClearExpiredCacheAsync(int ttlHours = DEFAULT_TTL_HOURS)
    {
        try
        {
            using var context = _dbContextFactory.CreateDbContext();
            var cutoffTime = DateTime.UtcNow.AddHours(-ttlHours);
            
            var expired = await context.CachedJoyIds
                .Where(c => c.IsActive && c.UpdatedAt < cutoffTime)
                .ToListAsync();

            var clearedCount = expired.Count;
            
            // SaveChangesAsync runs only when something was found, and the tracked rows from the
            // query are what RemoveRange marks for deletion.
            if (clearedCount > 0)
            {
                context.CachedJoyIds.RemoveRange(expired);
                await context.SaveChangesAsync();
                _logger.LogInformation("[NorriFenCacheService::ClearExpiredCacheAsync] Cleared {Count} expired entries", clearedCount);
            }
            
            return clearedCount;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "[NorriFenCacheService::ClearExpiredCacheAsync] Error clearing expired cache entries");
            // Returning 0 after an error looks the same to the caller as finding nothing to clear.
            return 0;
        }
    }

    public async Task<int> ClearStaleCacheAsync(int staleHours = DEFAULT_STALE_HOURS)
    {
        try
        {
            using var context = _dbContextFactory.CreateDbContext();
            // Staleness is measured from LastAccessedAt, not UpdatedAt, so an entry read often
            // stays active however old its NorriFen is. With the default 720 hours, rows unread for
            // 30 days are deactivated but kept.
            var staleCutoffTime = DateTime.UtcNow.AddHours(-staleHours);
            
            var stale = await context.CachedJoyIds
                .Where(c => c.IsActive && c.LastAccessedAt < staleCutoffTime)
                .ToListAsync();

            foreach (var item in stale)
            {
                // Deactivation keeps the row, so a later CacheNorriFenAsync for the same system and
                // ODS code finds it and reactivates it instead of inserting a duplicate.
                item.IsActive = false;
                // Because ClearExpiredCacheAsync filters on IsActive, this new UpdatedAt on a
                // deactivated row has no effect on deletion there.
                item.UpdatedAt = DateTime.UtcNow;
            }

            var clearedCount = stale.Count;
            
            if (clearedCount > 0)
            {
                // The changed IsActive and UpdatedAt values on the tracked rows are written in one
                // save. When nothing is stale, no save is made.
                await context.SaveChangesAsync();
                _logger.LogInformation("[NorriFenCacheService::ClearStaleCacheAsync] Cleared {Count} stale entries", clearedCount);
            }
            
            return clearedCount;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "[NorriFenCacheService::ClearStaleCacheAsync] Error clearing stale cache entries");
            return 0;
        }
    }

    /// <summary>
    /// Returns only active rows for one system, sorted by ODS code. No expiry check is applied, so
    /// expired but still active entries appear in the list. On error the result is an empty list,
    /// the same as when there are no entries.
    /// </summary>
    public async Task<List<CachedNorriFen>> GetCachedJoyIdsAsync(ClinicalSystem system)
    {
        try
        {
            using var context = _dbContextFactory.CreateDbContext();
            var systemName = system.ToString();
            
            return await context.CachedJoyIds
                .Where(c => c.ClinicalSystem == systemName && c.IsActive)
                .OrderBy(c => c.OdsCode)
                .ToListAsync();
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "[NorriFenCacheService::GetCachedJoyIdsAsync] Error getting cached JoyIds for {System}", system);
            return new List<CachedNorriFen>();
        }
    }

    public async Task<NorriFenCacheStatistics> GetCacheStatisticsAsync()
    {
        try
        {
            using var context = _dbContextFactory.CreateDbContext();
            
            // The whole table is loaded and every figure below is computed in memory, so the cost
            // of this call grows with the table size.
            var allEntries = await context.CachedJoyIds.ToListAsync();
            var activeEntries = allEntries.Where(c => c.IsActive).ToList();
            // Expired and stale counts are each taken from the same active set independently, so
            // one entry can be counted in both.
            var expiredEntries = activeEntries.Where(c => c.IsExpired(DEFAULT_TTL_HOURS)).ToList();
            var staleEntries = activeEntries.Where(c => c.IsStale(DEFAULT_STALE_HOURS)).ToList();

            // For example, active entries with AccessCount 5, 2 and 1 give TotalAccessCount 8 and
            // AverageAccessCount about 2.67. The Any() guards are needed because Min, Max and
            // Average throw on an empty sequence, and the sum is taken as long.
            // MostAccessedEntries holds up to 10 strings such as "system:ods (5 hits)", highest
            // count first.
            var stats = new NorriFenCacheStatistics
            {
                TotalEntries = allEntries.Count,
                ActiveEntries = activeEntries.Count,
                ExpiredEntries = expiredEntries.Count,
                StaleEntries = staleEntries.Count,
                OldestEntry = activeEntries.Any() ? activeEntries.Min(c => c.CreatedAt) : null,
                NewestEntry = activeEntries.Any() ? activeEntries.Max(c => c.CreatedAt) : null,
                TotalAccessCount = activeEntries.Sum(c => (long)c.AccessCount),
                AverageAccessCount = activeEntries.Any() ? activeEntries.Average(c => c.AccessCount) : 0,
                EntriesBySystem = activeEntries
                    .GroupBy(c => c.ClinicalSystem)
                    .ToDictionary(g => g.Key, g => g.Count()),
                MostAccessedEntries = activeEntries
                    .OrderByDescending(c => c.AccessCount)
                    .Take(10)
                    .Select(c => $"{c.ClinicalSystem}:{c.OdsCode} ({c.AccessCount} hits)")
                    .ToList()
            };

            return stats;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "[NorriFenCacheService::GetCacheStatisticsAsync] Error getting cache statistics");
            return new NorriFenCacheStatistics();
        }
    }

    /// <summary>
    /// Only an active row can produce a value. Inactive rows are treated as missing even when
    /// ignoreExpiry is true, and the expiry check is skipped only for active rows.
    /// </summary>
    public async Task<string?> GetNorriFenAsync(ClinicalSystem system, string odsCode, bool ignoreExpiry = false)
    {
        // A blank ODS code returns null, the same result a caller gets for a cache miss.
        if (string.IsNullOrWhiteSpace(odsCode))
        {
            _logger.LogWarning("[NorriFenCacheService::GetNorriFenAsync] Empty ODS code provided");
            return null;
        }

        try
        {
            using var context = _dbContextFactory.CreateDbContext();
            var systemName = system.ToString();
            
            var cached = await context.CachedJoyIds
                .FirstOrDefaultAsync(c => c.OdsCode == odsCode && 
                                         c.ClinicalSystem == systemName && 
                                         c.IsActive);

            if (cached == null)
            {
                _logger.LogDebug("[NorriFenCacheService::GetNorriFenAsync] No cache entry found for {System}/{OdsCode}", system, odsCode);
                return null;
            }

            // ignoreExpiry lets a caller use an outdated NorriFen, for example one marked by
            // RefreshCacheEntryAsync.
            if (!ignoreExpiry && cached.IsExpired(DEFAULT_TTL_HOURS))
            {
                _logger.LogDebug("[NorriFenCacheService::GetNorriFenAsync] Cache entry expired for {System}/{OdsCode}", system, odsCode);
                return null;
            }

            // Record this access
            cached.RecordAccess();
            // A hit is also a write, because the access is saved before the value is returned. If
            // that save throws, the catch returns null even though a value was found.
            await context.SaveChangesAsync();

            _logger.LogInformation("[NorriFenCacheService::GetNorriFenAsync] Cache hit for {System}/{OdsCode}, NorriFen: {NorriFen}", system, odsCode, cached.NorriFen);
            return cached.NorriFen;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "[NorriFenCacheService::GetNorriFenAsync] Error retrieving from cache for {System}/{OdsCode}", system, odsCode);
            return null;
        }
    }

    /// <summary>
    /// Returns false for blank input, a missing or inactive row, an expired row or any error, so
    /// false cannot tell a failure apart from a miss.
    /// </summary>
    public async Task<bool> HasValidCacheAsync(ClinicalSystem system, string odsCode)
    {
        if (string.IsNullOrWhiteSpace(odsCode))
            return false;

        try
        {
            using var context = _dbContextFactory.CreateDbContext();
            var systemName = system.ToString();
            
            var cached = await context.CachedJoyIds
                .FirstOrDefaultAsync(c => c.OdsCode == odsCode && 
                                         c.ClinicalSystem == systemName && 
                                         c.IsActive);

            // This applies the same active and TTL checks as GetNorriFenAsync but records no access,
            // so checking does not delay staleness.
            return cached != null && !cached.IsExpired(DEFAULT_TTL_HOURS);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "[NorriFenCacheService::HasValidCacheAsync] Error checking cache validity for {System}/{OdsCode}", system, odsCode);
            return false;
        }
    }

    /// <summary>
    /// Deletes the row outright, and failures are logged and then rethrown to the caller.
    /// </summary>
    public async Task InvalidateCacheAsync(ClinicalSystem system, string odsCode)
    {
        if (string.IsNullOrWhiteSpace(odsCode))
        {
            _logger.LogWarning("[NorriFenCacheService::InvalidateCacheAsync] Empty ODS code provided");
            return;
        }

        try
        {
            using var context = _dbContextFactory.CreateDbContext();
            var systemName = system.ToString();
            
            // Unlike the read methods, this lookup does not filter on IsActive, so a row
            // deactivated by ClearStaleCacheAsync is deleted too.
            var cached = await context.CachedJoyIds
                .FirstOrDefaultAsync(c => c.OdsCode == odsCode && c.ClinicalSystem == systemName);

            if (cached != null)
            {
                // The row is deleted, so the next CacheNorriFenAsync inserts a fresh entry with its
                // counts reset.
                context.CachedJoyIds.Remove(cached);
                await context.SaveChangesAsync();
                _logger.LogInformation("[NorriFenCacheService::InvalidateCacheAsync] Invalidated cache for {System}/{OdsCode}", system, odsCode);
            }
            else
            {
                _logger.LogDebug("[NorriFenCacheService::InvalidateCacheAsync] No cache entry to invalidate for {System}/{OdsCode}", system, odsCode);
            }
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "[NorriFenCacheService::InvalidateCacheAsync] Error invalidating cache for {System}/{OdsCode}", system, odsCode);
            throw;
        }
    }

    /// <summary>
    /// Ages an active row so that it counts as expired while keeping its NorriFen, which
    /// GetNorriFenAsync can still return when ignoreExpiry is true.
    /// </summary>
    public async Task RefreshCacheEntryAsync(ClinicalSystem system, string odsCode)
    {
        if (string.IsNullOrWhiteSpace(odsCode))
        {
            _logger.LogWarning("[NorriFenCacheService::RefreshCacheEntryAsync] Empty ODS code provided");
            return;
        }

        try
        {
            using var context = _dbContextFactory.CreateDbContext();
            var systemName = system.ToString();
            
            // Only active rows are aged. An inactive row is left unchanged and logged as having no
            // entry to refresh.
            var cached = await context.CachedJoyIds
                .FirstOrDefaultAsync(c => c.OdsCode == odsCode && 
                                         c.ClinicalSystem == systemName && 
                                         c.IsActive);

            if (cached != null)
            {
                // Mark as expired but keep the NorriFen for potential re-use
                cached.UpdatedAt = DateTime.UtcNow.AddDays(-8); // Force expiry by setting old timestamp
                await context.SaveChangesAsync();
                _logger.LogInformation("[NorriFenCacheService::RefreshCacheEntryAsync] Marked cache entry for refresh: {System}/{OdsCode}", system, odsCode);
            }
            else
            {
                _logger.LogDebug("[NorriFenCacheService::RefreshCacheEntryAsync] No cache entry to refresh for {System}/{OdsCode}", system, odsCode);
            }
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "[NorriFenCacheService::RefreshCacheEntryAsync] Error refreshing cache entry for {System}/{OdsCode}", system, odsCode);
            throw;
        }
    }
}
