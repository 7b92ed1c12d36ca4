/*
 * Keeps a per-user offline copy of patient records in the CachedPatients table, keyed by the
 * triple of NHS number, NorriFen and clinical system. CachePatientAsync writes or refreshes a row
 * holding the raw record JSON and its checksum. NeedsUpdateAsync compares a fresh checksum with
 * the stored one, so callers can skip rewrites that change nothing. The read methods return active
 * rows, and DeserializePatient turns the stored JSON back into a Patient. Every method opens and
 * disposes its own database context, so an entity it returns is no longer tracked, and later edits
 * to it are not saved by this service.
 */
using VelraTix.Core.Models.OfflineReferral;
using VelraTix.Data;
using VelraTix.Services.Interfaces;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;

namespace VelraTix.Services.Implementation;

/// <summary>
/// Service implementation for managing patient cache in offline scenarios
/// </summary>
public class PatientCacheService : IPatientCacheService
{
    /// <summary>
    /// A factory is used instead of a shared context: each method creates its own context in a
    /// using declaration, so no two calls share a context or its change tracker.
    /// </summary>
    private readonly IDbContextFactory<VelraTixDbContext> _dbContextFactory;
    private readonly ILogger<PatientCacheService> _logger;

    public PatientCacheService(
        IDbContextFactory<VelraTixDbContext> dbContextFactory,
        ILogger<PatientCacheService> logger)
    {
        _dbContextFactory = dbContextFactory;
        _logger = logger;
    }

    /// <summary>
    /// Cache a patient record
    /// </summary>
    public async Task<CachedPatient> CachePatientAsync(
        VelraTix.Core.Models.Patient patient,
        string rawPatientData,
        string norriFen,
        string clinicalSystem)
    {
        using var context = _dbContextFactory.CreateDbContext();

        // The checksum is taken over the raw text exactly as it is stored in PatientRecordJson, so
        // a checksum later passed to NeedsUpdateAsync only matches if it is produced the same way
        // from the same text.
        var checksum = CachedPatient.CalculateChecksum(rawPatientData);
        // A patient with no NHS number is stored and looked up under the empty string, so all such
        // patients for one user and system land on a single cache row.
        var nhsNumber = patient.NHSNumber ?? string.Empty;

        // Check if patient already exists in cache
        var existingPatient = await context.CachedPatients
            .FirstOrDefaultAsync(p => p.NhsNumber == nhsNumber && 
                                     p.NorriFen == norriFen && 
                                     p.ClinicalSystem == clinicalSystem);

        // The lookup above does not filter on IsActive, so a row previously marked inactive is
        // found here and switched back on, and no second row is added.
        if (existingPatient != null)
        {
            // Update existing cache entry
            existingPatient.FirstName = patient.FirstName;
            existingPatient.LastName = patient.LastName;
            existingPatient.PatientRecordJson = rawPatientData;
            existingPatient.Checksum = checksum;
            // RecordAccess runs before the single SaveChangesAsync, so whatever it changes is
            // saved together with the new record data and checksum.
            existingPatient.RecordAccess();
            existingPatient.IsActive = true;

            await context.SaveChangesAsync();
            _logger.LogInformation("[PatientCacheService::CachePatientAsync] Updated cached patient {NhsNumber} for {NorriFen}/{ClinicalSystem}", 
                nhsNumber, norriFen, clinicalSystem);
            
            return existingPatient;
        }

        // Create new cache entry
        var cachedPatient = new CachedPatient
        {
            NorriFen = norriFen,
            ClinicalSystem = clinicalSystem,
            NhsNumber = nhsNumber,
            FirstName = patient.FirstName,
            LastName = patient.LastName,
            PatientRecordJson = rawPatientData,
            Checksum = checksum,
            LastAccessedAt = DateTime.UtcNow,
            IsActive = true
        };

        // A new row starts with LastAccessedAt set to now, which puts it first in the ordering
        // used by GetLastAccessedPatientAsync and GetCachedPatientsAsync.
        context.CachedPatients.Add(cachedPatient);
        await context.SaveChangesAsync();

        _logger.LogInformation("[PatientCacheService::CachePatientAsync] Cached new patient {NhsNumber} for {NorriFen}/{ClinicalSystem}", 
            nhsNumber, norriFen, clinicalSystem);

        return cachedPatient;
    }

    /// <summary>
    /// Get cached patient by NHS number for a specific user
    /// </summary>
    public async Task<CachedPatient?> GetCachedPatientAsync(string nhsNumber, string norriFen, string clinicalSystem)
    {
        using var context = _dbContextFactory.CreateDbContext();

        // Unlike the lookup in CachePatientAsync, this one skips inactive rows, so an inactive
        // entry is treated as a cache miss and null is returned.
        var cachedPatient = await context.CachedPatients
            .FirstOrDefaultAsync(p => p.NhsNumber == nhsNumber && 
                                     p.NorriFen == norriFen && 
                                     p.ClinicalSystem == clinicalSystem &&
                                     p.IsActive);

        if (cachedPatient != null)
        {
            // Update access count and time
            cachedPatient.RecordAccess();
            // A cache hit costs a database write as well as a read, because the change made by
            // RecordAccess is saved before the entity is returned.
            await context.SaveChangesAsync();
            
            _logger.LogInformation("[PatientCacheService::GetCachedPatientAsync] Retrieved cached patient {NhsNumber} (accessed {AccessCount} times)", 
                nhsNumber, cachedPatient.AccessCount);
        }

        return cachedPatient;
    }

    /// <summary>
    /// Get the most recently accessed cached patient for a user
    /// </summary>
    public async Task<CachedPatient?> GetLastAccessedPatientAsync(string norriFen, string clinicalSystem)
    {
        using var context = _dbContextFactory.CreateDbContext();

        // Picks the active row with the latest LastAccessedAt for this user and system; when there
        // are none it returns null and logs nothing.
        var lastAccessedPatient = await context.CachedPatients
            .Where(p => p.NorriFen == norriFen && p.ClinicalSystem == clinicalSystem && p.IsActive)
            .OrderByDescending(p => p.LastAccessedAt)
            .FirstOrDefaultAsync();

        if (lastAccessedPatient != null)
        {
            _logger.LogInformation("[PatientCacheService::GetLastAccessedPatientAsync] Retrieved last accessed patient {NhsNumber} for {NorriFen}/{ClinicalSystem}", 
                lastAccessedPatient.NhsNumber, norriFen, clinicalSystem);
        }

        return lastAccessedPatient;
    }

    /// <summary>
    /// Deserialize cached patient JSON back to Patient object
    /// </summary>
    public VelraTix.Core.Models.Patient DeserializePatient(CachedPatient cachedPatient)
    {
        try
        {
            // Newtonsoft returns null rather than throwing when the stored text is the JSON
            // literal null, and the null branch handles that case; malformed JSON throws and lands
            // in the catch block.
            var patient = JsonConvert.DeserializeObject<VelraTix.Core.Models.Patient>(cachedPatient.PatientRecordJson);
            if (patient == null)
            {
                // Create a minimal patient object from cached basic info
                _logger.LogWarning("[PatientCacheService::DeserializePatient] Failed to deserialize patient {NhsNumber}, creating minimal patient", 
                    cachedPatient.NhsNumber);
                
                // The fallback carries only the three fields that are kept as their own columns,
                // so the caller still gets an identity; every other Patient property keeps its
                // default.
                return new VelraTix.Core.Models.Patient
                {
                    NHSNumber = cachedPatient.NhsNumber,
                    FirstName = cachedPatient.FirstName,
                    LastName = cachedPatient.LastName
                };
            }

            return patient;
        }
        catch (Exception ex)
        {
            // Both failure paths return the same minimal patient, so a caller can only tell a
            // fallback from a full record by its missing fields.
            _logger.LogError(ex, "[PatientCacheService::DeserializePatient] Error deserializing patient {NhsNumber}", 
                cachedPatient.NhsNumber);
            
            // Return minimal patient as fallback
            return new VelraTix.Core.Models.Patient
            {
                NHSNumber = cachedPatient.NhsNumber,
                FirstName = cachedPatient.FirstName,
                LastName = cachedPatient.LastName
            };
        }
    }

    /// <summary>
    /// Check if a cached patient needs updating by comparing checksums
    /// </summary>
    public async Task<bool> NeedsUpdateAsync(string nhsNumber, string norriFen, string clinicalSystem, string newChecksum)
    {
        using var context = _dbContextFactory.CreateDbContext();

        var cachedPatient = await context.CachedPatients
            .FirstOrDefaultAsync(p => p.NhsNumber == nhsNumber && 
                                     p.NorriFen == norriFen && 
                                     p.ClinicalSystem == clinicalSystem &&
                                     p.IsActive);

        // Having no active row counts as needing an update, so the method returns true and the
        // caller is told to cache the patient.
        if (cachedPatient == null)
            return true; // No cached data, needs caching

        // The comparison is exact and case-sensitive; equal checksums return false and nothing is
        // logged.
        var needsUpdate = cachedPatient.Checksum != newChecksum;
        
        if (needsUpdate)
        {
            _logger.LogInformation("[PatientCacheService::NeedsUpdateAsync] Patient {NhsNumber} checksum changed, needs update", nhsNumber);
        }

        return needsUpdate;
    }

    /// <summary>
    /// Get all cached patients for a user
    /// </summary>
    public async Task<List<CachedPatient>> GetCachedPatientsAsync(string norriFen, string clinicalSystem)
    {
        using var context = _dbContextFactory.CreateDbContext();

        // Uses the same filter and ordering as GetLastAccessedPatientAsync but returns every
        // match; unlike GetCachedPatientAsync, listing does not record an access.
        return await context.CachedPatients
            .Where(p => p.NorriFen == norriFen && p.ClinicalSystem == clinicalSystem && p.IsActive)
            .OrderByDescending(p => p.LastAccessedAt)
            .ToListAsync();
    }

    /// <summary>
    /// Cleanup cached patients older than specified TTL
    /// </summary>
    public async Task<int> CleanupExpiredCacheAsync(int ttlHours = 168)
    {
        using var context = _dbContextFactory.CreateDbContext();

        // With the default of 168 hours, the cutoff is seven days before the current UTC time. A
        // row whose UpdatedAt is exactly on the cutoff is kept, because the test below is strict.
        var expiryThreshold = DateTime.UtcNow.AddHours(-ttlHours);
        
        // Expiry is judged by UpdatedAt and ignores IsActive, so inactive rows older than the
        // cutoff are deleted as well.
        var expiredPatients = await context.CachedPatients
            .Where(p => p.UpdatedAt < expiryThreshold)
            .ToListAsync();

        // When nothing matched, the save and the log are skipped and the method returns 0.
        if (expiredPatients.Any())
        {
            context.CachedPatients.RemoveRange(expiredPatients);
            await context.SaveChangesAsync();
            
            _logger.LogInformation("[PatientCacheService::CleanupExpiredCacheAsync] Cleaned up {Count} expired patient cache entries (TTL: {TTL} hours)", 
                expiredPatients.Count, ttlHours);
        }

        return expiredPatients.Count;
    }

    /// <summary>
    /// Get cache statistics for monitoring
    /// </summary>
    public async Task<PatientCacheStats> GetCacheStatsAsync()
    {
        using var context = _dbContextFactory.CreateDbContext();

        // Loads every cached row, including its full record JSON, into memory and computes all
        // counts on the client, so the cost grows with the size of the whole table.
        var allPatients = await context.CachedPatients.ToListAsync();

        var stats = new PatientCacheStats
        {
            TotalCachedPatients = allPatients.Count,
            ActivePatients = allPatients.Count(p => p.IsActive),
            ExpiredPatients = allPatients.Count(p => p.IsExpired(24)), // 24 hours
            StalePatients = allPatients.Count(p => p.IsStale(12)), // 12 hours
            PatientsByClinicalSystem = allPatients.GroupBy(p => p.ClinicalSystem)
                .ToDictionary(g => g.Key, g => g.Count()),
            OldestCacheEntry = allPatients.Any() ? allPatients.Min(p => p.CreatedAt) : null,
            NewestCacheEntry = allPatients.Any() ? allPatients.Max(p => p.CreatedAt) : null
        };

        return stats;
    }
}
