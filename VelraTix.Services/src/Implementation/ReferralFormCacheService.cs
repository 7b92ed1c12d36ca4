/*
 * Keeps one referral form per listing in a database table, storing its standard and custom
 * question lists as JSON strings and marking rows active or inactive instead of deleting them.
 * Each public method creates and disposes its own context from the injected factory, so no tracked
 * entities are shared between calls. CacheFormAsync serializes a form into a row, and
 * GetCachedFormAsync reads an active row back through DeserializeCachedForm. InvalidateFormAsync
 * and ClearAllFormsAsync mark rows inactive, and CacheFormAsync makes the same row active again.
 * Read and check methods log failures and return null, false or empty stats, while the two
 * deactivating methods log and rethrow.
 */
using VelraTix.Core.Models.OfflineReferral;
using VelraTix.Data;
using VelraTix.Services.Interfaces;
using VelraTix.SharedLibrary.MidaTo.Models;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace VelraTix.Services.Implementation
{
    public class ReferralFormCacheService : IReferralFormCacheService
    {
        private readonly ILogger<ReferralFormCacheService> _logger;
        /// <summary>
        /// Contexts come from this factory per call rather than being held in a field, so every
        /// method sees fresh database state and releases it when the method returns.
        /// </summary>
        private readonly IDbContextFactory<VelraTixDbContext> _dbContextFactory;

        public ReferralFormCacheService(
            ILogger<ReferralFormCacheService> logger,
            IDbContextFactory<VelraTixDbContext> dbContextFactory)
        {
            _logger = logger;
            _dbContextFactory = dbContextFactory;
        }

        /// <summary>
        /// Returns null in three cases that the caller cannot tell apart: no active row for the
        /// listing, JSON that fails to deserialize, or a database error. A row that exists but is
        /// inactive counts as not cached.
        /// </summary>
        public async Task<ReferralForm?> GetCachedFormAsync(int listingId)
        {
            try
            {
                using var context = _dbContextFactory.CreateDbContext();

                var cached = await context.CachedReferralForms
                    .FirstOrDefaultAsync(f => f.ListingId == listingId && f.IsActive);

                if (cached == null)
                {
                    _logger.LogDebug("[ReferralFormCacheService::GetCachedFormAsync] No cached form found for listing {ListingId}", listingId);
                    return null;
                }

                var form = DeserializeCachedForm(cached);
                // DeserializeCachedForm logs its own error and returns null on bad JSON, so the
                // success log is written only for a usable form.
                if (form != null)
                {
                    _logger.LogInformation("[ReferralFormCacheService::GetCachedFormAsync] Retrieved cached form for listing {ListingId}", listingId);
                }
                return form;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "[ReferralFormCacheService::GetCachedFormAsync] Error retrieving cached form for listing {ListingId}", listingId);
                return null;
            }
        }

        /// <summary>
        /// Works as an upsert keyed on ListingId: it updates the listing's row if one exists,
        /// otherwise it inserts one. Failures are logged and swallowed, so callers get no signal
        /// that caching failed.
        /// </summary>
        public async Task CacheFormAsync(int listingId, ReferralForm form)
        {
            if (form == null)
            {
                _logger.LogWarning("[ReferralFormCacheService::CacheFormAsync] Attempted to cache null form for listing {ListingId}", listingId);
                return;
            }

            try
            {
                using var context = _dbContextFactory.CreateDbContext();

                // Unlike the read methods, this lookup ignores IsActive, so a row deactivated by
                // InvalidateFormAsync or ClearAllFormsAsync is reused and made active again rather
                // than duplicated.
                var existingForm = await context.CachedReferralForms
                    .FirstOrDefaultAsync(f => f.ListingId == listingId);

                // Null question lists are stored as an empty JSON array, so a later read yields
                // empty lists rather than null.
                var standardQuestionsJson = JsonConvert.SerializeObject(form.StandardReferralQuestions ?? new List<StandardReferralQuestion>());
                var customQuestionsJson = JsonConvert.SerializeObject(form.CustomReferralQuestions ?? new List<CustomReferralQuestion>());

                if (existingForm != null)
                {
                    existingForm.AccessCriteria = form.AccessCriteria;
                    existingForm.StandardReferralQuestionsJson = standardQuestionsJson;
                    existingForm.CustomReferralQuestionsJson = customQuestionsJson;
                    existingForm.IsActive = true;
                    // CreatedAt is left untouched on update, so the statistics keep the time of
                    // first caching, not of the latest refresh.
                    existingForm.UpdatedAt = DateTime.UtcNow;
                    _logger.LogInformation("[ReferralFormCacheService::CacheFormAsync] Updated cached form for listing {ListingId}", listingId);
                }
                else
                {
                    var cachedForm = new CachedReferralForm
                    {
                        ListingId = listingId,
                        AccessCriteria = form.AccessCriteria,
                        StandardReferralQuestionsJson = standardQuestionsJson,
                        CustomReferralQuestionsJson = customQuestionsJson,
                        IsActive = true,
                        CreatedAt = DateTime.UtcNow,
                        UpdatedAt = DateTime.UtcNow
                    };

                    context.CachedReferralForms.Add(cachedForm);
                    _logger.LogInformation("[ReferralFormCacheService::CacheFormAsync] Cached new form for listing {ListingId}", listingId);
                }

                // Both the edits to the tracked existing row and the newly added row are written
                // only here. An exception before this point leaves the table unchanged.
                await context.SaveChangesAsync();
            }
            catch (DbUpdateException ex) when (ex.InnerException is SqliteException { SqliteErrorCode: 19 })
            {
                // UNIQUE constraint - another thread already cached this form
                _logger.LogWarning(ex, "[ReferralFormCacheService::CacheFormAsync] Form already cached for listing {ListingId}, ignoring duplicate", listingId);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "[ReferralFormCacheService::CacheFormAsync] Error caching form for listing {ListingId}", listingId);
            }
        }

        public async Task<int> CacheFormsForListingsAsync(List<CachedListing> listings, int delayBetweenRequests = 100)
        {
            if (!listings.Any())
            {
                _logger.LogDebug("[ReferralFormCacheService::CacheFormsForListingsAsync] No listings provided");
                return 0;
            }

            _logger.LogInformation("[ReferralFormCacheService::CacheFormsForListingsAsync] Starting background cache for {Count} listings", listings.Count);

            return 0;
        }

        /// <summary>
        /// Uses the same filter as GetCachedFormAsync but does not deserialize. It can therefore
        /// return true for a row whose JSON makes GetCachedFormAsync return null.
        /// </summary>
        public async Task<bool> IsFormCachedAsync(int listingId)
        {
            try
            {
                using var context = _dbContextFactory.CreateDbContext();
                return await context.CachedReferralForms
                    .AnyAsync(f => f.ListingId == listingId && f.IsActive);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "[ReferralFormCacheService::IsFormCachedAsync] Error checking if form is cached for listing {ListingId}", listingId);
                return false;
            }
        }

        /// <summary>
        /// Deactivates the row instead of deleting it and does nothing when the listing has no row.
        /// Unlike the read methods, it rethrows after logging, so callers see the failure.
        /// </summary>
        public async Task InvalidateFormAsync(int listingId)
        {
            try
            {
                using var context = _dbContextFactory.CreateDbContext();

                var cached = await context.CachedReferralForms
                    .FirstOrDefaultAsync(f => f.ListingId == listingId);

                if (cached != null)
                {
                    cached.IsActive = false;
                    cached.UpdatedAt = DateTime.UtcNow;
                    await context.SaveChangesAsync();
                    _logger.LogInformation("[ReferralFormCacheService::InvalidateFormAsync] Invalidated form for listing {ListingId}", listingId);
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "[ReferralFormCacheService::InvalidateFormAsync] Error invalidating form for listing {ListingId}", listingId);
                throw;
            }
        }

        /// <summary>
        /// Loads every row into memory and marks each one inactive, including rows that were
        /// already inactive. The logged count is therefore the total row count, not the number that
        /// changed state.
        /// </summary>
        public async Task ClearAllFormsAsync()
        {
            try
            {
                using var context = _dbContextFactory.CreateDbContext();
                var allForms = await context.CachedReferralForms.ToListAsync();
                foreach (var form in allForms)
                {
                    form.IsActive = false;
                    form.UpdatedAt = DateTime.UtcNow;
                }
                await context.SaveChangesAsync();
                _logger.LogInformation("[ReferralFormCacheService::ClearAllFormsAsync] Cleared {Count} cached forms", allForms.Count);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "[ReferralFormCacheService::ClearAllFormsAsync] Error clearing all forms");
                throw;
            }
        }

        /// <summary>
        /// Reads all rows and filters in memory. Example: three rows with two active give
        /// TotalCachedForms 3, ActiveForms 2, and OldestForm and NewestForm taken from the
        /// CreatedAt values of those two active rows only.
        /// </summary>
        public async Task<ReferralFormCacheStats> GetCacheStatsAsync()
        {
            try
            {
                using var context = _dbContextFactory.CreateDbContext();
                var allForms = await context.CachedReferralForms.ToListAsync();
                var activeForms = allForms.Where(f => f.IsActive).ToList();

                var stats = new ReferralFormCacheStats
                {
                    TotalCachedForms = allForms.Count,
                    ActiveForms = activeForms.Count,
                    OldestForm = activeForms.Any() ? activeForms.Min(f => f.CreatedAt) : null,
                    NewestForm = activeForms.Any() ? activeForms.Max(f => f.CreatedAt) : null,
                    CachedListingIds = activeForms.Select(f => f.ListingId).ToList()
                };

                return stats;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "[ReferralFormCacheService::GetCacheStatsAsync] Error getting cache stats");
                // On failure the caller receives a default-constructed stats object rather than an
                // exception, so an error reads the same as an empty cache.
                return new ReferralFormCacheStats();
            }
        }

        /// <summary>
        /// On success both question lists are non-null. A null or empty string, or JSON that
        /// deserializes to null such as the literal null, becomes an empty list.
        /// </summary>
        private ReferralForm? DeserializeCachedForm(CachedReferralForm cached)
        {
            try
            {
                return new ReferralForm
                {
                    AccessCriteria = cached.AccessCriteria,
                    StandardReferralQuestions = !string.IsNullOrEmpty(cached.StandardReferralQuestionsJson) ?
                        JsonConvert.DeserializeObject<List<StandardReferralQuestion>>(cached.StandardReferralQuestionsJson) ?? new List<StandardReferralQuestion>() :
                        new List<StandardReferralQuestion>(),
                    CustomReferralQuestions = !string.IsNullOrEmpty(cached.CustomReferralQuestionsJson) ?
                        JsonConvert.DeserializeObject<List<CustomReferralQuestion>>(cached.CustomReferralQuestionsJson) ?? new List<CustomReferralQuestion>() :
                        new List<CustomReferralQuestion>()
                };
            }
            catch (Exception ex)
            {
                // Returning null here lets GetCachedFormAsync pass the null straight through to
                // its caller as a cache miss.
                _logger.LogError(ex, "[ReferralFormCacheService::DeserializeCachedForm] Error deserializing form for listing {ListingId}", cached.ListingId);
                return null;
            }
        }
    }
}
