using VelraTix.Core.Models;
using VelraTix.Core.Models.OfflineReferral;
using VelraTix.Data;
using VelraTix.Services.Interfaces;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;

namespace VelraTix.Services.Implementation;

/// <summary>
/// Keeps SNOMED codes in cached_snomed_codes, per listing or shared (no listing), for offline
/// referrals. Codes older than the cache lifetime read as not cached.
/// </summary>
public class SnomedCacheService : ISnomedCacheService
{
    private const int CacheExpiryHours = 24;

    private readonly ILogger<SnomedCacheService> _logger;
    private readonly IDbContextFactory<VelraTixDbContext> _dbContextFactory;

    public SnomedCacheService(ILogger<SnomedCacheService> logger, IDbContextFactory<VelraTixDbContext> dbContextFactory)
    {
        _logger = logger;
        _dbContextFactory = dbContextFactory;
    }

    public Task<List<SnomedCode>> GetCachedSnomedCodesAsync(int listingId) => ReadAsync(listingId);

    public Task<List<SnomedCode>> GetCachedSnomedCodesAsync() => ReadAsync(null);

    /// <summary>A write that fails (e.g. the listing is not cached) is logged, not thrown: the caller keeps the codes it fetched.</summary>
    public Task CacheSnomedCodesAsync(int listingId, List<SnomedCode> snomedCodes) => CacheSnomedCodesForListingAsync(listingId, snomedCodes);

    public Task CacheSnomedCodesAsync(List<SnomedCode> snomedCodes) => WriteAsync(null, snomedCodes);

    public async Task<bool> CacheSnomedCodesForListingAsync(int listingId, List<SnomedCode> snomedCodes)
    {
        try
        {
            await WriteAsync(listingId, snomedCodes);
            return true;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "[SnomedCacheService::CacheSnomedCodesForListingAsync] Error caching codes for listing {ListingId}", listingId);
            return false;
        }
    }

    public async Task<bool> AreSnomedCodesCachedAsync(int listingId) => (await ReadAsync(listingId)).Count > 0;

    public async Task<bool> AreSnomedCodesCachedAsync() => (await ReadAsync(null)).Count > 0;

    public async Task InvalidateSnomedCodesAsync(int listingId)
    {
        await using var context = _dbContextFactory.CreateDbContext();
        var rows = await context.CachedSnomedCodes.Where(c => c.ListingId == listingId && c.IsActive).ToListAsync();
        foreach (var row in rows)
        {
            row.IsActive = false;
            row.UpdatedAt = DateTime.UtcNow;
        }
        await context.SaveChangesAsync();
    }

    public async Task ClearAllSnomedCodesAsync()
    {
        await using var context = _dbContextFactory.CreateDbContext();
        context.CachedSnomedCodes.RemoveRange(await context.CachedSnomedCodes.ToListAsync());
        await context.SaveChangesAsync();
    }

    public async Task<SnomedCacheStats> GetCacheStatsAsync()
    {
        try
        {
            await using var context = _dbContextFactory.CreateDbContext();
            var rows = await context.CachedSnomedCodes.ToListAsync();
            var cutoff = DateTime.UtcNow.AddHours(-CacheExpiryHours);
            var active = rows.Where(r => r.IsActive && r.UpdatedAt >= cutoff).ToList();

            return new SnomedCacheStats
            {
                TotalCachedCodes = rows.Count,
                ActiveCodes = active.Count,
                ListingSpecificCodes = active.Count(r => r.ListingId != null),
                GeneralCodes = active.Count(r => r.ListingId == null),
                OldestCode = rows.Count > 0 ? rows.Min(r => r.CreatedAt) : null,
                NewestCode = rows.Count > 0 ? rows.Max(r => r.CreatedAt) : null,
                ListingsWithCachedCodes = active.Where(r => r.ListingId != null).Select(r => r.ListingId!.Value).Distinct().ToList(),
                CodesBySystem = active.GroupBy(r => r.SystemUrl).ToDictionary(g => g.Key, g => g.Count())
            };
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "[SnomedCacheService::GetCacheStatsAsync] Error reading cache statistics");
            return new SnomedCacheStats();
        }
    }

    private async Task<List<SnomedCode>> ReadAsync(int? listingId)
    {
        try
        {
            await using var context = _dbContextFactory.CreateDbContext();
            var cutoff = DateTime.UtcNow.AddHours(-CacheExpiryHours);
            var rows = await context.CachedSnomedCodes
                .Where(c => c.ListingId == listingId && c.IsActive && c.UpdatedAt >= cutoff)
                .ToListAsync();

            return rows.Select(r => new SnomedCode(r.DisplayTerm, r.Code, r.Description ?? r.DisplayTerm)).ToList();
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "[SnomedCacheService::ReadAsync] Error reading cached codes for listing {ListingId}", listingId);
            return new List<SnomedCode>();
        }
    }

    /// <summary>Replaces the listing's (or the shared) codes with the given ones.</summary>
    private async Task WriteAsync(int? listingId, List<SnomedCode> snomedCodes)
    {
        await using var context = _dbContextFactory.CreateDbContext();
        context.CachedSnomedCodes.RemoveRange(await context.CachedSnomedCodes.Where(c => c.ListingId == listingId).ToListAsync());

        foreach (var code in (snomedCodes ?? new List<SnomedCode>()).Where(c => !string.IsNullOrEmpty(c.Code)).GroupBy(c => c.Code).Select(g => g.First()))
        {
            context.CachedSnomedCodes.Add(new CachedSnomedCode
            {
                Code = code.Code,
                DisplayTerm = code.Title ?? code.Term ?? code.Code,
                Description = code.Term,
                ListingId = listingId,
                IsActive = true,
                CreatedAt = DateTime.UtcNow,
                UpdatedAt = DateTime.UtcNow
            });
        }

        await context.SaveChangesAsync();
        _logger.LogInformation("[SnomedCacheService::WriteAsync] Cached {Count} codes for listing {ListingId}", snomedCodes?.Count ?? 0, listingId);
    }
}
