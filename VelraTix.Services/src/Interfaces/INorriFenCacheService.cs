using VelraTix.Core.Enums;
using VelraTix.Core.Models.OfflineReferral;

namespace VelraTix.Services.Interfaces;

/// <summary>
/// Service for caching NORRIFEN lookups locally to avoid repeated API calls.
/// JOY IDs are stable organizational identifiers that don't change frequently.
/// </summary>
public interface INorriFenCacheService
{
    /// <summary>
    /// Gets the NORRIFEN from cache if available and not expired, otherwise null.
    /// </summary>
    /// <param name="system">The clinical system.</param>
    /// <param name="odsCode">The ODS organization code.</param>
    /// <param name="ignoreExpiry">If true, returns data even if expired (for offline fallback).</param>
    /// <returns>The cached NORRIFEN or null if not found.</returns>
    Task<string?> GetNorriFenAsync(ClinicalSystem system, string odsCode, bool ignoreExpiry = false);

    /// <summary>
    /// Caches a NORRIFEN lookup result.
    /// </summary>
    /// <param name="system">The clinical system.</param>
    /// <param name="odsCode">The ODS organization code.</param>
    /// <param name="norriFen">The NORRIFEN to cache.</param>
    /// <param name="source">The source of the data (API or BulkCache).</param>
    Task CacheNorriFenAsync(ClinicalSystem system, string odsCode, string norriFen, string source = "API");

    /// <summary>
    /// Invalidates a cached NORRIFEN, forcing a fresh API call next time.
    /// </summary>
    Task InvalidateCacheAsync(ClinicalSystem system, string odsCode);

    /// <summary>
    /// Clears expired cache entries (default: 7 days).
    /// </summary>
    Task<int> ClearExpiredCacheAsync(int ttlHours = 168);

    /// <summary>
    /// Clears very stale cache entries that may not be from the correct organization.
    /// Useful when offline login has mismatched organization cached data.
    /// </summary>
    Task<int> ClearStaleCacheAsync(int staleHours = 720);

    /// <summary>
    /// Gets NORRIFEN cache statistics.
    /// </summary>
    Task<NorriFenCacheStatistics> GetCacheStatisticsAsync();

    /// <summary>
    /// Gets all cached JOY IDs for a specific system.
    /// </summary>
    Task<List<CachedNorriFen>> GetCachedJoyIdsAsync(ClinicalSystem system);

    /// <summary>
    /// Checks if a valid cache entry exists for the given system and ODS code.
    /// </summary>
    Task<bool> HasValidCacheAsync(ClinicalSystem system, string odsCode);

    /// <summary>
    /// Refreshes the cache entry if it's older than half the TTL (proactive refresh).
    /// </summary>
    Task RefreshCacheEntryAsync(ClinicalSystem system, string odsCode);
}
